namespace BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación
{
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using Newtonsoft.Json;

    /// <summary>
    /// Puesto donde la aplicación de escritorio está en uso.
    /// </summary>
    public class PuestoDeLicencia
        : NotificaciónAVistas
    {
        /// <summary>
        /// Identificador de la PC del puesto.
        /// </summary>
        [JsonProperty("identificadorPC")]
        private readonly string IdentificadorDe;

        /// <summary>
        /// Identificador del puesto.
        /// </summary>
        [JsonProperty("id")]
        private readonly string Id;

        /// <summary>
        /// Nombre del puesto.
        /// </summary>
        [JsonProperty("nombreDePuesto")]
        private string NombreDe;

        /// <summary>
        /// Identificador de la PC del puesto.
        /// </summary>
        [JsonIgnore]
        public string IdentificadorPc => this.IdentificadorDe;

        /// <summary>
        /// Identificador del puesto.
        /// </summary>
        [JsonIgnore]
        public string IdentificadorDePuesto => this.Id;

        /// <summary>
        /// Nombre del puesto.
        /// </summary>
        [JsonIgnore]
        public string NombreDePuesto
        {
            // The backing fields carry the JSON names, so Newtonsoft.Json fills them directly
            // through their attributes; these public properties are ignored during serialization.
            get => this.NombreDe;
            set
            {
                // The assignment is skipped when the value is equal. No change notification is
                // raised here, even though the class derives from NotificaciónAVistas.
                if (this.NombreDe != value)
                {
                    this.NombreDe = value;
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [JsonConstructor]
        public PuestoDeLicencia()
        {}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="identificador">
        /// Identificador.
        /// </param>
        /// <param name="nombreDelPuesto">
        /// Nombre del puesto.
        /// </param>
        public PuestoDeLicencia(string identificador, string nombreDelPuesto)
        {
            // Id is left null for a post created locally. It has a value only when the object is
            // deserialized from JSON that contains "id".
            this.IdentificadorDe = identificador;
            this.NombreDe = nombreDelPuesto;
            this.Id = null;
        }
    }
}
