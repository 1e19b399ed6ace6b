namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Marcas de las sentencias paramétricas de comentario.
    /// </summary>
    public static class ConstantesParámetros
    {
        /// <summary>
        /// Marca con la que empieza la sentencia de comentario sobre la selección de parámetros.
        /// </summary>
        public const string COMENTARIOSOBRELASELECCIÓNDEPARÁMETROS = "#";

        /// <summary>
        /// Expresión regular que extrae el texto entre comillas de la sentencia de comentario.
        /// </summary>
        public const string FORMATOEXPRESIÓNREGULAR_COMENTARIOSOBRELASELECCIÓNDEPARÁMETROS = "(?<=\")[^\"]*(?=\")";
    }
}
