using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Modelo de la clase archivo
    /// </summary>
    /// <seealso cref="NotificaciónAVistas" />
    public class Archivo : NotificaciónAVistas
    {
        #region Campos

        [JsonIgnore]
        private FileInfo _InformaciónDeArchivo;

        [JsonIgnore]
        private bool _NoAccesible;

        [JsonIgnore]
        private DateTime _Fecha;

        private string _Ruta;

        private TipoDeInformaciónDeDocumento _TipoDeInformación;

        private string _Propiedad;

        private Versión _Versión;

        private string _ProgramaDeEmisión;

        private string _Comentario;

        [JsonProperty("Fijado")]
        private bool _Fijado;

        [JsonProperty("previsualización")]
        private string _Previsualización;

        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene la información de archivo.
        /// </summary>
        /// <value>
        /// La información de archivo.
        /// </value>
        [JsonIgnore]
        public FileInfo InformaciónDeArchivo
        {
            get => _InformaciónDeArchivo;
            private set
            {
                if (_InformaciónDeArchivo != value)
                {
                    _InformaciónDeArchivo = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(InformaciónDeArchivo));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si el archivo no esta accesible
        /// </summary>
        /// <value>
        ///   <c>true</c> si ... no es accesible; de lo contrario, <c>false</c>.
        /// </value>
        [JsonIgnore]
        public bool NoAccesible
        {
            get => _NoAccesible;
            private set
            {
                if (_NoAccesible != value)
                {
                    _NoAccesible = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(NoAccesible));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la fecha
        /// </summary>
        /// <value>
        /// La fecha.
        /// </value>
        [JsonIgnore]
        public DateTime Fecha
        {
            get => _Fecha;
            private set
            {
                if (_Fecha != value)
                {
                    _Fecha = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Fecha));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la ruta del archivo.
        /// </summary>
        /// <value>
        /// La ruta del archivo. 
        /// </value>
        [JsonProperty("Ruta")]
        public string Ruta
        {
            get => _Ruta;
            set => _Ruta = value;
        }

        /// <summary>
        /// Obtiene o establece el tipo de información
        /// </summary>
        /// <value>
        /// El tipo de información.
        /// </value>
        [JsonProperty("TipoDeInformación")]
        public TipoDeInformaciónDeDocumento TipoDeInformación
        {
            get => _TipoDeInformación;
            set => _TipoDeInformación = value;
        }

        /// <summary>
        /// Obtiene o establece la propiedad.
        /// </summary>
        /// <value>
        /// La propiedad.
        /// </value>
        [JsonProperty("Propiedad")]
        public string Propiedad
        {
            get => _Propiedad;
            set => _Propiedad = value;
        }

        /// <summary>
        /// Obtiene o establece la versión.
        /// </summary>
        /// <value>
        /// La versión.
        /// </value>
        [JsonProperty("Versión")]
        public Versión Versión
        {
            get => _Versión;
            set => _Versión = value;
        }

        /// <summary>
        /// Obtiene o establece el programa de emisión.
        /// </summary>
        /// <value>
        /// El programa de emisión.
        /// </value>
        [JsonProperty("ProgramaDeEmisión")]
        public string ProgramaDeEmisión
        {
            get => _ProgramaDeEmisión;
            set => _ProgramaDeEmisión = value;
        }

        /// <summary>
        /// Obtiene o establece el comentario.
        /// </summary>
        /// <value>
        /// El comentario.
        /// </value>
        [JsonProperty("Comentario")]
        public string Comentario
        {
            get => _Comentario;
            set => _Comentario = value;
        }

        /// <summary>
        /// Obtiene o establece un valor en el que expresa el estado fijado del documento
        /// </summary>
        /// <value>
        /// <c>true</c> si fijado; de lo contrario, <c>false</c>.
        /// </value>
        [JsonIgnore]
        public bool Fijado
        {
            get => _Fijado;
            set
            {
                if (value != _Fijado)
                {
                    _Fijado = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Fijado));
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarConfiguración();
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la imagen previa de visuzalizacíon del documento
        /// </summary>
        [JsonIgnore]
        public string Previsualización
        {
            get => _Previsualización;
            set
            {
                if (value != _Previsualización)
                {
                    _Previsualización = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Previsualización));
                }
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Realiza tareas post deserealización.
        /// </summary>
        /// <param name="contexto">El contexto de la deserialización.</param>
        [OnDeserialized]
        private async void AlDeserializar(StreamingContext contexto)
        {
            #region Código para asignar la información del archivo

            if (string.IsNullOrEmpty(Ruta))
                return;

            // Only UNC paths with a host name go through the network probe; other paths fall to
            // the local file check below.
            if (Ruta.StartsWith(@"\\") && Uri.TryCreate(Ruta, UriKind.Absolute, out Uri rutaUri) && !string.IsNullOrEmpty(rutaUri.Host))
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    // The five second timer bounds the wait on the connection attempt; whichever
                    // of the timer or the completion fires first sets isConnected.
                    var timer = new Timer()
                    {
                        Interval = 5000
                    };

                    // Null means no answer yet; the wait loop below polls until either handler
                    // sets it.
                    bool? isConnected = null;

                    try
                    {
                        EventHandler<SocketAsyncEventArgs> completed = delegate(object sender, SocketAsyncEventArgs e)
                        {
                            timer.Stop();
                            timer.Dispose();

                            isConnected = socket.Connected;
                        };

                        timer.Elapsed += delegate(object sender, ElapsedEventArgs e)
                        {
                            timer.Stop();
                            timer.Dispose();

                            isConnected = socket.Connected;
                        };

                        // A host that looks like four dotted numbers is parsed directly, otherwise
                        // it is resolved through DNS and the first address is taken. The probe
                        // checks TCP port 445, the SMB file-sharing port.
                        IPEndPoint sendTo = new IPEndPoint(Regex.IsMatch(rutaUri.Host, @"([0-9]+)\.([0-9]+)\.([0-9]+)\.([0-9]+)") ? IPAddress.Parse(rutaUri.Host) : Dns.GetHostEntry(rutaUri.Host).AddressList.FirstOrDefault(), 445);

                        var socketAsyncEventArgs = new SocketAsyncEventArgs() {
                            RemoteEndPoint = sendTo,
                            UserToken = socket
                        };
                        socketAsyncEventArgs.Completed += completed;

                        // The connection is started before the timer so the timeout counts from
                        // the start of the attempt.
                        socket.ConnectAsync(socketAsyncEventArgs);

                        timer.Start();

                        // The polling runs on a worker thread, so the awaiting caller is not
                        // blocked during the up to five second wait.
                        await Task.Run(delegate()
                        {
                            while (!isConnected.HasValue)
                                System.Threading.Thread.Sleep(50);
                        });
                    }
                    catch (Exception)
                    {
                        isConnected = false;
                    }
                    finally
                    {
                        // Any exception in the try block still ends here with isConnected not
                        // true, so the file is marked not accessible.
                        if (isConnected == true && File.Exists(Ruta))
                        {
                            InformaciónDeArchivo = new FileInfo(Ruta);
                            NoAccesible = false;
                            // Refresh reloads the file attributes so LastAccessTime is current.
                            InformaciónDeArchivo.Refresh();
                            Fecha = InformaciónDeArchivo.LastAccessTime;
                        }
                        else
                        {
                            NoAccesible = true;
                        }
                    }
                }
            }
            else if (new Uri(Ruta).IsFile && File.Exists(Ruta))
            {
                InformaciónDeArchivo = new FileInfo(Ruta);
                NoAccesible = false;
                InformaciónDeArchivo.Refresh();
                Fecha = InformaciónDeArchivo.LastAccessTime;
            }
            #endregion
        }

        public void NotificarEstadoDeAccesibilidad()
        {
            NotificarAVistaCambioEnLaPropiedad(nameof(NoAccesible));
        }
        #endregion

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="Archivo"/>.
        /// </summary>
        [JsonConstructor]
        public Archivo()
        {
            // Starting as not accessible means an entry counts as reachable only after the load
            // check succeeds.
            _NoAccesible = true;
            _Fecha = DateTime.MinValue;
        }

        public Archivo(Documento documento, string previsualización)
        {
            _NoAccesible = true;
            _Fecha = DateTime.MinValue;
            Ruta = documento.RutaDeDocumento;
            TipoDeInformación = documento.DatosGenerales.TipoDeInformación;
            Propiedad = documento.DatosGenerales.Propiedad;
            Versión = documento.DatosGenerales.Versión;
            ProgramaDeEmisión = documento.DatosGenerales.ProgramaDeEmisión;
            Comentario = documento.DatosGenerales.Comentario;
            // This assignment does not save the configuration, because the setter acts only when
            // the value changes and _Fijado is already false.
            Fijado = false;
            Previsualización = previsualización;

            // The same reachability check used after loading from JSON runs here for new entries;
            // it is async void, so the constructor returns before a network probe finishes.
            AlDeserializar(new StreamingContext());
        }
    }
}
