using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Encabezados con los que se muestran los objetos de exportación.
    /// </summary>
    public static class Encabezados
    {
        /// <summary>
        /// Encabezado de una orden de iteración, delante de su nombre.
        /// </summary>
        public static string OrdenDeIteración => $"{Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración}: ";
    }
}
