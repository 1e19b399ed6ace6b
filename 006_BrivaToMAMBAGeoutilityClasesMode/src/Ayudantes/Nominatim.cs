/*
 * Sends HTTP requests to a geocoding server and parses the JSON replies: a keyword search yields a
 * list of Ubicación objects, and a reverse lookup by coordinates yields the parsed JSON unchanged.
 * Both methods append their path directly to DirecciónBase, so it must end with a slash. Each runs
 * its blocking request inside Task.Run.
 */
namespace BrivaTo.MAMBA.Geoutility.Clases.Modelos.Ayudantes
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Threading.Tasks;
    using Newtonsoft.Json;

    public static class Nominatim
    {
        /// <summary>
        /// Dirección base del servicio de geocodificación; se puede apuntar a otro servidor (por ejemplo http://127.0.0.1:8181/).
        /// </summary>
        public static string DirecciónBase { get; set; } = "https://nominatim.openstreetmap.org/";

        public static async Task<IList<Ubicación>> ConsultarDirecciones(string palabrasClave)
        {
            var direcciones = new List<Ubicación>();
            // The list is filled inside the task and returned only after the await, so callers
            // never see it partly filled.
            await Task.Run(() =>
            {
                // The limit=5 parameter asks the server for at most five results.
                var request = (HttpWebRequest)WebRequest.Create(DirecciónBase + "search?limit=5&format=json&q=" + palabrasClave);
                // If the executing assembly has no AssemblyProductAttribute, First throws
                // InvalidOperationException.
                request.UserAgent = (Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false).First() as AssemblyProductAttribute).Product;
                request.KeepAlive = false;

                dynamic json;
                using (Stream stream = request.GetResponse().GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    json = JsonConvert.DeserializeObject<dynamic>(reader.ReadToEnd());
                }

                // The reply is expected to be a JSON array; each element is turned back into text
                // and deserialized into a Ubicación.
                foreach (dynamic lugar in json)
                {
                    Ubicación ubi = JsonConvert.DeserializeObject<Ubicación>(lugar.ToString());
                    direcciones.Add(ubi);
                }
            });

            return direcciones;
        }

        public static Task<dynamic> GeocodificaciónInversa(Ubicación posición)
        {
            return Task.Run(() =>
            {
                // InvariantCulture keeps a decimal point in the coordinates, e.g. 40.4168 rather
                // than 40,4168 under a Spanish culture.
                var request = (HttpWebRequest)WebRequest.Create($"{DirecciónBase}reverse?format=json&lat={posición.Latitud.ToString(CultureInfo.InvariantCulture)}&lon={posición.Longitud.ToString(CultureInfo.InvariantCulture)}&zoom=18&addressdetails=1");
                request.UserAgent = (Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false).First() as AssemblyProductAttribute).Product;
                request.KeepAlive = true;

                dynamic json;
                using (Stream stream = request.GetResponse().GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    json = JsonConvert.DeserializeObject<dynamic>(reader.ReadToEnd());
                }

                // The result is the dynamic object from Json.NET, so callers read the address
                // fields by name.
                return json;
            });
        }
    }
}
