/*
 * Downloads a file from a URL into the system temp folder, reports progress through a delegate,
 * and returns the local path. The local name is the last path segment of the URL, with any query
 * or fragment removed. If a file with that name already exists, no request is made and its path is
 * returned. Data is first written to a ".part" file, which is renamed only after the stream ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Delegados;
using Microsoft.Win32;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos
{
    public static class OperacionesWeb
    {
        /// <summary>
        /// Método que se encarga de descargar un archivo dada su url completa
        /// </summary>
        public static async Task<String> DescargarArchivoYCopiarARutaTemporal
            (
                Uri rutaArchivoIfc,

                int tamañoDeBúfer,

                DelegadoDeActualizaciónDeProgreso delegadoDeActualización,

                String mensajeDeActualización
            )
        {
            String rutaBuscada = Path.Combine(Path.GetTempPath(), rutaArchivoIfc.OriginalString.Split('?', '#')[0].Split('/').Last());

            if (!File.Exists(rutaBuscada))
            {

                //Controlar cuando es una ruta de internet
                //https://docs.microsoft.com/en-us/dotnet/api/system.net.httpwebresponse?view=netframework-4.7
                var respuesta = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(rutaArchivoIfc.OriginalString);

                // Throws if the executing assembly has no AssemblyProductAttribute, because
                // First() needs at least one.
                respuesta.UserAgent = (Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false).First() as AssemblyProductAttribute).Product;

                respuesta.KeepAlive = true;

                var respuestaHttp = respuesta.GetResponse();

                using (var flujo = respuestaHttp.GetResponseStream())
                {
                    // The download goes to a ".part" file; FileMode.Create truncates any partial file left by an earlier failed run.
                    using (var fs = new FileStream(rutaBuscada + ".part", FileMode.Create))
                    {
                        await Task.Run
                            (
                                async () =>
                                {
                                    Byte[] bytes = new Byte[tamañoDeBúfer];

                                    Int64 tamaño = 0;

                                    Int32 valorLeído;

                                    do
                                    {
                                        valorLeído = 0;

                                        Int32 leídos;

                                        // Reads until the buffer is full or the stream ends. A
                                        // chunk shorter than the buffer therefore ends the outer
                                        // loop.
                                        while (
                                            valorLeído < tamañoDeBúfer &&
                                            (leídos = await flujo.ReadAsync(bytes, valorLeído, tamañoDeBúfer - valorLeído)) > 0)
                                        {
                                            valorLeído += leídos;
                                        }

                                        tamaño += valorLeído;

                                        //Actualizar
                                        await fs.WriteAsync(bytes, 0, valorLeído);

                                        // The total is ContentLength, which is -1 when the server
                                        // sends no length, so receivers must handle an unknown
                                        // total.
                                        delegadoDeActualización?.Invoke(mensajeDeActualización, tamaño, respuestaHttp.ContentLength, true);

                                    } while (valorLeído == tamañoDeBúfer);
                                }
                            );
                    }
                }

                // The rename happens only after a complete read, so a file at rutaBuscada is never
                // a partial download, which the existence check above relies on.
                File.Move(rutaBuscada + ".part", rutaBuscada);
            }
            return rutaBuscada;
        }
    }
}
