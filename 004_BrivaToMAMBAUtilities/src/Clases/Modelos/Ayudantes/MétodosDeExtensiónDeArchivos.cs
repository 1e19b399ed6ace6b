using System;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes
{
    /// <summary>
    /// Lectura de archivos guardados con <see cref="MétodosDeExtensión.GuardarComoMatrizBinariaEnArchivo"/>.
    /// </summary>
    public static class MétodosDeExtensiónDeArchivos
    {
        /// <summary>
        /// Devuelve el texto de un archivo guardado como matriz binaria comprimida, o null si no se pudo leer.
        /// </summary>
        /// <param name="rutaDeArchivo">Ruta del archivo.</param>
        public static string AbrirMatrizBinariaComoTextoPlano(this string rutaDeArchivo)
        {
            string contenido = null;
            MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref contenido, new Uri(rutaDeArchivo));
            return contenido;
        }
    }
}
