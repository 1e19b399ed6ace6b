using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        /// <summary>
        /// Precios de producción del concepto por guid de rótulo de identificación.
        /// </summary>
        [JsonIgnore]
        public ConcurrentDictionary<string, PrecioConResiduoPorProducción> PreciosProducción { get; } = new ConcurrentDictionary<string, PrecioConResiduoPorProducción>();
    }
}
