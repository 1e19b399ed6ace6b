namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Magnitudes que se combinan en una línea de medición.
    /// </summary>
    public enum Magnitudes
    {
        /// <summary>
        /// Sólo las unidades.
        /// </summary>
        Unidades
    }
}
