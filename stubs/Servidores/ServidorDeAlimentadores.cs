// Stand-in: the news and training feeds that ConfiguraciónDeModelo.AñadirAlimentadores reads with
// CodeHollow.FeedReader (and Alimentador / Recurso of BrivaTo.MAMBA.Library wrap). Built from the small list of
// channels and items below, in RSS 2.0:
//   GET /feed/                the feed of feeds: one item per channel, whose <link> is that channel's feed;
//   GET /canales/<canal>/     one channel: title, description, language, copyright, image, lastBuildDate,
//                             categories, and its items with guid, link, author, pubDate, categories,
//                             <enclosure> (the media address the code keeps when it starts with a DominioPermitido)
//                             and <comments> (the picture address the code shows);
//   GET /medios/<canal>/<id>  the media page of one item (title and description, HTML).
// Addresses are built from the request's host. Default address http://127.0.0.1:8484/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Servidores
{
    public class ServidorDeAlimentadores : ServidorLocal
    {
        public const int PuertoPorDefecto = 8484;

        private sealed record Elemento(string Id, string Título, string Descripción, string Autor, DateTime Fecha, string Categoría);

        private sealed record Canal(string Id, string Título, string Descripción, Elemento[] Elementos);

        private static readonly Canal[] Canales =
        {
            new Canal("noticias", "Noticias", "Últimas noticias", new[]
            {
                new Elemento("nueva-version", "Nueva versión disponible", "Mejoras en la medición de modelos BIM y en la exportación a BC3.", "Equipo de desarrollo", new DateTime(2025, 3, 10, 9, 0, 0, DateTimeKind.Utc), "Versiones"),
                new Elemento("reglas-de-medicion", "Reglas de medición compartidas", "Cómo exportar e importar reglas de medición entre documentos.", "Soporte", new DateTime(2025, 2, 20, 12, 30, 0, DateTimeKind.Utc), "Consejos"),
            }),
            new Canal("formacion", "Formación", "Vídeos y guías de formación", new[]
            {
                new Elemento("primeros-pasos", "Primeros pasos", "Crear un presupuesto, añadir capítulos, partidas y mediciones.", "Formación", new DateTime(2025, 1, 15, 10, 0, 0, DateTimeKind.Utc), "Básico"),
                new Elemento("medicion-ifc", "Medición de modelos IFC", "Configurar categorías IFC y medir el modelo o la selección.", "Formación", new DateTime(2025, 2, 5, 16, 0, 0, DateTimeKind.Utc), "BIM"),
                new Elemento("certificaciones", "Certificaciones", "Certificar cantidades parciales y a origen y exportarlas a BC3.", "Formación", new DateTime(2025, 3, 1, 11, 0, 0, DateTimeKind.Utc), "Avanzado"),
            }),
        };

        public ServidorDeAlimentadores(int puerto = PuertoPorDefecto) : base(puerto) { }

        protected override void Responder(HttpListenerContext contexto)
        {
            var raíz = contexto.Request.Url.GetLeftPart(UriPartial.Authority) + "/";
            var partes = contexto.Request.Url.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            var canal = partes.Length >= 2 ? Canales.FirstOrDefault(c => c.Id == partes[1]) : null;
            switch (partes.FirstOrDefault())
            {
                case "feed" when partes.Length == 1:
                    var fechas = Canales.SelectMany(c => c.Elementos).Select(e => e.Fecha);
                    var elementos = Canales.Select(c => new XElement("item", new XElement("title", c.Título), new XElement("description", c.Descripción),
                        new XElement("link", $"{raíz}canales/{c.Id}/"), new XElement("guid", c.Id), new XElement("pubDate", Rfc822(c.Elementos.Max(e => e.Fecha)))));
                    Escribir(contexto, 200, "application/rss+xml", Rss(raíz, "Alimentadores", "Canales de noticias y formación", $"{raíz}feed/", fechas.Max(), new string[0], elementos));
                    break;
                case "canales" when canal != null && partes.Length == 2:
                    // The enclosure length is always 0, where RSS 2.0 expects the enclosed file's
                    // size in bytes. The picture address in comments ends in .png, and /medios
                    // below finds no item with that id, so it gets the default 404 and no picture
                    // is ever served.
                    var recursos = canal.Elementos.Select(e => new XElement("item", new XElement("title", e.Título), new XElement("description", e.Descripción),
                        new XElement("link", $"{raíz}medios/{canal.Id}/{e.Id}"), new XElement("guid", $"{canal.Id}-{e.Id}"), new XElement("author", e.Autor),
                        new XElement("pubDate", Rfc822(e.Fecha)), new XElement("category", e.Categoría), new XElement("comments", $"{raíz}medios/{canal.Id}/{e.Id}.png"),
                        new XElement("enclosure", new XAttribute("url", $"{raíz}medios/{canal.Id}/{e.Id}"), new XAttribute("type", "text/html"), new XAttribute("length", 0))));
                    Escribir(contexto, 200, "application/rss+xml", Rss(raíz, canal.Título, canal.Descripción, $"{raíz}canales/{canal.Id}/", canal.Elementos.Max(e => e.Fecha),
                        canal.Elementos.Select(e => e.Categoría).Distinct(), recursos));
                    break;
                case "medios" when canal != null && partes.Length == 3 && canal.Elementos.FirstOrDefault(e => e.Id == partes[2]) is Elemento elemento:
                    Escribir(contexto, 200, "text/html", new XElement("html", new XElement("head", new XElement("title", elemento.Título)),
                        new XElement("body", new XElement("h1", elemento.Título), new XElement("p", elemento.Descripción))).ToString());
                    break;
                default:
                    Escribir(contexto, 404, "text/plain", contexto.Request.Url.AbsolutePath);
                    break;
            }
        }

        /// <summary>Documento RSS 2.0 de un canal con sus elementos.</summary>
        private static string Rss(string raíz, string título, string descripción, string enlace, DateTime últimaFecha, IEnumerable<string> categorías, IEnumerable<XElement> elementos)
        {
            // The channel image at medios/logo.png has no route either (no channel is named
            // logo.png), so it too is answered with 404.
            var canal = new XElement("channel", new XElement("title", título), new XElement("link", enlace), new XElement("description", descripción),
                new XElement("language", "es-ES"), new XElement("copyright", $"© {últimaFecha.Year} {título}"), new XElement("lastBuildDate", Rfc822(últimaFecha)),
                categorías.Select(c => new XElement("category", c)),
                new XElement("image", new XElement("url", $"{raíz}medios/logo.png"), new XElement("title", título), new XElement("link", enlace)),
                elementos);
            return new XElement("rss", new XAttribute("version", "2.0"), canal).ToString();
        }

        private static string Rfc822(DateTime fecha) => fecha.ToString("r", CultureInfo.InvariantCulture);
    }
}
