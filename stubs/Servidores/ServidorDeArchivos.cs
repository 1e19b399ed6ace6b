// Stand-in: the web servers that BrivaTo.MAMBA.Utilities downloads from (remote BIM models through
// OperacionesWeb.DescargarArchivoYCopiarARutaTemporal, installers through MétodosEstáticos.DescargarArchivo)
// and the internet clock that MétodosEstáticos.ObtenerHoraActual reads from the Date header of any answer.
// It serves the files of one folder (GET /name returns its bytes, 404 when there is none) and stamps every
// answer with the current Date. PropiedadesGlobales.RutaDeHoraActual points at it (default http://127.0.0.1:8282/).
using System;
using System.IO;
using System.Net;

namespace Servidores
{
    public class ServidorDeArchivos : ServidorLocal
    {
        public const int PuertoPorDefecto = 8282;

        /// <summary>Carpeta cuyos archivos se sirven.</summary>
        public string Carpeta { get; }

        public ServidorDeArchivos(string carpeta, int puerto = PuertoPorDefecto) : base(puerto)
        {
            Carpeta = Path.GetFullPath(carpeta);
        }

        protected override void Responder(HttpListenerContext contexto)
        {
            contexto.Response.Headers[HttpResponseHeader.Date] = DateTime.UtcNow.ToString("r");
            var nombre = Uri.UnescapeDataString(contexto.Request.Url.AbsolutePath).TrimStart('/');
            var ruta = Path.GetFullPath(Path.Combine(Carpeta, nombre));
            if (nombre.Length == 0)
            {
                Escribir(contexto, 200, "text/plain", string.Empty);
                return;
            }
            if (!ruta.StartsWith(Carpeta + Path.DirectorySeparatorChar) || !File.Exists(ruta))
            {
                Escribir(contexto, 404, "text/plain", nombre);
                return;
            }
            var bytes = File.ReadAllBytes(ruta);
            contexto.Response.StatusCode = 200;
            contexto.Response.ContentType = "application/octet-stream";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }
    }
}
