using BrivaTo.MAMBA.Utilities.Recursos;
using NLog;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes
{
    /// <summary>
    /// Static helpers for compressed text files, downloads, hashing, file names, internet time and
    /// file locks; failures are logged or turned into a return value rather than thrown, except
    /// where noted.
    /// </summary>
    public static class MétodosEstáticos
    {
        static readonly Logger RegistradorDeEventos = LogManager.GetCurrentClassLogger();

        private static bool EsErrorDeBloqueo(Exception ex)
        {
            // Keeps only the low 16 bits of the HRESULT, which hold the Win32 error code; 32 and
            // 33 are the sharing and lock violation codes. For example 0x80070020 masks to 0x20,
            // which is 32.
            var hr = Marshal.GetHRForException(ex) & ((1 << 16) - 1);
            return hr == 32 || hr == 33;
        }

        /// <returns><c>true</c> si se cargó con éxito, <c>false</c> si el archivo no existe o ocurrió un error.</returns>
        public static bool CargarMatrizBinariaDesdeArchivo(ref string cadena, Uri rutaDeArchivo)
        {
            // A missing file returns false and leaves the ref string untouched, so the caller
            // keeps its own starting value.
            if (File.Exists(rutaDeArchivo.OriginalString))
            {
                try
                {
                    byte[] contenido;
                    using (var memoria = new MemoryStream())
                    {
                        using (var archivo = File.OpenRead(rutaDeArchivo.OriginalString))
                        {
                            using (var compresor = new GZipStream(archivo, CompressionMode.Decompress))
                            {
                                try
                                {
                                    // Decompression failures such as a file that is not gzip are
                                    // caught here, logged and turned into false; the finally block
                                    // below still runs first.
                                    compresor.CopyTo(memoria); //Operación lenta sin posibilidad de cancelación
                                }
                                catch (Exception ex_sharp_compress)
                                {
                                    RegistradorDeEventos.Error(new LogEventInfo { Message = String.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(CargarMatrizBinariaDesdeArchivo)), Properties = { { nameof(ex_sharp_compress), ex_sharp_compress } } });
                                    return false;
                                }
                                finally
                                {
                                    // Runs even on the failure path, but the return value is
                                    // already false there, so the bytes are only used on success.
                                    contenido = memoria.ToArray();
                                }
                            }
                        }
                    }

                    // Bytes are always decoded as UTF-8 here, whatever encoding the text was
                    // written with.
                    cadena = Encoding.UTF8.GetString(contenido);

                    // The literal text "undefined" is read back as null, so callers can get null
                    // even though the load returned true.
                    if (cadena == "undefined")
                        cadena = null;

                    return true;
                }
                catch (Exception ex)
                {
                    RegistradorDeEventos.Error(new LogEventInfo { Message = String.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(CargarMatrizBinariaDesdeArchivo)), Properties = { { nameof(ex), ex } } });
                    return false;
                }
            }

            return false;
        }

        public static void ComprimirArchivo(string rutaDeArchivo)
        {
            if (File.Exists(rutaDeArchivo))
            {
                // Reads the plain text and writes it back compressed over the same path; a missing
                // file does nothing.
                File.ReadAllText(rutaDeArchivo).GuardarComoMatrizBinariaEnArchivo(new Uri(rutaDeArchivo), true);
            }
        }

        /// <summary>
        /// Descomprime el contenido de un archivo para ser leido legiblemente
        /// </summary>
        /// <param name="rutaDeArchivo">Ruta fisíca del archivo.</param>
        public static void DescomprimirArchivo(string rutaDeArchivo)
        {
            if (File.Exists(rutaDeArchivo))
            {
                string cache = string.Empty;
                // If the load fails, the file is left as it is.
                if (!CargarMatrizBinariaDesdeArchivo(ref cache, new Uri(rutaDeArchivo)))
                    return;
                // Writes in code page 1252, not UTF-8, so characters outside that page are lost.
                // On .NET Core this needs a registered encoding provider.
                File.WriteAllText(rutaDeArchivo, cache, Encoding.GetEncoding(1252));//Windows-1252 Latin1
            }
        }

        /// <summary>
        /// Descarga el archivo que se encuentra en la ruta del Internet.
        /// </summary>
        /// <param name="rutaWeb">Ruta de la Web que se descargará.</param>
        /// <param name="rutaDeDescarga">Ruta fisíca del archivo.</param>
        /// <param name="métodoDeActualizaciónDeProgreso">Métodos necesarios para mostrar el proceso actual de la descarga del archivo.</param>
        /// <param name="métodoDeFinalizaciónDeProgreso">Método necesario para confirmar la descarga del archivo.</param>
        public static void DescargarArchivo(string rutaWeb, string rutaDeDescarga, DownloadProgressChangedEventHandler métodoDeActualizaciónDeProgreso, AsyncCompletedEventHandler métodoDeFinalizaciónDeProgreso)
        {
            // DownloadFileAsync returns at once and the client is disposed when the using ends,
            // while the download may still be running; progress and completion arrive only through
            // the handlers.
            using (WebClient cliente = new WebClient())
            {
                cliente.DownloadProgressChanged += métodoDeActualizaciónDeProgreso;
                cliente.DownloadFileCompleted += métodoDeFinalizaciónDeProgreso;

                try
                {
                    // Only errors raised while starting the download are caught here; later errors
                    // reach the completion handler through its Error property.
                    cliente.DownloadFileAsync(new Uri(rutaWeb), rutaDeDescarga);
                }
                catch (Exception ex)
                {
                    RegistradorDeEventos.Error(new LogEventInfo { Message = String.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(DescargarArchivo)), Properties = { { nameof(ex), ex } } });
                }
            }
        }

        /// <summary>
        /// Retorna el valor de un Hash en formato MD5 para una ruta de archivo
        /// </summary>
        public static string MD5DeArchivo(string ruta)
        {
            try
            {
                using (var md5 = MD5.Create())
                {
                    using (var stream = File.OpenRead(ruta))
                    {
                        // Base64 of the 16-byte digest, giving 24 characters, not the usual hex
                        // form. Any error, including a missing or locked file, returns null.
                        return Convert.ToBase64String(md5.ComputeHash(stream));
                    }
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Remueva los caracteres ilegales y reemplazarlos por un carácter definido por el desarrollador
        /// </summary>
        /// <param name="nombreDeArchivo">Palabra candidata a nombre de un archivo</param>
        /// <param name="carácterDeSustitución">Cáracáter que sustituirá los carácteres ilegales encontrados en la palabra</param>
        /// <returns>Un nombre de archivo válido a partir de una palabra de entrada</returns>
        public static string ObtenerNombreDeArchivoVálido(string nombreDeArchivo, string carácterDeSustitución) => Regex.Replace(nombreDeArchivo, @"[\\/:*?""<>|]", carácterDeSustitución);

        /// <summary>
        /// Obtiene la fecha y hora actual de Internet
        /// </summary>
        /// <returns>Fecha y hora actual</returns>
        public static DateTime ObtenerHoraActual()
        {
            try
            {
                string rutaPágina = PropiedadesGlobales.RutaDeHoraActual;
                using (WebResponse objrespuesta = WebRequest.Create(rutaPágina).GetResponse())
                {
                    // Parses the HTTP Date header as UTC. The result comes back adjusted to local
                    // time because AssumeUniversal is used without AdjustToUniversal.
                    return DateTime.ParseExact(objrespuesta.Headers["date"], "ddd, dd MMM yyyy H:mm:ss 'GMT'", CultureInfo.InvariantCulture.DateTimeFormat, DateTimeStyles.AssumeUniversal);
                }
            }
            catch (WebException)
            {
                // Falls back to the local clock only for WebException; a missing or badly
                // formatted date header still throws FormatException or ArgumentNullException.
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Comprueba el acceso exclusivo de escritura a un archivo
        /// </summary>
        /// <returns>False si el archivo está bloqueado por otro proceso, True en otro caso</returns>
        public static bool ArchivoBloqueado(string ruta)
        {
            try
            {
                // Opens for read and write with no sharing, so any other open handle makes this
                // fail.
                using (FileStream accesoAArchivo = File.Open(ruta, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    accesoAArchivo?.Close();
                }
            }
            catch (IOException ex)
            {
                // Despite the method name, true means the file is not locked and false means it is
                // locked. Any other IOException, such as file not found, also ends in true.
                if (EsErrorDeBloqueo(ex))
                    return false;
            }

            return true;
        }
    }
}
