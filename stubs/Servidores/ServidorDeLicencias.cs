// Stand-in: the program's licence web service, which ALWAYS REFUSES. It answers two callers:
// - ConexiónMamba (BrivaTo.MAMBA.Library), whose requests go under ConfiguraciónExterna.RutaPrincipal
//   (default http://localhost:3000/; RecursoDeToken, RecursoDeUsuario, RecursoDeEvaluación…): every route and
//   method gets 401 with {"Mensaje": …}, which the connection reads as "no licence" (no token, no seat
//   change or removal, no evaluation licence; SolicitarLicenciaDeEvaluación shows the Mensaje).
// - ComandosDeExportación.ObtenerValidezS10 (BrivaTo.MAMBA.Desktop): GET /licenses/canUseS10/codigoLicencia=<code>
//   answers "NO", so the export button stays collapsed.
// It issues no token and knows no key: nothing it says passes a licence check. Default port 3000, as RutaPrincipal.
using System;
using System.Net;
using System.Text.Json;

namespace Servidores
{
    public class ServidorDeLicencias : ServidorLocal
    {
        public const int PuertoPorDefecto = 3000;

        private const string RutaDeValidezS10 = "/licenses/canUseS10/";

        public ServidorDeLicencias(int puerto = PuertoPorDefecto) : base(puerto) { }

        protected override void Responder(HttpListenerContext contexto)
        {
            var ruta = Uri.UnescapeDataString(contexto.Request.Url.AbsolutePath);
            if (ruta.StartsWith(RutaDeValidezS10, StringComparison.OrdinalIgnoreCase))
            {
                Escribir(contexto, 200, "text/plain", "NO");
                return;
            }
            var cuerpo = LeerCuerpo(contexto);
            var mensaje = $"Licencia no válida: {contexto.Request.HttpMethod} {ruta} no está autorizado";
            try
            {
                // The refusal names what was asked for (licence code or e-mail), when the body carries it.
                using var datos = JsonDocument.Parse(cuerpo);
                foreach (var campo in new[] { "Licencia", "correoElectrónico" })
                    if (datos.RootElement.ValueKind == JsonValueKind.Object && datos.RootElement.TryGetProperty(campo, out var valor))
                        mensaje = $"Licencia no válida para '{valor}'";
            }
            catch (JsonException) { }
            Escribir(contexto, 401, "application/json", JsonSerializer.Serialize(new { Mensaje = mensaje }));
        }
    }
}
