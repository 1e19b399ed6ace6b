namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Códigos de las informaciones técnicas fijas de ubicación, que se calculan recursivamente desde su creación.
    /// </summary>
    public static class ConstantesMAMBA
    {
        public const string INFORMACIÓN_TÉCNICA_MUNICIPIOS = "MUNICIPIOS";

        public const string INFORMACIÓN_TÉCNICA_POBLACIONES = "POBLACIONES";

        public const string INFORMACIÓN_TÉCNICA_POBLACIONES_ABREVIADAS = "POBLACIONES_ABREVIADAS";

        public const string INFORMACIÓN_TÉCNICA_PROVINCIAS = "PROVINCIAS";

        public const string INFORMACIÓN_TÉCNICA_PROVINCIAS_EN_TITULAR = "PROVINCIAS_EN_TITULAR";
    }
}
