using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Base
{
    /// <summary>
    /// Conexión base con un servicio web de la aplicación: dirección del servicio, token de acceso
    /// y peticiones HTTP autenticadas con él.
    /// </summary>
    public abstract class ConexiónAServicioWebBase : NotificaciónAVistas
    {
        /// <summary>
        /// Esquemas con los que se puede conectar al servicio.
        /// </summary>
        public enum EsquemasDeConexión
        {
            Http,
            Https
        }

        /// <summary>
        /// Cliente HTTP de la conexión, con la dirección base del servicio.
        /// </summary>
        private readonly HttpClient clienteHttp;

        /// <summary>
        /// Token de acceso obtenido del servicio, o <see langword="null"/> si no hay ninguno.
        /// </summary>
        private Token token;

        /// <summary>
        /// Última respuesta recibida del servicio.
        /// </summary>
        protected HttpResponseMessage RespuestaDelServicioWeb { get; private set; }

        /// <summary>
        /// Indica si el equipo tiene alguna conexión de red disponible.
        /// </summary>
        protected bool HayConexiónAInternet() => NetworkInterface.GetIsNetworkAvailable();

        /// <summary>
        /// Devuelve el token de acceso de la conexión.
        /// </summary>
        protected Token ObtenerTokenDeConfiguración() => token;

        /// <summary>
        /// Olvida el token de acceso de la conexión.
        /// </summary>
        protected void EliminarElTokenDeLaConexión()
        {
            token = null;
            clienteHttp.DefaultRequestHeaders.Authorization = null;
        }

        /// <summary>
        /// Comprueba que hay un token vigente y, si no lo hay, lo solicita al servicio con las
        /// credenciales de la licencia.
        /// </summary>
        /// <param name="cookies">Identificador de la sesión de esta conexión.</param>
        /// <returns>Si la conexión queda con un token válido.</returns>
        protected async Task<bool> ComprobaciónYSolicitaciónDeToken(string cookies)
        {
            if (token != null && !token.HaExpirado)
            {
                return true;
            }
            EliminarElTokenDeLaConexión();
            if (!await PeticiónPostSinToken<Token>(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RecursoDeToken, new StringContent(JsonConvert.SerializeObject(new
            {
                Licencia = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia,
                ContraseñaDelCliente = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración._claveDeLicencia,
                NombreDePuesto = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.NombreDePuesto,
                IdentificadorDePuesto = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IdentificadorPuesto,
                Sesión = cookies
            }), Encoding.UTF8, "application/json")))
            {
                return false;
            }
            if (!Token.ValidarToken(await RespuestaDelServicioWeb.Content.ReadAsStringAsync(), out Token tokenRecibido))
            {
                return false;
            }
            token = tokenRecibido;
            clienteHttp.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.TokenDeAcceso);
            return true;
        }

        /// <summary>
        /// Envía por POST el contenido al recurso, con el token de la conexión.
        /// </summary>
        /// <typeparam name="T">Tipo de la respuesta que se espera del recurso.</typeparam>
        /// <returns>Si el servicio respondió con éxito.</returns>
        protected async Task<bool> PeticiónPost<T>(string recurso, HttpContent contenido)
        {
            if (token == null)
            {
                return false;
            }
            return await PeticiónPostSinToken<T>(recurso, contenido);
        }

        /// <summary>
        /// Envía por POST el contenido al recurso, sin token.
        /// </summary>
        /// <typeparam name="T">Tipo de la respuesta que se espera del recurso.</typeparam>
        /// <returns>Si el servicio respondió con éxito.</returns>
        protected async Task<bool> PeticiónPostSinToken<T>(string recurso, HttpContent contenido)
        {
            try
            {
                RespuestaDelServicioWeb = await clienteHttp.PostAsync(recurso, contenido);
            }
            catch (HttpRequestException excepción)
            {
                RespuestaDelServicioWeb = new HttpResponseMessage(System.Net.HttpStatusCode.ServiceUnavailable) { Content = new StringContent(JsonConvert.SerializeObject(new { Mensaje = excepción.Message })) };
            }
            return RespuestaDelServicioWeb.IsSuccessStatusCode;
        }

        /// <summary>
        /// Pide por GET el recurso, con el token de la conexión.
        /// </summary>
        /// <returns>Si el servicio respondió con éxito.</returns>
        protected async Task<bool> PeticiónGet(string recurso)
        {
            if (token == null)
            {
                return false;
            }
            try
            {
                RespuestaDelServicioWeb = await clienteHttp.GetAsync(recurso);
            }
            catch (HttpRequestException)
            {
                return false;
            }
            return RespuestaDelServicioWeb.IsSuccessStatusCode;
        }

        /// <summary>
        /// Elimina por DELETE el elemento del recurso, con el token de la conexión.
        /// </summary>
        /// <returns>Si el servicio respondió con éxito.</returns>
        protected async Task<bool> PeticiónDelete(string recurso, string identificador, string nombreDeParámetro, string valorDeParámetro)
        {
            if (token == null)
            {
                return false;
            }
            try
            {
                RespuestaDelServicioWeb = await clienteHttp.DeleteAsync($"{recurso.TrimEnd('/')}/{Uri.EscapeDataString(identificador)}?{Uri.EscapeDataString(nombreDeParámetro)}={Uri.EscapeDataString(valorDeParámetro ?? string.Empty)}");
            }
            catch (HttpRequestException)
            {
                return false;
            }
            return RespuestaDelServicioWeb.IsSuccessStatusCode;
        }

        /// <summary>
        /// Prepara la conexión con el servicio.
        /// </summary>
        /// <param name="esquemaDeConexión">Esquema con que se conecta, si el anfitrión no trae el suyo.</param>
        /// <param name="host">Anfitrión del servicio, o su dirección completa.</param>
        /// <param name="puerto">Puerto del servicio, si el anfitrión no trae el suyo.</param>
        /// <param name="hostEncabezado">Valor de la cabecera Host, si es distinto del anfitrión.</param>
        protected ConexiónAServicioWebBase(EsquemasDeConexión esquemaDeConexión, string host, int puerto, string hostEncabezado)
        {
            Uri direcciónBase = Uri.TryCreate(host, UriKind.Absolute, out Uri dirección) && (dirección.Scheme == Uri.UriSchemeHttp || dirección.Scheme == Uri.UriSchemeHttps)
                ? dirección
                : new UriBuilder(esquemaDeConexión == EsquemasDeConexión.Https ? Uri.UriSchemeHttps : Uri.UriSchemeHttp, host ?? string.Empty, puerto).Uri;
            clienteHttp = new HttpClient { BaseAddress = direcciónBase };
            if (!string.IsNullOrEmpty(hostEncabezado) && !Uri.IsWellFormedUriString(hostEncabezado, UriKind.Absolute))
            {
                clienteHttp.DefaultRequestHeaders.Host = hostEncabezado;
            }
        }
    }
}
