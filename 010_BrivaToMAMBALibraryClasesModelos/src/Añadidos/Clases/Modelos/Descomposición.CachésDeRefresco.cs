using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Descomposición
    {
        /// <summary>
        /// Cantidades de la línea guardadas en caché, que el controlador de refresco descarta (deja en
        /// null) para que se vuelvan a calcular.
        /// </summary>
        [JsonIgnore] internal decimal? CantidadPorUnidad { get; set; }
        [JsonIgnore] internal decimal? UdsPorPartida { get; set; }
        [JsonIgnore] internal decimal? MultiplicadorCuantía { get; set; }
        [JsonIgnore] internal decimal? ValorDeDecremento { get; set; }
    }
}
