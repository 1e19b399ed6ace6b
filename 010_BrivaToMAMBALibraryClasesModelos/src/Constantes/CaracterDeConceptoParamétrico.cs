namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Caracteres de los códigos de conceptos paramétricos: el código del concepto paramétrico
    /// son sus seis primeros caracteres seguidos de un asterisco.
    /// </summary>
    public static class CaracterDeConceptoParamétrico
    {
        /// <summary>
        /// Carácter que cierra el código de un concepto paramétrico.
        /// </summary>
        public const char Asterisco = '*';
    }
}
