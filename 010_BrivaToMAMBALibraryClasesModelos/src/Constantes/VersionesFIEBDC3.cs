/*
 * Holds a lookup from eight Versión values to their literal FIEBDC-3 code strings, filled once by
 * the static constructor and shared through the Versiones property.
 */
using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class VersionesFIEBDC3
    {
        private static readonly ConcurrentDictionary<Versión, string> s_versiones;

        /// <summary>Versions with their literal code.</summary>
        public static ConcurrentDictionary<Versión, string> Versiones => s_versiones;

        /// <summary>
        /// The runtime runs this once, before the first use of the class, so Versiones is never
        /// null when read.
        /// </summary>
        static VersionesFIEBDC3()
        {
            // The property returns this same dictionary instance, so any entry a caller adds or
            // removes changes the table for all users.
            s_versiones = new ConcurrentDictionary<Versión, string>
            {
                [Versión.FIEBDC3_95] = "EB95",
                [Versión.FIEBDC3_98] = "FIEBDC-3/98",
                [Versión.FIEBDC3_2002] = "FIEBDC-3/2002",
                [Versión.FIEBDC3_2004] = "FIEBDC-3/2004",
                [Versión.FIEBDC3_2007] = "FIEBDC-3/2007",
                [Versión.FIEBDC3_2012] = "FIEBDC-3/2012",
                [Versión.FIEBDC3_2016] = "FIEBDC-3/2016",
                [Versión.FIEBDC3_2020] = "FIEBDC-3/2020",
            };
        }
    }
}
