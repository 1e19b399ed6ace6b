/*
 * Maps the three certification types to display texts and exposes them through a getter-only
 * property that returns the shared table.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeCertificación
    {
        /// <summary>
        /// Contains Anticipada, Final and Ordinaria, and each text is read from the resources once,
        /// when the class is first initialized.
        /// </summary>
        private readonly static ConcurrentDictionary<TipoDeCertificación, string> tipos = new ConcurrentDictionary<TipoDeCertificación, string>
        {
            [TipoDeCertificación.Anticipada] = Resources.MAMBAlibrary_Constantes_TiposDeCertificación_Anticipada,
            [TipoDeCertificación.Final] = Resources.MAMBAlibrary_Constantes_TiposDeCertificación_Final,
            [TipoDeCertificación.Ordinaria] = Resources.MAMBAlibrary_Constantes_TiposDeCertificación_Ordinaria
        };

        public static ConcurrentDictionary<TipoDeCertificación, string> Tipos { get => tipos; }
    }
}
