namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class ConceptoVinculado
    {
        /// <summary>
        /// Concepto del documento que contiene las mediciones de este concepto vinculado (el de su código); null si el documento no lo tiene.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Concepto Contenedor => Documento.Conceptos.IntentarObtenerConcepto(Código, out Concepto concepto) ? concepto : null;
    }
}
