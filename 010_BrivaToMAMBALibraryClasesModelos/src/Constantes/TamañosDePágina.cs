/*
 * Holds three fixed page sizes and two lookup tables that pair those sizes, and the OpenXml page
 * orientations, with display texts read from the resources class.
 */
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml.Wordprocessing;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TamañosDePágina
    {
        /// <summary>
        /// Each size is built from two unsigned values, and the sizes chain: A4's second value,
        /// 16839, is A3's first, and A4's first value, 11907, is A5's second.
        /// </summary>
        public static TamañoDePagina A3 = new TamañoDePagina(16839U, 23814U);
        public static TamañoDePagina A4 = new TamañoDePagina(11907U, 16839U);
        public static TamañoDePagina A5 = new TamañoDePagina(8420U, 11907U);

        /// <summary>
        /// Static initializers run in textual order, so A3, A4 and A5 must stay declared above this
        /// table or it would read them before they are assigned.
        /// </summary>
        public readonly static ConcurrentDictionary<TamañoDePagina, string> Tamaños = new ConcurrentDictionary<TamañoDePagina, string>
        {
            [A3] = Resources.MAMBAlibrary_Constantes_TamañosDePágina_A3,
            [A4] = Resources.MAMBAlibrary_Constantes_TamañosDePágina_A4,
            [A5] = Resources.MAMBAlibrary_Constantes_TamañosDePágina_A5
        };

        /// <summary>
        /// Only Portrait and Landscape have texts, so looking up any other orientation value finds
        /// nothing.
        /// </summary>
        public static ConcurrentDictionary<PageOrientationValues, string> Orientaciones = new ConcurrentDictionary<PageOrientationValues, string>
        {
            [PageOrientationValues.Portrait] = Resources.MAMBAlibrary_Constantes_TamañosDePágina_Vertical,
            [PageOrientationValues.Landscape] = Resources.MAMBAlibrary_Constantes_TamañosDePágina_Horizontal
        };
    }
}
