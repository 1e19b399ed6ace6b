// Stand-in: the concepts web service behind the desktop's "upload concepts to the web service" command
// (MAMBAdesktopVM.SubirConceptosAServicioWeb, through ConexiónMamba.PruebasObtenerConcepto, which, once the licence
// server gives a token, GETs the concept at ConfiguraciónExterna.RecursoMambaDesktop, e.g. http://127.0.0.1:8585/conceptos/1
// in Sistema\ConfiguraciónMamba.xml; the licence stand-in refuses, so there it gets null). It keeps in memory
// what it is sent:
//   POST /conceptos        a concept as JSON: stored, answered 201 with what was stored and Location /conceptos/<n>;
//                          a body that is not JSON gets 400;
//   GET  /conceptos        every stored concept, as a JSON array;
//   GET  /conceptos/<n>    stored concept n, or 404.
// Default address http://127.0.0.1:8585/.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;

namespace Servidores
{
    public class ServidorDeConceptos : ServidorLocal
    {
        public const int PuertoPorDefecto = 8585;

        private readonly List<string> conceptos = new List<string>();

        public ServidorDeConceptos(int puerto = PuertoPorDefecto) : base(puerto) { }

        protected override void Responder(HttpListenerContext contexto)
        {
            var partes = contexto.Request.Url.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (partes.Length == 0 || partes[0] != "conceptos" || partes.Length > 2)
            {
                Escribir(contexto, 404, "text/plain", contexto.Request.Url.AbsolutePath);
                return;
            }
            lock (conceptos)
            {
                if (contexto.Request.HttpMethod == "POST" && partes.Length == 1)
                {
                    var cuerpo = LeerCuerpo(contexto);
                    try { JsonDocument.Parse(cuerpo).Dispose(); }
                    catch (JsonException ex)
                    {
                        Escribir(contexto, 400, "text/plain", ex.Message);
                        return;
                    }
                    conceptos.Add(cuerpo);
                    contexto.Response.Headers[HttpResponseHeader.Location] = $"/conceptos/{conceptos.Count}";
                    Escribir(contexto, 201, "application/json", cuerpo);
                }
                else if (contexto.Request.HttpMethod == "GET" && partes.Length == 1)
                    Escribir(contexto, 200, "application/json", "[" + string.Join(",", conceptos) + "]");
                else if (contexto.Request.HttpMethod == "GET" && int.TryParse(partes[1], out var número) && número >= 1 && número <= conceptos.Count)
                    Escribir(contexto, 200, "application/json", conceptos[número - 1]);
                else
                    Escribir(contexto, contexto.Request.HttpMethod is "GET" or "POST" ? 404 : 405, "text/plain", contexto.Request.Url.AbsolutePath);
            }
        }
    }
}
