using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System;

namespace BrivaTo.MAMBA.Memento.Clases.Base
{
    /// <summary>
    /// Operación registrada para <see cref="Mementor"/>
    /// </summary>
    [Serializable]
    public abstract class EventoBase : NotificaciónAVistas
    {
        #region Campos

        /// <summary>
        /// Backing fields so setters can skip notification when the value is unchanged.
        /// </summary>
        private string _descripciónDelEvento;
        private string _rutaDelIcono;
        #endregion

        #region Delegados

        /// <summary>
        /// Método para el delegado de información del progreso de la operación
        /// </summary>
        /// <param name="operación">Operación en curso</param>
        /// <param name="iteracionesTotales">Iteraciones totales de la operación <paramref name="operación"/></param>
        /// <param name="iteración">Número de la iteración actual</param>
        /// <param name="mostrarBotónCancelar">Indicador de si se debería activar la posibilidad de cancelar o no la operación</param>
        public delegate void DelegadoDeInformaciónDeProgreso(string operación, long iteración, long iteracionesTotales, bool mostrarBotónCancelar = false);

        #endregion

        #region Métodos y funciones

        /// <summary>
        /// Método para deshacer una operación
        /// </summary>
        /// <param name="actualizaciónDeProgreso">Delegado para aplicar en la actualización del progreso</param>
        /// <param name="deshaciendo"><c>True</c> si se está deshaciendo una operación y <c>False</c> si es rehacer</param>
        /// <returns>Operación contraria a la realizada para que pueda ser revertida si es necesario</returns>
        protected internal abstract EventoBase Deshacer(DelegadoDeInformaciónDeProgreso actualizaciónDeProgreso, bool deshaciendo);

        #endregion

        #region Propiedades

        /// <summary>
        /// Descripción de la operación que fue realizada y está siendo consultada por el usuario
        /// </summary>
        public string DescripciónDelEvento
        {
            // Plain read; notification happens only in the setter.
            get => _descripciónDelEvento;
            set
            {
                // String comparison by value; assigning an equal string raises no notification.
                if (_descripciónDelEvento != value)
                {
                    _descripciónDelEvento = value;
                    // Notifies views through the base class, so bound UIs refresh the description.
                    NotificarAVistaCambioEnLaPropiedad(nameof(DescripciónDelEvento));
                }
            }
        }

        /// <summary>
        /// Ruta del archivo que contiene el icono usado para representar la operación en una interfaz gráfica de usuario
        /// o una vista correspondiente
        /// </summary>
        public string RutaDelIcono
        {
            // Plain read of the backing field.
            get => _rutaDelIcono;
            set
            {
                // Unchanged values raise no notification, avoiding redundant UI refreshes.
                if (_rutaDelIcono != value)
                {
                    _rutaDelIcono = value;
                    // Raised after the field is updated so listeners read the new path.
                    NotificarAVistaCambioEnLaPropiedad(nameof(RutaDelIcono));
                }
            }
        }

        #endregion

        #region Constructor(es)

        /// <summary>
        /// Constructor, por defecto, de la clase
        /// </summary>
        protected EventoBase()
        {
        }

        #endregion
    }
}
