namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Tipos de información técnica que el documento busca entre las de sus datos generales.
    /// </summary>
    public enum TipoDeInformaciónTécnica
    {
        /// <summary>Información técnica sin un tipo que el documento busque.</summary>
        General,
        /// <summary>Yacimiento de los residuos (tasa 27).</summary>
        Yacimiento,
        /// <summary>Yacimiento falso de los residuos (tasa 27 bis).</summary>
        YacimientoFalso,
        /// <summary>Geolocalizaciones de los conceptos.</summary>
        GeoLocalizaciones
    }
}
