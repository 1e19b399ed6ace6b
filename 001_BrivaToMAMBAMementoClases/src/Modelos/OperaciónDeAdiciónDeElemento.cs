using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Memento.Recursos;
using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos
{
    /// <summary>
    /// Operación registrada al agregar un elemento a una colección
    /// </summary>
    /// <typeparam name="T">Tipo de los elementos en la colección</typeparam>
    public sealed class OperaciónDeAdiciónDeElemento<T> : EventoBase
    {
        private static readonly NLog.Logger Registrador = NLog.LogManager.GetCurrentClassLogger();

        #region Propiedades

        /// <summary>
        /// Colección de elementos de tipo <typeparamref name="T"/> de la que el elemento debe ser removido
        /// </summary>
        public IList<T> Colección { get; private set; }

        /// <summary>
        /// Elemento de tipo <typeparamref name="T"/> al que desea des-agregar de la <see cref="Colección"/>
        /// </summary>
        public T Elemento { get; private set; }

        #endregion

        #region Métodos y funciones

        /// <summary>
        /// Método para deshacer una operación
        /// </summary>
        /// <param name="actualizaciónDeProgreso">Delegado para aplicar en la actualización del progreso</param>
        /// <param name="deshaciendo"><c>True</c> si se está deshaciendo una operación y <c>False</c> si es rehacer</param>
        /// <returns>Operación contraria a la realizada para que pueda ser revertida si es necesario</returns>
        protected internal override EventoBase Deshacer(DelegadoDeInformaciónDeProgreso actualizaciónDeProgreso, bool deshaciendo)
        {
            // The inverse is built before the removal so the redo can later re-insert the element;
            // its constructor looks up the index while the element is still in the list, and
            // throws ArgumentException if the element is absent (IndexOf gives -1).
            var operaciónInversa = new OperaciónDeEliminaciónDeElemento<T>(
                Colección, Elemento,
                 DescripciónDelEvento,
                  RutaDelIcono);

            try
            {
                // IList.Remove drops only the first equal element and returns false without
                // throwing if none matches, so a missing element leaves the list unchanged
                // silently.
                Colección.Remove(Elemento);
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed; the inverse operation is still returned, so
                // undo/redo history keeps moving even when the list was not changed.
                Registrador.Error(new NLog.LogEventInfo { Message = string.Format(Resources.MAMBAmementor_Excepciones_Mementor_ErrorEnMétodo, nameof(Deshacer)),
                 Properties = { { nameof(e), e } } });
            }

            return operaciónInversa;
        }

        #endregion

        #region Constructor(es)

        /// <summary>
        /// Constructor, por defecto, de la clase
        /// </summary>
        /// <param name="colección">Colección de elementos de tipo <typeparamref name="T"/> a quien se le debe eliminar el <paramref name="elemento"/></param>
        /// <param name="elemento">Elemento de tipo <typeparamref name="T"/> que fue agregado a la <paramref name="colección"/></param>
        /// <param name="descripción">Descripción de la operación que será ejecutada por la clase</param>
        /// <param name="rutaDelIcono">Ruta del archivo que contiene el icono usado para representar la operación en una interfaz gráfica de usuario o una vista correspondiente</param>
        public OperaciónDeAdiciónDeElemento(IList<T> colección, T elemento, string descripción, string rutaDelIcono)
        {
            // Validaciones
            Colección = colección ?? throw new ArgumentNullException(nameof(colección));
            // A null element is accepted here; Remove then looks for the first null entry.
            Elemento = elemento;
            DescripciónDelEvento = descripción;
            RutaDelIcono = rutaDelIcono;
        }
        #endregion
    }
}
