using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Establece los juegos de caracteres soportados
    /// </summary>
    public static class Caracteres
    {
        /// <summary>
        /// A single shared instance is built once; because it is exposed as a mutable concurrent
        /// dictionary, any caller's change is seen by all others. Values are .NET encoding names
        /// for Encoding.GetEncoding.
        /// </summary>
        private static readonly ConcurrentDictionary<JuegoDeCaracteres, string> juegos = new ConcurrentDictionary<JuegoDeCaracteres, string>
        {
            [JuegoDeCaracteres.ANSI] = "windows-1252",
            [JuegoDeCaracteres.W_437] = "IBM437",
            [JuegoDeCaracteres.W_850] = "IBM850"
        };

        /// <summary>
        /// Juegos de caracteres soportados por MAMBA.
        /// <para>Clave: el <see cref="JuegoDeCaracteres"/> soportado.</para>
        /// <para>Valor: el nombre del juego de caracteres que la plataforma .NET ha de utilizar</para>
        /// </summary>
        /// <value>
        /// Juegos de caracteres soportados por MAMBA.
        /// </value>
        public static ConcurrentDictionary<JuegoDeCaracteres, string> Juegos => juegos;
    }
}
