using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Memento.Recursos;
using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos
{
    /// <summary>
    /// Operación registrada al cambiar el índice de un elemento dentro de su colección
    /// </summary>
    /// <typeparam name="T">Tipo de los elementos en la colección</typeparam>
    public sealed class OperaciónDeCambioDeÍndiceDeElemento<T> : EventoBase
    {
        private static readonly NLog.Logger Registrador = NLog.LogManager.GetCurrentClassLogger();

        #region Propiedades

        /// <summary>
        /// Colección de elementos de tipo <typeparamref name="T"/> a la que pertenece el <see cref="Elemento"/> afectado
        /// </summary>
        public IList<T> Colección { get; private set; }

        /// <summary>
        /// Elemento de tipo <typeparamref name="T"/> al que se le desea consultar el índice dentro de la <see cref="Colección"/>
        /// </summary>
        public T Elemento { get; private set; }

        /// <summary>
        /// Índice EXISTENTE DENTRO de la <see cref="Colección"/> que se registrará como el índice del <see cref="Elemento"/> afectado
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
            // Built before the move so the inverse captures the element's current position as its
            // target; if the element is not in the list this constructor throws and Deshacer never
            // reaches the move.
            var operaciónInversa = new OperaciónDeCambioDeÍndiceDeElemento<T>(Colección,
                                                                                     Elemento,
                                                                                     DescripciónDelEvento,
                                                                                     RutaDelIcono);

            try
            {
                // Remove then Insert at the saved index moves the element. Example: list [A,B,C],
                // C recorded at 0: Remove gives [A,B], Insert(0) gives [C,A,B]. With duplicates,
                // Remove takes the first equal entry.
                Colección.Remove(Elemento);
                // Índice refers to the list after removal; if the list has shrunk so Índice
                // exceeds Count, Insert throws after Remove has already run, leaving the element
                // out of the list.
                Colección.Insert(Índice, Elemento);
            }
            catch (Exception e)
            {
                // Logged and swallowed; the caller still receives the inverse.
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
        /// <param name="colección">Colección de elementos de tipo <typeparamref name="T"/> a la que pertenece el <paramref name="elemento"/> afectado</param>
        /// <param name="elemento">Elemento de tipo <typeparamref name="T"/> al que se le desea consultar el índice dentro de la <paramref name="colección"/></param>
        /// <param name="descripción">Descripción de la operación que será ejecutada por la clase</param>
        /// <param name="rutaDelIcono">Ruta del archivo que contiene el icono usado para representar la operación en una interfaz gráfica de usuario o una vista correspondiente</param>
        /// <param name="índice">Índice del <paramref name="elemento"/> dentro de su <paramref name="colección"/>. Si este parámetro no se suministra como parámetro se determinará automáticamente.</param>
        public OperaciónDeCambioDeÍndiceDeElemento(IList<T> colección, T elemento, string descripción, string rutaDelIcono, int? índice = null)
        {
            // Validaciones
            if (colección == null)
            {
                throw new ArgumentNullException(nameof(colección));
            }

            // Without an explicit index the current position is used; with duplicates, IndexOf
            // gives the first match.
            índice = índice ?? colección.IndexOf(elemento);

            // Only -1 is rejected here; other negative or too-large explicit indexes pass and fail
            // later in Insert.
            if (índice == -1)
            {
                throw new ArgumentException(Resources.MAMBAmementor_Excepciones_OperaciónDeCambioDeÍndiceDeElemento_ErrorÍndiceNoSuministrado);
            }

            // Asignaciones
            Colección = colección;
            Elemento = elemento;
            Índice = índice.Value;
            DescripciónDelEvento = descripción;
            RutaDelIcono = rutaDelIcono;
        }
        #endregion
    }
}
