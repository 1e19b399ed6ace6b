namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        /// <summary>
        /// Unidad del concepto escrita como los códigos del catálogo de unidades (m² → m2, m³ → m3).
        /// </summary>
        public string UnidadSimplificada => Unidad?.Trim().Replace("²", "2").Replace("³", "3");
    }
}
