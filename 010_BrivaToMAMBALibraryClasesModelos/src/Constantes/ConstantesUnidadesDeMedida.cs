using System.Collections.Concurrent;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Representa la constante que guardas varios tipos de información de documento en nuestro sistema.
    /// </summary>
    public static class InformaciónDeDocumento
    {
        #region Variables

        /// <summary>
        /// The dictionary instance is fixed, but its contents stay editable through Tipos. Any edit
        /// is seen application-wide, and ConcurrentDictionary keeps concurrent edits thread-safe.
        /// </summary>
        private static readonly ConcurrentDictionary<TipoDeInformaciónDeDocumento, string> tipos;

        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene los tipos de información de documento disponibles en nuestro sistema
        /// </summary>
        public static ConcurrentDictionary<TipoDeInformaciónDeDocumento, string> Tipos => tipos;

        #endregion

        #region Constructores

        /// <summary>
        /// Inicializa la constante <see cref="InformaciónDeDocumento"/>.
        /// </summary>
        static InformaciónDeDocumento()
        {
            // Only these four members get an entry, so looking up any other
            // TipoDeInformaciónDeDocumento value with the indexer throws KeyNotFoundException. The
            // strings are captured once in the culture active on first access.
            tipos = new ConcurrentDictionary<TipoDeInformaciónDeDocumento, string>
            {
                [TipoDeInformaciónDeDocumento.BaseDeDatos] = Resources.MAMBAlibrary_Constantes_InformaciónDeDocumento_BaseDeDatos,
                [TipoDeInformaciónDeDocumento.Presupuesto] = Resources.MAMBAlibrary_Constantes_InformaciónDeDocumento_Presupuesto,
                [TipoDeInformaciónDeDocumento.Certificación] = Resources.MAMBAlibrary_Constantes_InformaciónDeDocumento_Certificación,
                [TipoDeInformaciónDeDocumento.ActualizaciónDeBaseDeDatos] = Resources.MAMBAlibrary_Constantes_InformaciónDeDocumento_Actualización,
            };
        }

        #endregion
    }
}
