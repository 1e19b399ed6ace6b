namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Descomposición
    {
        /// <summary>
        /// Sección del concepto padre en que está la línea; las líneas de una misma sección van seguidas.
        /// </summary>
        internal string Sección { get; set; }
    }
}
