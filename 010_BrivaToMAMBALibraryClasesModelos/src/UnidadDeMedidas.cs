namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Identificadores de parámetro de las unidades de medida de los elementos BIM.
    /// </summary>
    public static class UnidadDeMedidas
    {
        /// <summary>
        /// Identificador del parámetro de unidad de medida por defecto del elemento.
        /// </summary>
        public const string UnidadDefecto = nameof(UnidadDefecto);
    }
}
