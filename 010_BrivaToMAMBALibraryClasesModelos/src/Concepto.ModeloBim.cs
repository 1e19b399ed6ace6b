using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        /// <summary>
        /// Modelo BIM que el concepto representa entero cuando se certifica como un solo elemento; null si no representa ninguno.
        /// </summary>
        [JsonIgnore]
        public MetadatosDeModeloBim ModeloBim { get; set; }
    }
}
