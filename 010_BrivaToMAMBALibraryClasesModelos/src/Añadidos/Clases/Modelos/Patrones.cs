namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Patrones de texto de los códigos de residuos.
    /// </summary>
    public static class Patrones
    {
        /// <summary>
        /// Signos y espacios en los bordes de una clave de residuo (la de un residuo con masa
        /// negativa empieza por '-'), que se quitan para obtener su código LER.
        /// </summary>
        public const string RegexLimpiarBordes = @"^[\s\-]+|\s+$";
    }
}
