/*
 * Maps each attached-document type to a display text in one shared table, which is read through a
 * getter-only property. The texts come from the resources class and are read once, when the class
 * is first initialized, so later changes to what those resource properties return do not reach the
 * table.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeDocumentosAdjuntos
    {
        /// <summary>
        /// The table holds 14 entries, starting with Otros and ending with Imagen. Enumeration
        /// order on a ConcurrentDictionary is not guaranteed to follow the order written here, so
        /// code that fills a list from it should not rely on Otros coming first. An
        /// attached-document type missing from the list is not found.
        /// </summary>
        private readonly static ConcurrentDictionary<TipoDeDocumentoAdjunto, string> tipos = new ConcurrentDictionary<TipoDeDocumentoAdjunto, string>
        {
            [TipoDeDocumentoAdjunto.Otros] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Otros,
            [TipoDeDocumentoAdjunto.CaracterísticasTécnicas] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CaracterísticasTécnicas,
            [TipoDeDocumentoAdjunto.Manual] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Manual,
            [TipoDeDocumentoAdjunto.Certificados] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Certificados,
            [TipoDeDocumentoAdjunto.Normativa] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Normativa,
            [TipoDeDocumentoAdjunto.Tarifa] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Tarifa,
            [TipoDeDocumentoAdjunto.CondicionesDeVenta] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CondicionesDeVenta,
            [TipoDeDocumentoAdjunto.CartaDeColores] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CartaDeColores,
            [TipoDeDocumentoAdjunto.ÁmbitoDeAplicación] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_ÁmbitoDeAplicación,
            [TipoDeDocumentoAdjunto.Cálculo] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Cálculo,
            [TipoDeDocumentoAdjunto.DatosGenerales] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_DatosGenerales,
            [TipoDeDocumentoAdjunto.CertificadoDeEmpresa] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_CertificadoDeEmpresa,
            [TipoDeDocumentoAdjunto.ObrasRealizadas] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_ObrasRealizadas,
            [TipoDeDocumentoAdjunto.Imagen] = Resources.MAMBAlibrary_Constantes_TiposDeDocumentosAdjuntos_Imagen
        };

        /// <summary>
        /// Returns the stored instance, not a copy.
        /// </summary>
        public static ConcurrentDictionary<TipoDeDocumentoAdjunto, string> Tipos { get => tipos; }
    }
}
