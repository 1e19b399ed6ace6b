using System;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    /// <summary>
    /// Representa una excepción producida por un error del evaluador.
    /// </summary>
    public class ExcepcionesDelEvaluador : Exception
    {
        public ExcepcionesDelEvaluador() { }
        public ExcepcionesDelEvaluador(string mensaje) : base(mensaje) { }
        /// <summary>
        /// Keeps the original exception as InnerException so the cause of an evaluator error is not
        /// lost when it is wrapped.
        /// </summary>
        public ExcepcionesDelEvaluador(string mensaje, Exception excepción) : base(mensaje, excepción) { }
    }
}
