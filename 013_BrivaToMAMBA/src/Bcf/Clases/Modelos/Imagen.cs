/*
 * Stores a named image for JSON, with the constructor encoding the raw bytes as Base64 text.
 */
namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
    using Newtonsoft.Json;
    using System;

    public class Imagen
    {
        [JsonProperty("Nombre")]
        public string Nombre { get; set; }

        [JsonProperty("Base64")]
        public string Base64 { get; private set; }

        [JsonConstructor]
        public Imagen()
        { }

        public Imagen(string nombre, Byte[] matrizBinaria):
            this()
        {
            this.Nombre = nombre;
            // An empty array yields an empty string, and a null array throws
            // ArgumentNullException.
            this.Base64 = Convert.ToBase64String(matrizBinaria);
        }
    }
}
