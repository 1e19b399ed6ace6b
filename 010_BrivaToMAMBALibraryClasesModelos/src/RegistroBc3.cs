namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Reglas de forma de los registros del formato FIEBDC-3 (BC3).
    /// </summary>
    public static class RegistroBc3
    {
        /// <summary>
        /// Carácter con el que comienza cada registro BC3, delante de su letra de tipo.
        /// </summary>
        public const string InicioDeDatosGenerales = "~";

        /// <summary>
        /// Indica si el texto es un registro BC3: empieza (tras la tilde opcional) por la letra de
        /// tipo en mayúscula, o por '%', y tiene al menos un separador de campos.
        /// </summary>
        /// <param name="registro">Texto del registro.</param>
        public static bool EsRegistroBc3Válido(string registro)
        {
            if (string.IsNullOrEmpty(registro))
            {
                return false;
            }
            string sinInicio = registro.StartsWith(InicioDeDatosGenerales) ? registro.Substring(InicioDeDatosGenerales.Length) : registro;
            return sinInicio.Length > 1 && (char.IsUpper(sinInicio[0]) || sinInicio[0] == '%') && sinInicio.Contains('|');
        }
    }
}
