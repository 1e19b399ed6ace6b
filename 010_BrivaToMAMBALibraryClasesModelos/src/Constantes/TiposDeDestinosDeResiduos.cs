/*
 * Maps the six waste destination types to display texts and exposes the table through a
 * getter-only property. Every caller receives the same dictionary instance, so a change made
 * through one reference is seen through all of them.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeDestinosDeResiduos
    {
        /// <summary>
        /// Entries cover Obra, two recycling plant kinds, two authorized handler kinds and
        /// Vertedero. The trailing comma after the last entry is allowed in C# initializers and
        /// adds nothing.
        /// </summary>
        private readonly static ConcurrentDictionary<TipoDeDestinoDeResiduo, string> tipos = new ConcurrentDictionary<TipoDeDestinoDeResiduo, string>
        {
            [TipoDeDestinoDeResiduo.Obra] = Resources.MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_Obra,
            [TipoDeDestinoDeResiduo.PlantaDeReciclajeRcd] = Resources.MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_PlantaDeReciclajeRcd,
            [TipoDeDestinoDeResiduo.PlantaDeReciclajeRsu] = Resources.MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_PlantaDeReciclajeRsu,
            [TipoDeDestinoDeResiduo.GestorAutorizadoRcdNoPeligrosos] = Resources.MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_GestorAutorizadoRcdNoPeligrosos,
            [TipoDeDestinoDeResiduo.GestorAutorizadoRcdPeligrosos] = Resources.MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_GestorAutorizadoRcdPeligrosos,
            [TipoDeDestinoDeResiduo.Vertedero] = Resources.MAMBAlibrary_Constantes_TiposDeDestinosDeResiduos_Vertedero,
        };
        /// <summary>
        /// No setter is defined, but the returned dictionary can still be modified.
        /// </summary>
        public static ConcurrentDictionary<TipoDeDestinoDeResiduo, string> Tipos { get => tipos; }
    }
}
