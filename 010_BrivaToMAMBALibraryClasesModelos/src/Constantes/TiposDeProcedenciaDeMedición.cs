/*
 * Maps the four measurement origins, one of them Manual, to display texts taken from the
 * resources, and exposes the table through a getter-only property.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeProcedenciaDeMedición
    {
        /// <summary>
        /// Each text is read once, when the class is first initialized. An origin value missing
        /// from this table is not found by a lookup.
        /// </summary>
        private readonly static ConcurrentDictionary<ProcedenciaDeMedición, string> tipos = new ConcurrentDictionary<ProcedenciaDeMedición, string>
        {
            [ProcedenciaDeMedición.Archicad] = Resources.MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Archicad,
            [ProcedenciaDeMedición.Ifc] = Resources.MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Ifc,
            [ProcedenciaDeMedición.Manual] = Resources.MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Manual,
            [ProcedenciaDeMedición.Revit] = Resources.MAMBAlibrary_Constantes_TiposDeProcedenciaDeMedición_Revit
        };

        /// <summary>
        /// Returns the shared dictionary itself.
        /// </summary>
        public static ConcurrentDictionary<ProcedenciaDeMedición, string> Tipos { get => tipos; }
    }
}
