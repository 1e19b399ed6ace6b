using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Memento.Recursos;
using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos
{
    /// <summary>
    /// Operación registrada al eliminar un elemento de una colección
    /// </summary>
    /// <typeparam name="T">Tipo de los elementos en la colección</typeparam>
    public sealed class OperaciónDeEliminaciónDeElemento<T> : EventoBase
    {
        private static readonly NLog.Logger Registrador = NLog.LogManager.GetCurrentClassLogger();

        #region Propiedades

        /// <summary>
        /// Colección de elementos de tipo <typeparamref name="T"/> de donde el elemento fue removido
        /// </summary>
        public IList<T> Colección { get; private set; }

        /// <summary>
        /// Elemento de tipo <typeparamref name="T"/> que fue removido de la <see cref="Colección"/>
        /// </summary>
        public T Elemento { get; private set; }

        /// <summary>
        /// Índice que tenía el <see cref="Elemento"/> dentro de la <see cref="Colección"/>. Este valor se usa para colocar nuevamente
        /// el elemento en el índice anterior y así dejar todo en el estado original previo a la eliminación del <see cref="Elemento"/>
        /// </summary>
        public int Índice { get; private set; }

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
            // Se crear la operación que deshace esta operación
            var operaciónInversa =
                    new OperaciónDeAdiciónDeElemento<T>(Colección,
                                                           Elemento,
                                                           DescripciónDelEvento,
                                                           RutaDelIcono);

            // Deshacer la operación
            try
            {
                // Insert puts the element back at its old position, shifting later items up; valid
                // range is 0 to Count inclusive, otherwise ArgumentOutOfRangeException is logged
                // below.
                Colección.Insert(Índice, Elemento);
            }
            catch (Exception e)
            {
                // Errors are only logged, so the returned addition can later remove an element
                // that was never re-inserted.
                Registrador.Error(new NLog.LogEventInfo { Message = string.Format(Resources.MAMBAmementor_Excepciones_Mementor_ErrorEnMétodo, nameof(Deshacer)),
                 Properties = { { nameof(e), e } } });
            }

            // The inverse is an addition, whose undo removes the element again.
            return operaciónInversa;
        }

        #endregion

        #region Constructor(es)

        /// <summary>
        /// Constructor, por defecto, de la clase
        /// </summary>
        /// <param name="colección">Colección de elementos de tipo <typeparamref name="T"/> de donde el <paramref name="elemento"/> fue removido</param>
        /// <param name="elemento">Elemento de tipo <typeparamref name="T"/> que fue removido de la <paramref name="colección"/></param>
        /// <param name="descripción">Descripción de la operación que será ejecutada por la clase</param>
        /// <param name="rutaDelIcono">Ruta del archivo que contiene el icono usado para representar la operación en una interfaz gráfica de usuario o una vista correspondiente</param>
        /// <param name="índice">Índice que tenía el <paramref name="elemento"/>
        /// dentro de la <paramref name="colección"/>. Este valor se usa para colocar nuevamente
        /// el <paramref name="elemento"/> en el índice anterior y así dejar todo en el estado original previo a la eliminación del <paramref name="elemento"/>.
        /// Si este parámetro no se suministra como parámetro se determinará automáticamente.</param>
        public OperaciónDeEliminaciónDeElemento(IList<T> colección, T elemento, string descripción, string rutaDelIcono, int? índice = null)
        {
            // Validaciones
            if (colección == null)
            {
                // Checked before IndexOf so a null list gives ArgumentNullException rather than a
                // NullReferenceException.
                throw new ArgumentNullException(nameof(colección));
            }

            // When computed automatically, this must run before the element is removed from the
            // list, or IndexOf returns -1 and the constructor throws.
            índice = índice ?? colección.IndexOf(elemento);

            if (índice == -1)
            {
                // Same message resource as the index-change operation.
                throw new ArgumentException(Resources.MAMBAmementor_Excepciones_OperaciónDeCambioDeÍndiceDeElemento_ErrorÍndiceNoSuministrado);
            }

            // Asignaciones
            Colección = colección;
            Elemento = elemento;
            DescripciónDelEvento = descripción;
            RutaDelIcono = rutaDelIcono;
            // Only a -1 lookup is rejected; an explicit index is stored unchecked.
            Índice = índice.Value;
        }

        #endregion
    }
}
