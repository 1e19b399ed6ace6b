namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Documento
    {
        /// <summary>
        /// Carácter que separa las partes de la definición de una unidad de información técnica ("kg/UD": kilogramos por unidad).
        /// </summary>
        public const char DefinitionSeparatorCharacter = '/';
    }
}
