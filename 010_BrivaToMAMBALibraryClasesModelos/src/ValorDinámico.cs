/*
 * Wraps a getter delegate and a setter delegate so that a value can be read lazily and written
 * back, with either delegate optional.
 */
using System;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class ValorDinámico
    {
        #region Campos

        private readonly Func<object> calculador;
        private readonly Action<object> asignador;

        private object valorCalculado;
        #endregion Campos

        #region Конструкторы

        public ValorDinámico(Func<object> calculador, Action<object> asignador)
        {
            this.calculador = calculador;
            this.asignador = asignador;
        }

        #endregion Конструкторы

        #region Методы

        public bool Calculable
        {
            get
            {
                return calculador != null;
            }
        }

        public bool Editable
        {
            get
            {
                return asignador != null;
            }
        }

        /// <summary>
        /// The first non-null result is cached, and a null result is recomputed on every call.
        /// AsignarValor leaves the cache as is, so AnularValor must clear it before a read reflects
        /// a write.
        /// </summary>
        public object ObtenerValor()
        {
            if (valorCalculado == null && calculador != null)
            {
                valorCalculado = calculador.Invoke();
            }
            return valorCalculado;
        }

        public void AsignarValor(object nuevoValor)
        {
            asignador?.Invoke(nuevoValor);
        }

        public void AnularValor()
        {
            valorCalculado = null;
        }

        #endregion Методы

    }
}
