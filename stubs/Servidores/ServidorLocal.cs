// Stand-in: base of the small loopback HTTP servers that replace the web services the program calls.
// Each server listens on 127.0.0.1 only; the code reaches it through a setting that points at this machine.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Servidores
{
    public abstract class ServidorLocal : IDisposable
    {
        private readonly HttpListener escucha = new HttpListener();

        public string Dirección { get; }

        protected ServidorLocal(int puerto)
        {
            Dirección = $"http://127.0.0.1:{puerto}/";
            escucha.Prefixes.Add(Dirección);
        }

        public ServidorLocal Iniciar()
        {
            escucha.Start();
            Task.Run(Atender);
            return this;
        }

        private async Task Atender()
        {
            while (escucha.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = await escucha.GetContextAsync(); }
                catch (Exception) { return; }
                try { Responder(contexto); }
                catch (Exception ex) { Escribir(contexto, 500, "text/plain", ex.Message); }
            }
        }

        /// <summary>Answers one request; the answer is built from the request, never canned.</summary>
        protected abstract void Responder(HttpListenerContext contexto);

        protected static string LeerCuerpo(HttpListenerContext contexto)
        {
            using var lector = new StreamReader(contexto.Request.InputStream, Encoding.UTF8);
            return lector.ReadToEnd();
        }

        protected static void Escribir(HttpListenerContext contexto, int estado, string tipo, string cuerpo)
        {
            var bytes = Encoding.UTF8.GetBytes(cuerpo ?? "");
            contexto.Response.StatusCode = estado;
            contexto.Response.ContentType = tipo + "; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        public void Dispose()
        {
            if (escucha.IsListening) escucha.Stop();
            escucha.Close();
        }
    }
}
