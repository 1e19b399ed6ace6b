#pragma warning disable CS0414
#pragma warning disable CS0169
#pragma warning disable CS0649

#region Directivas using

using System;
using System.ComponentModel;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

using Microsoft.IdentityModel.Tokens;
using NLog.Targets;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


#endregion

#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1572
#pragma warning disable 1570
#pragma warning disable 0659


namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    #region Directivas using

    #endregion

    /// <inheritdoc />
    /// <summary>
    /// Modelo de la conexión al servicio web de MAMBA
    /// </summary>
    public partial class ConexiónMamba : ConexiónAServicioWebBase
    {
        #region Atributos

        /// <summary>
        /// El evento de tipo de dato enlazado modificado (propiedad observable)
        /// </summary>
        private event EventoDeObjetoModificado eventoDeObjetoModificado;

        /// <summary>
        /// La cookies usada en esta conexión
        /// </summary>

        private readonly String cookies;

        /// <summary>
        /// El token de licencia MAMBA
        /// </summary>

        private TokenLicenciaMamba tokenLicenciaMamba;

        /// <summary>
        /// El objeto de contexto de ejecución en el hilo de llamada
        /// </summary>
        private readonly SynchronizationContext contextoDeSincronización;

        /// <summary>
        /// Obtiene o establece el evento que indica que la propiedad fue modificada
        /// </summary>
        public event EventoDeObjetoModificado EventoDeObjetoModificado
        {
            add { eventoDeObjetoModificado += value; }
            remove { eventoDeObjetoModificado -= value; }
        }

        /// <summary>
        /// El puesto actual de la licencia
        /// </summary>
        public PuestoDeLicencia UsuarioActual =>
            new PuestoDeLicencia(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IdentificadorPuesto, ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.NombreDePuesto);

        /// <summary>
        /// Obtiene o establece el token de licencia MAMBA
        /// </summary>
        public TokenLicenciaMamba TokenLicenciaMAMBA
        {
            get { return tokenLicenciaMamba; }
            private set
            {
                tokenLicenciaMamba = value;
                // Setting the token raises the property-change notification on the captured
                // context, so it reaches the view later and not inline. During construction this
                // context is not yet assigned, so that first null assignment raises nothing.
                contextoDeSincronización?.Post(one => NotificarAVistaCambioEnLaPropiedad(nameof(TokenLicenciaMAMBA)), null);
            }
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Obtiene el token de licencia actual
        /// </summary>
        /// <param name="acciónPosterior">La acción posterior a ejecutar luego de que la solicitud se realice con éxito</param>
        /// <returns>El token de licencia, o <see langword="null"/> si no es válido</returns>
        public async Task<TokenLicenciaMamba> ObtenerTokenDeLicencia(Action acciónPosterior = null)
        {
            try
            {
                if (await ComprobaciónYSolicitaciónDeToken(cookies))
                {
                    // An existing token is reused. A new one is built from the stored
                    // configuration only when none is held, so after RegenerarToken this always
                    // rebuilds.
                    TokenLicenciaMAMBA = TokenLicenciaMAMBA ?? new TokenLicenciaMamba(ObtenerTokenDeConfiguración());

                    // An invalid license clears both the stored and the in-memory token. It raises
                    // no EventoDeObjetoModificado and skips acciónPosterior, so callers only see
                    // the property change.
                    if (TokenLicenciaMAMBA.TipoDeLicencia == TipoDeLicencia.NoValida)
                    {
                        EliminarElTokenDeLaConexión();
                        TokenLicenciaMAMBA = null;
                    }
                    else
                    {
                        // Subscribers get the token as the new value. acciónPosterior runs right
                        // away on the calling thread, possibly before this posted event is
                        // handled.
                        contextoDeSincronización.Post(one => eventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(TokenLicenciaMAMBA), typeof(TokenLicenciaMamba), null, TokenLicenciaMAMBA)), null);
                        acciónPosterior?.Invoke();
                    }
                }
                else
                {
                    TokenLicenciaMAMBA = null;
                    // A failed check raises the event with a null type and value, so listeners can
                    // tell "no license" from a valid token.
                    contextoDeSincronización.Post(one => eventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(TokenLicenciaMAMBA), null, null, null)), null);
                }
            }
            catch
            {
                TokenLicenciaMAMBA = null;
                contextoDeSincronización.Post(one => eventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(TokenLicenciaMAMBA), null, null, null)), null);
            }

            // Returns null in every path except a valid license.
            return TokenLicenciaMAMBA;
        }

        /// <inheritdoc />
        /// <summary>
        /// Descarta el token actual y solicita uno nuevo
        /// </summary>
        /// <param name="acciónPosterior">La acción posterior a ejecutar luego de que la solicitud se realice con éxito</param>
        public async Task RegenerarToken(Action acciónPosterior = null)
        {
            // The in-memory token is cleared before the request, so ObtenerTokenDeLicencia cannot
            // reuse the previous one.
            TokenLicenciaMAMBA = null;//antes de regenerar, limpío el actual para que no queden datos dentro
            EliminarElTokenDeLaConexión();
            await ObtenerTokenDeLicencia(acciónPosterior);
        }

        /// <summary>
        /// Anula el token de licencia actual (se usa cuando se cambia de licencia)
        /// </summary>
        public void AnularTokenDeLicencia()
        {
            EliminarElTokenDeLaConexión();
            TokenLicenciaMAMBA = null;
        }

        /// <summary>
        /// Descarga el instalador correspondiente al tipo de licencia actual
        /// </summary>
        /// <param name="métodoDeActualizaciónDeProgreso">Método de actualización de progreso</param>
        /// <param name="métodoDeFinalizaciónDeProgreso">Método de finalización de progreso</param>
        public void ObtenerInstalador(DownloadProgressChangedEventHandler métodoDeActualizaciónDeProgreso, AsyncCompletedEventHandler métodoDeFinalizaciónDeProgreso)
        {
            string RutaGuardarArchivo = AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo("AuroraInstall.msi", AlmacenamientoMamba.TipoDeDatosAlmacén.Instalador, false);
            // The path built with an empty file name is the Updater folder. It must exist before
            // the download writes AuroraInstall.msi into it.
            if (!Directory.Exists(AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo(String.Empty, AlmacenamientoMamba.TipoDeDatosAlmacén.Instalador, false)))
                Directory.CreateDirectory(AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo(String.Empty, AlmacenamientoMamba.TipoDeDatosAlmacén.Instalador, false));
            // This requires a non-null TokenLicenciaMAMBA. Only Desarrollo licenses get the
            // development installer; every other type gets the general one.
            MétodosEstáticos.DescargarArchivo(TokenLicenciaMAMBA.TipoDeLicencia == TipoDeLicencia.Desarrollo ? ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RutaInstaladorDesarrollo : ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RutaInstaladorGeneral, RutaGuardarArchivo, métodoDeActualizaciónDeProgreso, métodoDeFinalizaciónDeProgreso);
        }

        /// <summary>
        /// Refresca las credenciales de licencia
        /// </summary>
        public async void RenovarCredencialesDeLicencia()
        {
            // Only license administrators renew credentials; for anyone else this does nothing. As
            // an async void method, callers cannot await it or see its result.
            if (!ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EsAdministradorDeLicencia)
                return;

            await PeticiónPost<bool>(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RecursoDeUsuario, new StringContent(JsonConvert.SerializeObject(new
            {
                Licencia = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia,
                ContraseñaDelCliente = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración._claveDeLicencia,

                Administrador = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.códigoDeAdministrador,
                ContraseñaDeAdministrador = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.NombreDePuesto,
                NombreDePuesto = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IdentificadorPuesto
            }), Encoding.UTF8, "application/json"));
        }

        /// <summary>
        /// Modifica el nombre de puesto actual
        /// </summary>
        /// <returns>Indica si el nombre del puesto fue modificado</returns>
        public async Task<bool> ModificarPuestoDeLicencia()
        {
            // The seat name is sent as part of obtaining a fresh token.
            await RegenerarToken();

            // The result reflects the last web response, which is the one left by the token
            // request inside RegenerarToken.
            return RespuestaDelServicioWeb.IsSuccessStatusCode;
        }

        /// <summary>
        /// Solicita una licencia de evaluación
        /// </summary>
        /// <param name="correoElectrónico">El correo electrónico donde se envía la información</param>
        /// <returns>Un conjunto de cadenas de texto con la información de la licencia y el código de licencia generados, o con el mensaje devuelto por el servicio si la solicitud no tuvo éxito</returns>
        public async Task<string[]> SolicitarLicenciaDeEvaluación(string correoElectrónico)
        {
            // On success the result has two elements: [0] is Licencia and [1] is Código. Otherwise
            // it has one element holding Mensaje. Callers tell the cases apart by the array
            // length.
            if (HayConexiónAInternet() && await PeticiónPostSinToken<bool>(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RecursoDeEvaluación, new StringContent(JsonConvert.SerializeObject(new
            {
                correoElectrónico,
                tipoDeLicencia = (int)TipoDeLicencia.Evaluacion,
                BtfYgdrv3 = String.Empty,
                caddY2iaqB6 = String.Empty,
                YGB3DJicK5dF1328I9y = String.Empty
            }), Encoding.UTF8, "application/json")))
            {
                // The response body is read as dynamic JSON, so a missing key surfaces only at run
                // time.
                dynamic resultadoEnObjetoDinámico = JsonConvert.DeserializeObject(await RespuestaDelServicioWeb.Content.ReadAsStringAsync());

                string[] licenciaGenerada = new string[2];
                licenciaGenerada[0] = resultadoEnObjetoDinámico["Licencia"];
                licenciaGenerada[1] = resultadoEnObjetoDinámico["Código"];

                return licenciaGenerada;
            }

            // This path also runs when there is no Internet connection. In that case it reads
            // whatever RespuestaDelServicioWeb holds at that moment.
            dynamic respuestaEnObjetoDinámico = JsonConvert.DeserializeObject(await RespuestaDelServicioWeb.Content.ReadAsStringAsync());

            string[] mensajeDeRespuesta = new string[1];
            mensajeDeRespuesta[0] = respuestaEnObjetoDinámico["Mensaje"];

            return mensajeDeRespuesta;
        }

        /// <summary>
        /// Elimina un puesto de la licencia actual
        /// </summary>
        /// <param name="puestoDeLicenciaAEliminar">El puesto de licencia a eliminar</param>
        /// <returns>Indica si el puesto fue eliminado</returns>
        public async Task<bool> EliminarPuestoDeLicencia(PuestoDeLicencia puestoDeLicenciaAEliminar)
        {
            // A fresh token is obtained before deleting. If that fails, no delete request is sent
            // and false is returned.
            await RegenerarToken();

            if (tokenLicenciaMamba == null)
                return false;

            // The seat is identified by its IdentificadorDePuesto and scoped to the current
            // license code, passed under the name "CódigoDeLicencia".
            bool llaveEliminadaConÉxito = await PeticiónDelete(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RecursoDeUsuario, puestoDeLicenciaAEliminar.IdentificadorDePuesto, nameof(ConfiguraciónDeCredenciales.CódigoDeLicencia), ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia);
            // The token is regenerated again after the delete, so the held token reflects the seat
            // list without the removed seat.
            await RegenerarToken();

            return llaveEliminadaConÉxito;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa la conexión al servicio web de licencias
        /// </summary>
        /// <param name="esquemaDeConexión">El esquema de la conexión (http o https)</param>
        /// <param name="host">La dirección del host</param>
        /// <param name="puerto">El número de puerto</param>
        /// <param name="hostEncabezado">El host del encabezado</param>
        public ConexiónMamba(EsquemasDeConexión esquemaDeConexión, string host, int puerto, string hostEncabezado) : base(esquemaDeConexión, host, puerto, hostEncabezado)
        {
            // Each connection instance gets its own random GUID as its cookie value.
            cookies = Guid.NewGuid().ToString();
            TokenLicenciaMAMBA = null;
            // The caller's context is captured here, so build this object on the UI thread for
            // notifications to arrive there. Without a current context, a plain
            // SynchronizationContext posts to the thread pool. Either way this field is never
            // null, which the unguarded Post calls rely on.
            contextoDeSincronización = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        #endregion

    }

    #pragma warning restore 1591
    #pragma warning restore 1570
    #pragma warning restore 1572
    #pragma warning restore 1573
}
