using BrivaTo.MAMBA.Utilities.Recursos;
using static BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Scope de constantes generales
    /// del sistema
    /// </summary>
    public static partial class Constantes
    {
        /// <summary>
        /// Nombre del parámetro que almacena la colección de materiales
        /// </summary>
        public const string NombreDeParámetroColecciónDeMateriales = "MAMBA_Materials";
        
        /// <summary>
        /// Nombre del parámetro que almacena la colección de clasificaciones
        /// </summary>
        public const string NombreDeParámetroColecciónDeClasificaciones = "MAMBA_Classification";

        /// <summary>
        /// Conjunto de propiedades generales de MAMBA
        /// </summary>
        public const string Pset_MAMBAgeneral = "Pset_MAMBAgeneral";

        /// <summary>
        /// Conjunto de propiedades de materiales de MAMBA
        /// </summary>
        public const string Pset_MAMBAmaterial = "Pset_MAMBAmaterial";

        /// <summary>
        /// Conjunto de propiedades de clasificación de MAMBA
        /// </summary>
        public const string Pset_MAMBAclassification = "Pset_MAMBAclassification";

        /// <summary>
        /// Conjunto de propiedades de ascendencia de MAMBA
        /// </summary>
        public const string Pset_MAMBAancestor = "Pset_MAMBAancestor";

        /// <summary>
        /// Conjunto de propiedades del generador de MAMBA
        /// </summary>
        public const string Pset_MAMBAgenerator = "Pset_MAMBAgenerator";

        /// <summary>
        /// Nombre de nodo Xml para almacenar
        /// valores referidos a internet
        /// </summary>
        public static string EoWebBrowser = nameof(EoWebBrowser);

        /// <summary>
        /// Nombre de nodo Xml para almacenar
        /// valores referidos al componente WPF de Syncfusion
        /// </summary>
        public static string SyncfusionWpf = nameof(SyncfusionWpf);

        /// <summary>
        /// Nombre de nodo Xml para almacenar
        /// el elemento de traducción
        /// </summary>
        public static string TTitulo = nameof(TTitulo);

        /// <summary>
        /// Nombre del identificador del componente operativo
        /// </summary>
        public static string IdentificadorDeMambaDesktop = nameof(IdentificadorDeMambaDesktop);
    }
}
