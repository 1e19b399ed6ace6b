namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Códigos con los que se buscan las informaciones técnicas entre las de los datos generales del documento.
    /// </summary>
    public static class CódigosDocumentales
    {
        /// <summary>
        /// Códigos de información técnica. Masa, Volumen, Emisiones y CosteEnergético son los que
        /// añaden AñadirMasa, AñadirVolumen, AñadirEmisiones y AñadirCosteEnergético de los datos generales.
        /// </summary>
        public static class InformaciónTécnica
        {
            public const string Masa = "MSS";
            public const string Volumen = "VOL";
            public const string Emisiones = "EMIS";
            public const string CosteEnergético = "COST ENE";
            public const string Rendimiento = "RENDIMIENTO";
            public const string VolumenOPerimetro = "VOLUMEN O PERÍMETRO";
            public const string Gramaje = "GRAMAJE";
            public const string Sección = "SECCIÓN";
        }
    }
}
