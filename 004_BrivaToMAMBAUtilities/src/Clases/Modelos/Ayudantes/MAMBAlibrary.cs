/*
 * Holds the Spanish number words as internal constants, each form a separate string. Spaces are
 * part of several values, leading, trailing or both, so they must stay exactly as written.
 */
namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes
{
    /// <summary>
    /// Palabras con las que MétodosDeExtensión.APalabras compone los números en castellano...
    /// </summary>
    internal static class MAMBAlibrary
    {
        internal const string Zero = "cero";
        internal const string Unanota = "uno";
        internal const string Unanota2 = "dos";
        internal const string Unanota3 = "tres";
        internal const string Unanota4 = "cuatro";
        internal const string Unanota5 = "cinco";
        internal const string Unanota6 = "seis";
        internal const string Unanota7 = "siete";
        internal const string Unanota8 = "ocho";
        internal const string Unanota9 = "nueve";
        internal const string Unanota10 = "diez";
        internal const string Unanota11 = "once";
        internal const string Unanota12 = "doce";
        internal const string Unanota13 = "trece";
        internal const string Unanota14 = "catorce";
        internal const string Unanota15 = "quince";
        /// <summary>
        /// Prefix forms carry no trailing space, unlike "ciento " and "mil ".
        /// </summary>
        internal const string Unanota10Prefijo = "dieci";
        internal const string Unanota20 = "veinte";
        internal const string Unanota20Prefijo = "veinti";
        internal const string Unanota30 = "treinta";
        internal const string Unanota40 = "cuarenta";
        internal const string Unanota50 = "cincuenta";
        internal const string Unanota60 = "sesenta";
        internal const string Unanota70 = "setenta";
        internal const string Unanota80 = "ochenta";
        internal const string Unanota90 = "noventa";
        /// <summary>
        /// Spaces on both sides.
        /// </summary>
        internal const string UnanotaSeparadorDeDecenas = " y ";
        /// <summary>
        /// Three forms of hundred: "cien" alone, "ciento " followed by more words, and the suffix
        /// "cientos".
        /// </summary>
        internal const string Unanota100 = "cien";
        internal const string Unanota100Prefijo = "ciento ";
        internal const string Unanota100Sufijo = "cientos";
        /// <summary>
        /// Irregular hundreds are kept whole because they do not follow the "cientos" suffix
        /// pattern.
        /// </summary>
        internal const string Unanota500 = "quinientos";
        internal const string Unanota700 = "setecientos";
        internal const string Unanota900 = "novecientos";
        /// <summary>
        /// Its value is a single space.
        /// </summary>
        internal const string Unanota99 = " ";
        /// <summary>
        /// Three forms of thousand that differ only in where the space falls.
        /// </summary>
        internal const string Unanota999 = "mil";
        internal const string Unanota999Prefijo = "mil ";
        internal const string Unanota999x3 = " mil";
        /// <summary>
        /// Million and billion each have a singular form with "un", a prefix form with a trailing
        /// space and a plural suffix with a leading space.
        /// </summary>
        internal const string Unanota999x6 = "un millón";
        internal const string Unanota999x6Prefijo = "un millón ";
        internal const string Unanota99x2 = " millones";
        internal const string Trillón = "un billón";
        internal const string TrillónPrefijo = "un billón ";
        internal const string Unanota99x3 = " billones";
    }
}
