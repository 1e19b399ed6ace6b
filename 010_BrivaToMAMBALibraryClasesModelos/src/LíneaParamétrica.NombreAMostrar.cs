using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class LíneaParamétrica
    {
        /// <summary>
        /// Texto con que se muestra la línea: su valor.
        /// </summary>
        [JsonIgnore]
        public string NombreAMostrar => Valor;
    }
}
