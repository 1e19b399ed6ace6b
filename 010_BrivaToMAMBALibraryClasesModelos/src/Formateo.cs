namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Formatos de texto de los valores que genera el documento.
    /// </summary>
    public static class Formateo
    {
        /// <summary>
        /// Máscara de fecha y hora con la que se nombra un rótulo de identificación creado sin nombre.
        /// </summary>
        public const string FormatoMáscara = "yyyy-MM-dd HH:mm:ss";
    }
}
