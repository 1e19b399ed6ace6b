/*
 * Pairs each of the three TipoDeFilial members with a display text from the resources and exposes
 * the table through a getter-only property.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeFiliales
    {
        /// <summary>
        /// A member missing from this table is not found, so its text cannot be read through the
        /// indexer.
        /// </summary>
        private readonly static ConcurrentDictionary<TipoDeFilial, string> tipos = new ConcurrentDictionary<TipoDeFilial, string>
        {
            [TipoDeFilial.C] = Resources.MAMBAlibrary_Constantes_Filiales_Central,
            [TipoDeFilial.D] = Resources.MAMBAlibrary_Constantes_Filiales_Delegación,
            [TipoDeFilial.R] = Resources.MAMBAlibrary_Constantes_Filiales_Representante
        };

        public static ConcurrentDictionary<TipoDeFilial, string> Tipos { get => tipos; }
    }
}
