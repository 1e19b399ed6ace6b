/*
 * Keeps two tables of measurement line types with their display texts. Tipos holds every type, and
 * TiposSeleccionables holds only the two types a user picks directly. Both tables are filled once,
 * when the class is initialized.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeMedición
    {
        /// <summary>
        /// Four entries, two of them subtotal kinds.
        /// </summary>
        private readonly static ConcurrentDictionary<TipoDeMedición, string> tipos = new ConcurrentDictionary<TipoDeMedición, string>
        {
            [TipoDeMedición.LíneaNormal] = Resources.MAMBAlibrary_Constantes_TiposDeMedición_LíneaNormal,
            [TipoDeMedición.SubtotalParcial] = Resources.MAMBAlibrary_Constantes_TiposDeMedición_SubtotalParcial,
            [TipoDeMedición.SubtotalAcumulado] = Resources.MAMBAlibrary_Constantes_TiposDeMedición_SubtotalAcumulado,
            [TipoDeMedición.Expresión] = Resources.MAMBAlibrary_Constantes_TiposDeMedición_Expresión
        };

        /// <summary>
        /// The subtotal kinds are left out, so a list built from this table offers only LíneaNormal
        /// and Expresión. The texts reuse the same resource entries as Tipos.
        /// </summary>
        private readonly static ConcurrentDictionary<TipoDeMedición, string> tiposSeleccionables = new ConcurrentDictionary<TipoDeMedición, string>
        {
            [TipoDeMedición.LíneaNormal] = Resources.MAMBAlibrary_Constantes_TiposDeMedición_LíneaNormal,
            [TipoDeMedición.Expresión] = Resources.MAMBAlibrary_Constantes_TiposDeMedición_Expresión
        };

        public static ConcurrentDictionary<TipoDeMedición, string> Tipos { get => tipos; }
        /// <summary>
        /// Both properties return their stored dictionaries, so changes made through them are
        /// shared by every caller.
        /// </summary>
        public static ConcurrentDictionary<TipoDeMedición, string> TiposSeleccionables { get => tiposSeleccionables; }
    }
}
