namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static partial class Constantes
    {
        /// <summary>
        /// Marca FIEBDC-3 de capítulo.
        /// </summary>
        public const string CapítuloMarkDecomp = "#";

        /// <summary>
        /// Marca FIEBDC-3 del capítulo raíz (supercapítulo).
        /// </summary>
        public const string SuperCapítuloMarkDecomp = "##";

        /// <summary>
        /// Marca del balance del presupuesto, que va con el capítulo raíz.
        /// </summary>
        public const string BalanceMark = "##";
    }
}
