using System.Text;

namespace VisualizadorWPF
{
    /// <summary>
    /// Conversiones entre tipos nativos del motor y tipos administrados.
    /// </summary>
    public static class Ayudante
    {
        /// <summary>
        /// Pasa una cadena nativa (UTF-8) a una cadena administrada.
        /// </summary>
        /// <param name="cadena">Cadena nativa.</param>
        /// <returns>La cadena administrada; vacía si la nativa no tiene texto.</returns>
        public static unsafe string PasarAStringAdministrado(std.bn* cadena)
        {
            if (cadena == null || cadena->datos == null)
            {
                return string.Empty;
            }

            return Encoding.UTF8.GetString(cadena->datos, (int)cadena->longitud);
        }
    }
}
