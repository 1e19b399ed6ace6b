using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class ConexiónMamba
    {
        /// <summary>
        /// Pide al servicio web de MAMBA, con la licencia de la conexión de la configuración, el concepto de pruebas del recurso de MAMBA Desktop.
        /// </summary>
        /// <returns>El concepto recibido, o <see langword="null"/> si la licencia no es válida o el servicio no lo devuelve</returns>
        public static Concepto PruebasObtenerConcepto()
        {
            ConexiónMamba conexión = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba;
            return Task.Run(async () => await conexión.ObtenerTokenDeLicencia() != null && await conexión.PeticiónGet(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RecursoMambaDesktop)
                ? JsonConvert.DeserializeObject<Concepto>(await conexión.RespuestaDelServicioWeb.Content.ReadAsStringAsync())
                : null).GetAwaiter().GetResult();
        }
    }
}
