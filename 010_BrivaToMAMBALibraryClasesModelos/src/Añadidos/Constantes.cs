namespace BrivaTo.MAMBA.Library
{
    /// <summary>
    /// Marcas de capítulo de los registros FIEBDC-3.
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Marca de capítulo.
        /// </summary>
        public const string CapítuloMarkDecomp = "#";

        /// <summary>
        /// Marca del capítulo raíz (supercapítulo).
        /// </summary>
        public const string SuperCapítuloMarkDecomp = "##";

        /// <summary>
        /// Marca del balance del presupuesto, que va con el capítulo raíz.
        /// </summary>
        public const string BalanceMark = "##";
    }
}
