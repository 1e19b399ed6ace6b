using BrivaTo.MAMBA.Memento.Clases.Base;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos.Eventos
{
    /// <summary>
    /// Argumentos almacenados al lanzar el evento <see cref="Mementor.Modificado"/>
    /// </summary>
    public class ArgumentosDelEventoDeMementorModificado
    {
        #region Propiedades

        /// <summary>
        /// Evento que generó el cambio
        /// que disparó el evento <see cref="Mementor.Modificado"/>
        /// del memento
        /// </summary>
        public EventoBase Evento { get; set; }

        #endregion
    }
}
