/*
 * Holds a copy of a BCF component's identification, selection and visibility state for JSON
 * storage and property-grid display. The converting constructor copies four values from a
 * BCFComponent. The private setters leave them fixed afterward, except during deserialization.
 */
namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    using BrivaTo.MAMBA.Bcf.Clases.Modelos.NodosXml;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
    using System.ComponentModel;
    using Newtonsoft.Json;

    [NombreAMostrar("MAMBAlibrary_Atributos_Componente_NombreDeClaseTexto")]
    public class Componente
    {
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Guid")]
        [Browsable(true)]
        [NombreAMostrar("MAMBAbcf_Atributos_Componente_GuidTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Componente_GuidDescripción")]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Componente_IdentificaciónCategoría")]
        public string Guid { get; private set; }

        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Id")]
        [Browsable(true)]
        [NombreAMostrar("MAMBAbcf_Atributos_Componente_IdTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Componente_IdDescripción")]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Componente_IdentificaciónCategoría")]
        public string Id{ get; private set; }

        [JsonProperty("Seleccionado")]
        public bool Seleccionado { get; private set; }

        [JsonProperty("Visible")]
        public bool Visible{ get; private set; }

        /// <summary>
        /// Json.NET builds the object through this constructor and then fills the private-setter
        /// properties, because each one carries JsonProperty.
        /// </summary>
        [JsonConstructor]
        public Componente()
        { }

        /// <summary>
        /// A null argument throws NullReferenceException on the first copy, since nothing checks
        /// it.
        /// </summary>
        public Componente(BCFComponent componente):
            this()
        {
            this.Guid = componente.IfcGuid;
            this.Id = componente.AuthoringToolId;
            this.Seleccionado = componente.Selected;
            this.Visible = componente.Visible;
        }
    }
}
