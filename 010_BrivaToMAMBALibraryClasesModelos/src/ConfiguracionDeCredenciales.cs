using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using static BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento.AlmacenamientoMamba;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que almacenará la configuración de las credenciales para la conexión actual.
    /// NO existirán varias instancias de la clase simultáneas ->implementar SINGLETON
    /// </summary>
    public sealed class ConfiguraciónDeCredenciales : NotificaciónAVistas
    {
        #region Atributos

        /// <summary>
        /// Kept out of the JSON so saving the instance does not also write the static reference.
        /// </summary>
        [JsonIgnore()]
        private static ConfiguraciónDeCredenciales _instanciaÚnicaDeConfiguración;
        /// <summary>
        /// The JSON names are fixed; changing them stops existing saved files from loading into
        /// these fields.
        /// </summary>
        [JsonProperty("códigoDeLicencia")]
        private string _códigoDeLicencia;
        [JsonProperty("claveDeLicencia")]
        internal string _claveDeLicencia;
        [JsonProperty("nombreDePuesto")]
        private string _nombreDePuesto;

        #endregion
        #region Propiedades

        /// <summary>
        /// Singleton de esta clase
        /// </summary>
        [JsonIgnore()]
        public static ConfiguraciónDeCredenciales InstanciaÚnicaDeConfiguración => _instanciaÚnicaDeConfiguración;

        [JsonIgnore()]
        public string CódigoDeLicencia
        {
            get => _códigoDeLicencia;
            set
            {
                string valor = value?.Trim(); //En caso de que se metan dentro espacios en la cadena
                // A trimmed value is kept only when it parses as a Guid. Any other value that
                // differs from the stored one clears it to null.
                if (valor != null && Guid.TryParse(valor, out _) && valor != _códigoDeLicencia)
                {
                    _códigoDeLicencia = valor;
                }
                else if (value != _códigoDeLicencia)
                {
                    _códigoDeLicencia = null;
                }

                // Saving, dropping the licence token and notifying run on every assignment, even
                // when the value did not change.
                GuardarConfiguración();

                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.AnularTokenDeLicencia();

                NotificarAVistaCambioEnLaPropiedad(nameof(CódigoDeLicencia));
            }
        }

        [JsonIgnore()]
        public SecureString ClaveDeLicencia
        {
            get
            {
                SecureString resultado = new SecureString();
                // A null or empty key gives back an empty SecureString, never null.
                string valorAConvertirASecureString = string.IsNullOrEmpty(_claveDeLicencia) ? string.Empty : _claveDeLicencia;

                foreach (char carácter in valorAConvertirASecureString)
                {
                    resultado.AppendChar(carácter);
                }

                return resultado;
            }
            set
            {
                IntPtr valorEnPuntero = IntPtr.Zero;

                try
                {
                    // Convertimos el SecureString en un puntero a la cadena en la memoria
                    valorEnPuntero = Marshal.SecureStringToBSTR(value);

                    // Convertimos el puntero en un String normal
                    string valorString = Marshal.PtrToStringBSTR(valorEnPuntero);
                    // A null value makes the BSTR conversion fail before this point, so nothing is
                    // stored.
                    string valor = valorString.Trim(); //En caso de que se metan dentro espacios en la cadena

                    // Same Guid rule as the code, but anything that does not parse becomes null,
                    // even when the stored key is the same.
                    _claveDeLicencia = valor != null && Guid.TryParse(valor, out _) ? valor : null;
                }
                finally
                {
                    Marshal.FreeBSTR(valorEnPuntero);
                }

                GuardarConfiguración();

                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.AnularTokenDeLicencia();

                NotificarAVistaCambioEnLaPropiedad(nameof(ClaveDeLicencia));
            }
        }

        [JsonIgnore()]
        public string NombreDePuesto
        {
            get => _nombreDePuesto;
            set
            {
                if (value != _nombreDePuesto)
                {
                    // Null or empty falls back to the local host name, so the name is not left
                    // empty.
                    _nombreDePuesto = !string.IsNullOrEmpty(value) ? value : Dns.GetHostEntry("127.0.0.1").HostName;

                    GuardarConfiguración();

                    // Runs without waiting, so this setter returns before the remote update and
                    // the change notification.
                    Task.Run(ModificarPuestoYComunicadorALMamba);
                }
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor por defecto de la clase
        /// </summary>
        private ConfiguraciónDeCredenciales()
        {
            // Starts from empty licence data and the host name, with no notification because no
            // view is bound yet.
            AnularDatos(false);
        }

        /// <summary>
        /// Este 'static constructor' nos permite inicializar la instancia de la clase
        /// Como en cualquier otra clase que ha de seguir el patrón SINGLETON, todos los constructores han de ser privados
        /// </summary>
        static ConfiguraciónDeCredenciales()
        {
            _instanciaÚnicaDeConfiguración = new ConfiguraciónDeCredenciales();
        }
        #endregion
        #region Métodos

        #region Private

        //Este método es llamado desde 3 puntos:
        //  1 --> desde el constructor
        //  2 --> cuando se quiere restaurar la configuración
        //  3 --> y si se produce un error general en 'CargarConfiguración'
        private void AnularDatos(bool notificar)
        {
            _códigoDeLicencia = string.Empty;
            _claveDeLicencia = string.Empty;
            // Resolving the host name does a DNS lookup and can throw if it fails.
            _nombreDePuesto = Dns.GetHostEntry("127.0.0.1").HostName;

            if (notificar)
            {
                NotificarAVistaCambioEnLaPropiedad(
                    new string[] { nameof(CódigoDeLicencia), nameof(ClaveDeLicencia), nameof(NombreDePuesto) });
            }
        }

        #endregion
        #region Public

        public void GuardarConfiguración()
        {
            // Always writes the shared instance, not this object, so a replaced instance is what
            // gets saved.
            string contenido = JsonConvert.SerializeObject(InstanciaÚnicaDeConfiguración, new JsonSerializerSettings
            {
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                TypeNameHandling = TypeNameHandling.Auto,
                MaxDepth = null
            });

            // The result of the save is ignored, so a failed write is not reported to the caller.
            _ = InstanciaÚnica.GuardarContenidoEnArchivo
            ("plano.sg2", contenido, TipoDeDatosAlmacén.Configuración, true);
        }

        public void CargarConfiguración()
        {
            //Aquí cargaremos la configuración desde el fichero de configuración
            string contenido;

            //Cuando alguna propiedad del objeto no se decodifica bien, el error se va total
            if (InstanciaÚnica.ExisteArchivo("plano.sg2", TipoDeDatosAlmacén.Configuración, true))
            {
                contenido = InstanciaÚnica.ObtenerTextoDeArchivo("plano.sg2", TipoDeDatosAlmacén.Configuración, true);

                // A missing or empty file leaves the current values as they are.
                if (!string.IsNullOrEmpty(contenido))
                {
                    try
                    {
                        DeserializarConfiguración(contenido);
                    }
                    catch
                    {
                        //Si no puede, cargamos el backup:
                        try
                        {
                            // The backup is read only when the main file fails to parse.
                            contenido = InstanciaÚnica.ObtenerTextoDeArchivo("plano_backup.sg2", TipoDeDatosAlmacén.Configuración, true);

                            //Si este segundo intento tampoco tiene éxito, pasamos a anular los datos guardados
                            DeserializarConfiguración(contenido);
                        }
                        catch
                        {
                            // Only when both files fail are the data reset and the licence token
                            // dropped.
                            AnularDatos(false);
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.AnularTokenDeLicencia();
                        }
                    }
                }
            }
        }

        public void RestaurarConfiguración()
        {
            // With no saved file nothing is reset, and the current values stay.
            if (InstanciaÚnica.ExisteArchivo("plano.sg2", TipoDeDatosAlmacén.Configuración, true))
            {
                InstanciaÚnica.EliminarArchivo("plano.sg2", TipoDeDatosAlmacén.Configuración, true);
                AnularDatos(true);
            }
        }

        private async Task ModificarPuestoYComunicadorALMamba()
        {
            await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ModificarPuestoDeLicencia();

            NotificarAVistaCambioEnLaPropiedad(nameof(NombreDePuesto));
        }

        private void DeserializarConfiguración(string contenido)
        {
            // Replaces the shared instance with a new object, so any reference to the old one goes
            // stale. TypeNameHandling is None here, which differs from saving.
            _instanciaÚnicaDeConfiguración = JsonConvert.DeserializeObject<ConfiguraciónDeCredenciales>(contenido, new JsonSerializerSettings
            {
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                TypeNameHandling = TypeNameHandling.None,
                MaxDepth = null
            }) ?? throw new JsonSerializationException();

            // This and the next line act on the object that ran the load, not the newly
            // deserialized instance.
            if (string.IsNullOrEmpty(_nombreDePuesto))
            {
                _nombreDePuesto = Dns.GetHostEntry("127.0.0.1").HostName;
            }
        }
        #endregion
        #endregion
    }
}
