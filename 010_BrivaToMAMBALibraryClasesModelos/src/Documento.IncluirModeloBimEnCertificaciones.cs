namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Documento
    {
        /// <summary>
        /// Determina si los elementos certificados se identifican también por el nombre de su modelo BIM ("nombre__código").
        /// </summary>
        public bool IncluirModeloBimEnCertificaciones { get; set; }
    }
}
