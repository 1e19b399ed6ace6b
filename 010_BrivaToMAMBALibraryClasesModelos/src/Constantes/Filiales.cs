using System.Collections.Concurrent;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Representa la constante que guardas varios tipos de filiales en nuestro sistema.
    /// </summary>
    public static class Filiales
    {
        #region Variables

        /// <summary>
        /// The dictionary itself is never replaced after the static constructor runs, but because
        /// Tipos exposes it, callers can still add, change or remove entries at runtime for every
        /// user.
        /// </summary>
        private static readonly ConcurrentDictionary<TipoDeFilial, string> tipos;

        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene los tipos de filiales disponibles en nuestro sistema
        /// </summary>
        public static ConcurrentDictionary<TipoDeFilial, string> Tipos => tipos;

        #endregion

        #region Constructores

        /// <summary>
        /// Inicializa la constante <see cref="Filiales"/>.
        /// </summary>
        static Filiales()
        {
            // The names are read from Resources once, on first use of the class. They follow the
            // culture in effect at that moment, and later culture changes do not update them.
            tipos = new ConcurrentDictionary<TipoDeFilial, string>
            {
                [TipoDeFilial.C] = Resources.MAMBAlibrary_Constantes_Filiales_Central,
                [TipoDeFilial.D] = Resources.MAMBAlibrary_Constantes_Filiales_Delegación,
                [TipoDeFilial.R] = Resources.MAMBAlibrary_Constantes_Filiales_Representante,
            };
        }

        #endregion
    }
}
