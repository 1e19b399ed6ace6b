namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Parámetros fijos del sistema de valores dinámicos de las descomposiciones.
    /// </summary>
    public static class ParámetrosDelSistema
    {
        /// <summary>
        /// Código de la información técnica de residuo no retirable, que no tiene valor dinámico en las líneas.
        /// </summary>
        public const string CódigoITResidualNoRetirable = "ResidualNoRetirable";

        /// <summary>
        /// Código de la información técnica de residuo retirable, que no tiene valor dinámico en las líneas.
        /// </summary>
        public const string CódigoITResidualRetirable = "ResidualRetirable";

        /// <summary>
        /// Sufijo de la clave que guarda el valor original junto a cada valor dinámico.
        /// </summary>
        public const string SufijoClaveValorOriginalParaValoresDinámicos = "_Original";

        /// <summary>
        /// Nombre de la propiedad del modelo de precio de producción.
        /// </summary>
        public const string NombreDePropiedadModeloPrecioProducción = "PrecioProducción";
    }
}
