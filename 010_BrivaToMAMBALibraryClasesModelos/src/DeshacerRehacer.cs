using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Datos comunes del historial de deshacer/rehacer de los documentos.
    /// </summary>
    public static class DeshacerRehacer
    {
        /// <summary>
        /// Propiedades que no se registran en los mementos de cambio entre documentos: el documento al que
        /// pertenece un objeto y la marca de documento modificado.
        /// </summary>
        public static IList<string> ListaDePropiedadesIgnoradasParaMementos { get; } = new List<string> { nameof(Documento), nameof(Documento.SeHaModificado) };

        /// <summary>
        /// Cómo se registra un cambio en el historial; se pasa como marca del evento.
        /// </summary>
        public static class Comportamiento
        {
            /// <summary>
            /// El cambio se añade al memento del documento.
            /// </summary>
            public const string AñadirAMemento = nameof(AñadirAMemento);
        }
    }
}
