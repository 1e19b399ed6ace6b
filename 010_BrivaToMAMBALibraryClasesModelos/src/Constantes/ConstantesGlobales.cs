namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Códigos y unidades de las informaciones técnicas que los datos generales añaden por defecto.
    /// </summary>
    public static class ConstantesGlobales
    {
        /// <summary>
        /// Código de la información técnica de vigencia en años.
        /// </summary>
        public static string IT_VigenciaEnAñosPorDefecto = nameof(IT_VigenciaEnAñosPorDefecto);

        /// <summary>
        /// Código de la información técnica de códigos LER.
        /// </summary>
        public static string IT_CódigosLERPorDefecto = nameof(IT_CódigosLERPorDefecto);

        /// <summary>
        /// Unidad de años.
        /// </summary>
        public const string UnidadIT_A = "a";

        /// <summary>
        /// Unidad de unidades.
        /// </summary>
        public const string UnidadIT_Ud = "ud";
    }
}
