/*
 * Maps each price adjustment type to its display text, and exposes the table through a getter-only
 * property that returns the same shared dictionary to every caller.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeAjusteDePrecios
    {
        /// <summary>
        /// Five entries, one per listed adjustment type, with texts read from the resources once,
        /// when the class is first initialized.
        /// </summary>
        private readonly static ConcurrentDictionary<TipoDeAjusteDePrecios, string> tipos = new ConcurrentDictionary<TipoDeAjusteDePrecios, string>
        {
            [TipoDeAjusteDePrecios.SobrePrecio] = Resources.MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobrePrecio,
            [TipoDeAjusteDePrecios.SobrePrecioDuplicado] = Resources.MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobrePrecioDuplicado,
            [TipoDeAjusteDePrecios.SobreFactor] = Resources.MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobreFactor,
            [TipoDeAjusteDePrecios.SobreRendimiento] = Resources.MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_SobreRendimiento,
            [TipoDeAjusteDePrecios.ConvertirAPartidaAlzada] = Resources.MAMBAlibrary_Constantes_TiposDeAjusteDePrecios_ConvertirAPartidaAlzada
        };

        /// <summary>
        /// Returns the stored dictionary itself, so an entry added or replaced through it is seen
        /// by every other caller.
        /// </summary>
        public static ConcurrentDictionary<TipoDeAjusteDePrecios, string> Tipos { get => tipos; }
    }
}
