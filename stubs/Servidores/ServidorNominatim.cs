// Stand-in: the Nominatim geocoding service (search and reverse) that
// BrivaTo.MAMBA.Geoutility.Clases.Modelos.Ayudantes.Nominatim calls. It answers from the small list of
// places below, in the JSON shape of Nominatim's format=json: search returns an array (empty when
// nothing matches), reverse returns the nearest place with its address, or {"error":...} when none
// is near. Point Nominatim.DirecciónBase at its address (default http://127.0.0.1:8181/).
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;

namespace Servidores
{
    public class ServidorNominatim : ServidorLocal
    {
        public const int PuertoPorDefecto = 8181;

        /// <summary>Distancia máxima, en metros, a la que la búsqueda inversa da un lugar por encontrado.</summary>
        private const double RadioInverso = 250;

        private sealed record Lugar(long Id, double Lat, double Lon, string Calle, string Número, string Barrio, string Distrito,
                                    string CódigoPostal, string Ciudad, string Provincia, string Comunidad, string País)
        {
            public string Nombre => string.Join(", ", new[] { Número, Calle, Barrio, Distrito, Ciudad, Provincia, Comunidad, CódigoPostal, País }.Where(p => !string.IsNullOrEmpty(p)));
        }

        private static readonly Lugar[] Lugares =
        {
            new Lugar(1, 40.4168, -3.7038, "Puerta del Sol", "1", "Sol", "Centro", "28013", "Madrid", "Área metropolitana de Madrid y Corredor del Henares", "Comunidad de Madrid", "España"),
            new Lugar(2, 41.4036, 2.1744, "Carrer de Mallorca", "401", "la Sagrada Família", "Eixample", "08013", "Barcelona", "Barcelonès", "Cataluña", "España"),
            new Lugar(3, 37.9838, -1.1323, "Plaza Cardenal Belluga", "1", "Catedral", null, "30001", "Murcia", "Área metropolitana de Murcia", "Región de Murcia", "España"),
            new Lugar(4, 37.3891, -5.9845, "Avenida de la Constitución", "20", "Santa Cruz", "Casco Antiguo", "41004", "Sevilla", "Sevilla", "Andalucía", "España"),
            new Lugar(5, 39.4699, -0.3763, "Plaça de l'Ajuntament", "1", "Sant Francesc", "Ciutat Vella", "46002", "València", "Valencia", "Comunidad Valenciana", "España"),
        };

        public ServidorNominatim(int puerto = PuertoPorDefecto) : base(puerto) { }

        protected override void Responder(HttpListenerContext contexto)
        {
            var consulta = contexto.Request.QueryString;
            switch (contexto.Request.Url.AbsolutePath.TrimEnd('/'))
            {
                case "/search":
                    var palabras = Normalizar(consulta["q"] ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    int límite = int.TryParse(consulta["limit"], out var l) ? l : 10;
                    // A place matches only when every word of q, lowercased and stripped of
                    // accents, is a substring of its own display name. Nominatim itself searches
                    // its whole index and ranks the results. Every hit here also carries the fixed
                    // class "place" and type "house", whatever the place is.
                    var encontrados = Lugares.Where(lugar => palabras.Length > 0 && palabras.All(Normalizar(lugar.Nombre).Contains)).Take(límite)
                        .Select(lugar => new { place_id = lugar.Id, lat = Texto(lugar.Lat), lon = Texto(lugar.Lon), display_name = lugar.Nombre, @class = "place", type = "house" });
                    Escribir(contexto, 200, "application/json", JsonSerializer.Serialize(encontrados));
                    break;
                case "/reverse":
                    double lat = double.Parse(consulta["lat"], CultureInfo.InvariantCulture), lon = double.Parse(consulta["lon"], CultureInfo.InvariantCulture);
                    var cercano = Lugares.OrderBy(lugar => Distancia(lat, lon, lugar)).First();
                    // Beyond 250 m from all five listed places, this gives Nominatim's "Unable to
                    // geocode" error. The real service returns the nearest object it knows, so it
                    // gives that error far more rarely.
                    if (Distancia(lat, lon, cercano) > RadioInverso)
                    {
                        Escribir(contexto, 200, "application/json", JsonSerializer.Serialize(new { error = "Unable to geocode" }));
                        break;
                    }
                    var dirección = new[] { ("house_number", cercano.Número), ("road", cercano.Calle), ("suburb", cercano.Barrio), ("city_district", cercano.Distrito), ("city", cercano.Ciudad),
                                            ("county", cercano.Provincia), ("state", cercano.Comunidad), ("postcode", cercano.CódigoPostal), ("country", cercano.País) }
                        .Where(par => par.Item2 != null).ToDictionary(par => par.Item1, par => par.Item2);
                    dirección["country_code"] = "es";
                    Escribir(contexto, 200, "application/json", JsonSerializer.Serialize(new { place_id = cercano.Id, lat = Texto(cercano.Lat), lon = Texto(cercano.Lon), display_name = cercano.Nombre, address = dirección }));
                    break;
                default:
                    Escribir(contexto, 404, "text/plain", "Not found");
                    break;
            }
        }

        private static string Texto(double valor) => valor.ToString(CultureInfo.InvariantCulture);

        /// <summary>Minúsculas y sin tildes, para comparar palabras como lo hace el buscador.</summary>
        private static string Normalizar(string texto)
        {
            var sinTildes = new StringBuilder();
            foreach (char c in texto.ToLowerInvariant().Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sinTildes.Append(c);
            return sinTildes.ToString();
        }

        /// <summary>Distancia de círculo máximo en metros (haversine, radio medio de la Tierra).</summary>
        private static double Distancia(double lat, double lon, Lugar lugar)
        {
            double rad(double g) => g * Math.PI / 180;
            double dLat = rad(lugar.Lat - lat), dLon = rad(lugar.Lon - lon);
            double h = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(rad(lat)) * Math.Cos(rad(lugar.Lat)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * 6371008.8 * Math.Asin(Math.Sqrt(h));
        }
    }
}
