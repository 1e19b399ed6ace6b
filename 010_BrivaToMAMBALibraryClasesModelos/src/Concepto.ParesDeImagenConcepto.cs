using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        /// <summary>Vínculos de este concepto con sus imágenes.</summary>
        [JsonIgnore]
        public List<ParImagenConcepto> ParesDeImagenConcepto { get; } = new List<ParImagenConcepto>();
    }
}
