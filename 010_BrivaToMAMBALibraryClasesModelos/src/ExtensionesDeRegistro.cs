using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Métodos de extensión para los eventos del registro (NLog).
    /// </summary>
    public static class ExtensionesDeRegistro
    {
        /// <summary>
        /// Añade al evento del registro el elemento BIM al que se refiere y su identificador.
        /// </summary>
        public static LogEventInfo SetElementoBim(this LogEventInfo evento, ElementoBim elementoBim)
        {
            evento.Properties[nameof(ElementoBim)] = elementoBim;
            evento.Properties[nameof(ElementoBim.Identificador)] = elementoBim?.Identificador;
            return evento;
        }
    }
}
