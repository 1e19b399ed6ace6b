/*
 * Maps the three EstadoDeVigencia states to display texts from the resource class, building the
 * table once in the static constructor and sharing it through Estados.
 */
using System.Collections.Concurrent;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class Vigencia
    {
        private static readonly ConcurrentDictionary<EstadoDeVigencia, string> s_estado;

        public static ConcurrentDictionary<EstadoDeVigencia, string> Estados => s_estado;

        static Vigencia()
        {
            // The resource texts are read a single time, during type initialization, so the stored
            // strings keep whatever values they had then.
            s_estado = new ConcurrentDictionary<EstadoDeVigencia, string>
            {
                [EstadoDeVigencia.Vigente] = Resources.MAMBAlibrary_Constantes_Vigencia_Vigente,
                [EstadoDeVigencia.Descatalogado] = Resources.MAMBAlibrary_Constantes_Vigencia_Descatalogado,
                [EstadoDeVigencia.Desconocido] = Resources.MAMBAlibrary_Constantes_Vigencia_Desconocido,
            };
        }
    }
}
