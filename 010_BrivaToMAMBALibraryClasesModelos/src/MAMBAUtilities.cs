namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Textos de utilidades que lee la biblioteca y que ninguna pieza declara.
    /// </summary>
    internal static class MAMBAUtilities
    {
        /// <summary>
        /// Representación textual de un alimentador: {0} es su título y {1} el número de recursos.
        /// </summary>
        internal const string BPLalimentador = "{0} ({1} recursos)";
    }
}
