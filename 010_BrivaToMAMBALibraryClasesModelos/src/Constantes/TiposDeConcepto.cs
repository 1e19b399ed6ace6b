/*
 * Defines the concept type codes as string constants and builds two tables from them. Tipos pairs
 * every code with its display text, and TiposAjustables pairs the adjustable subset with the same
 * texts. Both tables are filled once, when the class is initialized, and both are exposed as
 * shared instances.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeConcepto
    {
        /// <summary>
        /// Codes are one-character strings, the digits 0 to 5 plus "%" and "H", and the tables
        /// below use them as keys.
        /// </summary>
        public const string SinClasificar = "0";
        public const string ManoDeObra = "1";
        public const string Maquinaria = "2";
        public const string Materiales = "3";
        public const string ComponentesAdicionalesDeResiduo = "4";
        public const string ClasificaciónDeResiduo = "5";
        public const string MediosAuxiliares = "%";
        public const string Herramientas = "H";

        /// <summary>
        /// All eight codes appear here. Lookups use the default ordinal, case-sensitive string
        /// comparer, so "h" does not match Herramientas.
        /// </summary>
        private readonly static ConcurrentDictionary<string, string> tipos = new ConcurrentDictionary<string, string>
        {
            [SinClasificar] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_SinClasificar,
            [ManoDeObra] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_ManoDeObra,
            [Maquinaria] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_Maquinaria,
            [Herramientas] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_Herramientas,
            [Materiales] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_Materiales,
            [ComponentesAdicionalesDeResiduo] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_ComponentesAdicionalesDeResiduo,
            [ClasificaciónDeResiduo] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_ClasificaciónDeResiduo,
            [MediosAuxiliares] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_MediosAuxiliares
        };

        /// <summary>
        /// Six distinct codes appear here, leaving out SinClasificar and
        /// ComponentesAdicionalesDeResiduo. Index initializers assign through the indexer, so
        /// Herramientas, listed twice, is simply set again and raises no duplicate-key error.
        /// </summary>
        private readonly static ConcurrentDictionary<string, string> tiposAjustables = new ConcurrentDictionary<string, string>
        {
            [MediosAuxiliares] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_MediosAuxiliares,
            [ManoDeObra] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_ManoDeObra,
            [Maquinaria] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_Maquinaria,
            [Herramientas] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_Herramientas,
            [Materiales] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_Materiales,
            [ClasificaciónDeResiduo] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_ClasificaciónDeResiduo,
            [Herramientas] = Resources.MAMBAlibrary_Constantes_TiposDeConcepto_Herramientas
        };

        public static ConcurrentDictionary<string, string> Tipos { get => tipos; }
        /// <summary>
        /// Texts here come from the same resource entries as in Tipos, so a code found in both
        /// tables shows the same label.
        /// </summary>
        public static ConcurrentDictionary<string, string> TiposAjustables { get => tiposAjustables; }
    }
}
