using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Recursos;
using HtmlAgilityPack;
using NLog;
using SharpCompress.Archives.GZip;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes
{
    /// <summary>
    /// Métodos de extensión propios de MAMBAutilities...
    /// </summary>
    public static class MétodosDeExtensión
    {
        private static readonly Logger registroDeSucesos;

        static MétodosDeExtensión()
        {
            // The logger is created once for the whole class and shared by every extension method.
            registroDeSucesos = LogManager.GetCurrentClassLogger();
        }

        #region Métodos privados (en orden alfabético)
        private static string ConvertirBytesAString(byte[] bytes)
        {
            string resultado = string.Empty;

            for (int i = 0; i < bytes.Length; i++)
            {
                byte caracterDecimal = bytes[i];

                // Despite the names, "Izquierda" holds the low nibble and "Derecha" the high one.
                // The high nibble is written first, so each byte becomes two uppercase hex digits,
                // as 0xAB becomes "AB".
                int caracterDecimalIzquierda = caracterDecimal & 0x0F;
                int caracterDecimalDerecha = (caracterDecimal >> 4) & 0x0F;

                if (caracterDecimalDerecha > 9) resultado += ((char)(caracterDecimalDerecha - 10 + 'A')).ToString();
                else resultado += caracterDecimalDerecha.ToString();

                if (caracterDecimalIzquierda > 9) resultado += ((char)(caracterDecimalIzquierda - 10 + 'A')).ToString();
                else resultado += caracterDecimalIzquierda.ToString();

                // A dash follows every second byte except the last, so { 0xAB, 0x01, 0x2C } gives
                // "AB01-2C". A 16-byte MD5 digest gives 32 digits in 8 groups of 4, which is 39
                // characters.
                if (i + 1 != bytes.Length && (i + 1) % 2 == 0) resultado += "-";
            }

            return resultado;
        }

        /// <summary>
        /// Expects a non-negative whole number; APalabras passes only absolute, truncated values.
        /// The checks run from smallest to largest and exact values come before ranges, so
        /// reordering them changes the words chosen. Compound values recurse. For example, 45 is
        /// words(40) + separator + words(5), 250 is words(200) + joiner + words(50), and 3 500 is
        /// words(3) + thousands word + joiner + words(500).
        /// </summary>
        private static string ConvertirNúmeroEnPalabras(decimal número)
        {
            string resultado;
            
            if (número == decimal.Zero) resultado = MAMBAlibrary.Zero;
            else if (número == decimal.One) resultado = MAMBAlibrary.Unanota;
            else if (número == 2) resultado = MAMBAlibrary.Unanota2;
            else if (número == 3) resultado = MAMBAlibrary.Unanota3;
            else if (número == 4) resultado = MAMBAlibrary.Unanota4;
            else if (número == 5) resultado = MAMBAlibrary.Unanota5;
            else if (número == 6) resultado = MAMBAlibrary.Unanota6;
            else if (número == 7) resultado = MAMBAlibrary.Unanota7;
            else if (número == 8) resultado = MAMBAlibrary.Unanota8;
            else if (número == 9) resultado = MAMBAlibrary.Unanota9;
            else if (número == 10) resultado = MAMBAlibrary.Unanota10;
            else if (número == 11) resultado = MAMBAlibrary.Unanota11;
            else if (número == 12) resultado = MAMBAlibrary.Unanota12;
            else if (número == 13) resultado = MAMBAlibrary.Unanota13;
            else if (número == 14) resultado = MAMBAlibrary.Unanota14;
            else if (número == 15) resultado = MAMBAlibrary.Unanota15;
            else if (número < 20) resultado = MAMBAlibrary.Unanota10Prefijo + ConvertirNúmeroEnPalabras(número - 10);
            else if (número == 20) resultado = MAMBAlibrary.Unanota20;
            else if (número < 30) resultado = MAMBAlibrary.Unanota20Prefijo + ConvertirNúmeroEnPalabras(número - 20);
            else if (número == 30) resultado = MAMBAlibrary.Unanota30;
            else if (número == 40) resultado = MAMBAlibrary.Unanota40;
            else if (número == 50) resultado = MAMBAlibrary.Unanota50;
            else if (número == 60) resultado = MAMBAlibrary.Unanota60;
            else if (número == 70) resultado = MAMBAlibrary.Unanota70;
            else if (número == 80) resultado = MAMBAlibrary.Unanota80;
            else if (número == 90) resultado = MAMBAlibrary.Unanota90;
            else if (número < 100) resultado = ConvertirNúmeroEnPalabras(Math.Truncate(número / 10) * 10) + MAMBAlibrary.UnanotaSeparadorDeDecenas + ConvertirNúmeroEnPalabras(número % 10);
            else if (número == 100) resultado = MAMBAlibrary.Unanota100;
            else if (número < 200) resultado = MAMBAlibrary.Unanota100Prefijo + ConvertirNúmeroEnPalabras(número - 100);
            else if (número == 200 || número == 300 || número == 400 || número == 600 || número == 800) resultado = ConvertirNúmeroEnPalabras(Math.Truncate(número / 100)) + MAMBAlibrary.Unanota100Sufijo;
            else if (número == 500) resultado = MAMBAlibrary.Unanota500;
            else if (número == 700) resultado = MAMBAlibrary.Unanota700;
            else if (número == 900) resultado = MAMBAlibrary.Unanota900;
            else if (número < 1000) resultado = ConvertirNúmeroEnPalabras(Math.Truncate(número / 100) * 100) + MAMBAlibrary.Unanota99 + ConvertirNúmeroEnPalabras(número % 100);
            else if (número == 1000) resultado = MAMBAlibrary.Unanota999;
            else if (número < 2000) resultado = MAMBAlibrary.Unanota999Prefijo + ConvertirNúmeroEnPalabras(número % 1000);
            else if (número < 1000000)
            {
                // The remainder is appended only when it is non-zero, so 3 000 produces no
                // trailing "zero". Before "mil" a trailing "uno" is shortened: "veintiún mil",
                // "treinta y un mil".
                resultado = Regex.Replace(ConvertirNúmeroEnPalabras(Math.Truncate(número / 1000)), "(veinti)?uno$", m => m.Groups[1].Success ? "veintiún" : "un") + MAMBAlibrary.Unanota999x3;

                if (número % 1000 > decimal.Zero) resultado += MAMBAlibrary.Unanota99 + ConvertirNúmeroEnPalabras(número % 1000);
            }
            else if (número == 1000000) resultado = MAMBAlibrary.Unanota999x6;
            else if (número < 2000000) resultado = MAMBAlibrary.Unanota999x6Prefijo + ConvertirNúmeroEnPalabras(número % 1000000);
            else if (número < 1000000000000L)
            {
                resultado = Regex.Replace(ConvertirNúmeroEnPalabras(Math.Truncate(número / 1000000)), "(veinti)?uno$", m => m.Groups[1].Success ? "veintiún" : "un") + MAMBAlibrary.Unanota99x2;

                // Here the remainder below one million is computed by subtraction, so 2 000 001
                // gives words(2) + millions word + joiner + words(1).
                if (número - (Math.Truncate(número / 1000000) * 1000000) > decimal.Zero) resultado += MAMBAlibrary.Unanota99 + ConvertirNúmeroEnPalabras(número - (Math.Truncate(número / 1000000) * 1000000));
            }
            else if (número == 1000000000000L) resultado = MAMBAlibrary.Trillón;
            else if (número < 2000000000000L) resultado = MAMBAlibrary.TrillónPrefijo + ConvertirNúmeroEnPalabras(número - Math.Truncate(número / 1000000000000L) * 1000000000000L);
            else
            {
                // Values of two trillion and above recurse on the count of trillions, so the count
                // itself may be spelled with millions or thousands.
                resultado = Regex.Replace(ConvertirNúmeroEnPalabras(Math.Truncate(número / 1000000000000L)), "(veinti)?uno$", m => m.Groups[1].Success ? "veintiún" : "un") + MAMBAlibrary.Unanota99x3;

                if (número - (Math.Truncate(número / 1000000000000L) * 1000000000000L) > decimal.Zero) resultado += MAMBAlibrary.Unanota99 + ConvertirNúmeroEnPalabras(número - (Math.Truncate(número / 1000000000000L) * 1000000000000L));
            }

            return resultado;
        }
        #endregion

        #region Métodos públicos (en orden alfabético)
        /// <summary>
        /// Añade un rango de objetos a una colección observable...
        /// </summary>
        /// <typeparam name="T">Tipo que determina la clase de objetos de la colección...</typeparam>
        /// <param name="colecciónObservable">Colección observable a la que se requiere añadir nuevos elementos...</param>
        /// <param name="colecciónAAñadir">Colección de objetos que se añadiran a la colección observable...</param>
        public static void AddRange<T>(this IList<T> colecciónObservable, IEnumerable<T> colecciónAAñadir)
        {
            // Each item goes through Add separately, so an observable target raises one change
            // notification per item.
            foreach (T objeto in colecciónAAñadir) colecciónObservable.Add(objeto);
        }

        /// <summary>
        /// Añade un rango de objetos a una colección exclusiva...
        /// </summary>
        /// <typeparam name="T">Tipo que determina la clase de objetos de la colección...</typeparam>
        /// <param name="colecciónExclusiva">Colección exclusiva a la que se requiere añadir nuevos elementos...</param>
        /// <param name="colecciónAAñadir">Colección de objetos que se añadiran a la colección exclusiva...</param>
        public static void AddRange<T>(this ICollection<T> colecciónExclusiva, IEnumerable<T> colecciónAAñadir)
        {
            // Items are added one by one through Add, so a set target silently ignores duplicates
            // and a read-only target throws on the first item.
            foreach (T objeto in colecciónAAñadir) colecciónExclusiva.Add(objeto);
        }

        /// <summary>
        /// Devuelve elementos únicos de la fuente...
        /// </summary>
        /// <typeparam name="TSource">Tipo sobre el que se buscarán elementos únicos...</typeparam>
        /// <typeparam name="TKey">Tipo de la clave de búsqueda...</typeparam>
        /// <param name="fuente">Datos que se comprobarán a través del selector...</param>
        /// <param name="selector">Selector de datos únicos dentro de la fuente...</param>
        /// <returns>Elementos únicos encontrados en la fuente...</returns>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> fuente, Func<TSource, TKey> selector)
        {
            HashSet<TKey> setDeClavesDeBúsqueda = new HashSet<TKey>();

            foreach (TSource elemento in fuente)
            {
                // The first element seen for each key is kept and later ones are skipped. Output
                // is lazy, so nothing is read until enumeration. The selector runs twice for each
                // kept element.
                if (setDeClavesDeBúsqueda.Contains(selector(elemento))) continue;

                setDeClavesDeBúsqueda.Add(selector(elemento));
                yield return elemento;
            }
        }

        /// <summary>
        /// Guarda una cadena como matriz binaria con un nivel de compresión Optimum en un archivo...
        /// </summary>
        /// <param name="cadena">Cadena que se guardará como matriz binaria con un nivel de compresión Optimum en un archivo...</param>
        /// <param name="rutaDeArchivo">Ruta del archivo en que se guardará la cadena como matriz binaria con un nivel de compresión Optimum...</param>
        /// <param name="comprobarDisponibilidadDeRecurso">Especifica si se comprobará la disponibilidad de la ruta especificada...</param>
        /// <returns>Valor booleano que indica si se guardó correctamente la cadena...</returns>
        public static bool GuardarComoMatrizBinariaEnArchivo(this string cadena, Uri rutaDeArchivo, bool comprobarDisponibilidadDeRecurso)
        {
            // The path is checked before any encoding or compression, so an unreachable target
            // returns false without touching the disk. With the flag off, a local file path only
            // needs to be a file URI, not an existing file.
            if (rutaDeArchivo.ComprobarUri(comprobarDisponibilidadDeRecurso))
            {
                // A null string is saved as an empty entry rather than throwing.
                byte[] bytesAEscribirseEnArchivo = Encoding.UTF8.GetBytes(cadena ?? string.Empty);

                try
                {
                    using GZipArchive archivoGZ = GZipArchive.Create();

                    using MemoryStream flujoDeMemoriaComprimido = new MemoryStream();
                    flujoDeMemoriaComprimido.Write(bytesAEscribirseEnArchivo, 0, bytesAEscribirseEnArchivo.Length);

                    // The archive holds exactly one entry, named with a fresh GUID on every call,
                    // so two saves of the same text never produce identical entry names.
                    archivoGZ.AddEntry(Guid.NewGuid().ToString(), flujoDeMemoriaComprimido);
                    archivoGZ.SaveTo(rutaDeArchivo.OriginalString);

                    return true;
                }
                catch (Exception excepción)
                {
                    // Any failure while building or saving the archive is logged with the
                    // exception attached as a property, and the method then falls through to
                    // return false instead of throwing.
                    registroDeSucesos.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(GuardarComoMatrizBinariaEnArchivo)), Properties = { { nameof(excepción), excepción } } });
                }
            }

            return false;
        }

        /// <summary>
        /// Permite validar si una cadena de texto es RTF...
        /// </summary>
        /// <param name="cadena">Cadena de texto que se comprobará si es RTF o no...</param>
        /// <returns>Verdadero o falso dependiendo de si la cadena de texto indicada corresponde a formato RTF...</returns>
        public static bool EsRtf(this string cadena) => cadena.StartsWith(@"{\rtf1");

        /// <summary>
        /// Permite validar si una cadena de texto es HTML...
        /// </summary>
        /// <param name="cadena">Cadena de texto que se comprobará si es HTML o no...</param>
        /// <returns>Verdadero o falso dependiendo de si la cadena de texto indicada corresponde a formato HTML...</returns>
        public static bool EsHtml(this string cadena)
        {
            // RTF is ruled out first, because RTF text can also contain markup-like fragments.
            if (EsRtf(cadena) == false)
            {
                // Requiring "><" is a cheap precheck: text without two adjacent tags is never
                // parsed and is reported as not HTML.
                if (cadena.Contains("><"))
                {
                    HtmlDocument documentoHtml = new HtmlDocument();
                    documentoHtml.LoadHtml(cadena);

                    // The text counts as HTML only when the parser reports no errors at all.
                    return documentoHtml.ParseErrors.Count() == 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Permite validar si una cadena de texto es un número...
        /// </summary>
        /// <param name="cadena">Cadena de texto que se comprobará si es un número o no...</param>
        /// <param name="resultado">Resultado obtenido como tipo de variable Decimal si la cadena de texto indicada corresponde a un número válido...</param>
        /// <returns>Verdadero o falso dependiendo de si la cadena de texto indicada corresponde a un número...</returns>
        public static bool EsNúmero(this string cadena, out decimal? resultado)
        {
            // The pattern accepts an optional minus sign, at most one whitespace character, then
            // digits that may be separated by single '.' or ',' characters. Text with letters,
            // signs elsewhere or two separators in a row is rejected before parsing.
            if (Regex.IsMatch(cadena, @"^-?\s?\d+([.,]\d+)*[.,]?$"))
            {
                // Both '.' and ',' become '.', so "1,5" and "1.5" both give 1.5. A string with
                // mixed separators such as "1.234,5" becomes "1.234.5", fails the invariant parse
                // and yields false with a null result. Whitespace is stripped first because the
                // pattern allows one space after the minus sign.
                resultado = decimal.TryParse(Regex.Replace(Regex.Replace(cadena ?? string.Empty, @"\s", string.Empty) ?? string.Empty, @"[.,]", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal resultadoPosible) ? resultadoPosible : default(decimal?);
                return resultado.HasValue;
            }
            
            resultado = default;
            return false;
        }

        /// <summary>
        /// Obtiene hash en formato normal de una cadena de caracteres...
        /// </summary>
        /// <param name="cadena">Cadena de caracteres de la que se obtendrá un hash en formato normal...</param>
        /// <returns>Hash obtenido en formato normal...</returns>
        public static string ObtenerHash(this string cadena)
        {
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            // ASCII encoding maps every non-ASCII character to '?', so texts that differ only in
            // such characters hash the same.
            byte[] data = new ASCIIEncoding().GetBytes(cadena);

            // The result is in the dashed hex format, 39 characters for the 16-byte digest.
            return ConvertirBytesAString(MD5.ComputeHash(data));
        }

        /// <summary>
        /// Comprueba la disponibilidad de la ruta especificada...
        /// </summary>
        /// <param name="ruta">Ruta que se comprobará si está disponible o no...</param>
        /// <param name="comprobarDisponibilidadDeRecurso">Valor booleano que indica si también se debe comprobar la disponibilidad del recurso asociado a la ruta especificada...</param>
        /// <returns>Valor booleano que indica si la ruta está disponible o si está disponible visitarla...</returns>
        public static bool ComprobarUri(this Uri ruta, bool comprobarDisponibilidadDeRecurso)
        {
            // Si se comprueba una ruta que referencia hacia un equipo de red o hacia Internet entonces no se comprobará el recurso al que se hace referencia sino la ruta en sí solamente...
            if (ruta.HostNameType == UriHostNameType.IPv4 || ruta.HostNameType == UriHostNameType.Dns)
            {
                // Network hosts are probed with a ping of 500 ms. A timeout, an unreachable host
                // or any exception while pinging, for example when ICMP is blocked, all give
                // false. IPv6 hosts and other host types skip this branch.
                try
                {
                    return new Ping().Send(ruta.Host, 500).Status == IPStatus.Success;
                }
                catch
                {
                    return false;
                }
            }
            else if (ruta.IsFile && (comprobarDisponibilidadDeRecurso == false || File.Exists(ruta.LocalPath))) return true; // Se requiere comprobar que el archivo está disponible (existe y está disponible) (como por ejemplo cuando en la estación del juez no existe una ruta a un archivo y eso causa que la aplicación que utilice MAMBAutilities se cierre automáticamente a causa de una extraordinaria)...

            /* De lo contrario se matiene el valor predeterminado de false... */
            return false;
        }

        /// <summary>
        /// Convierte un número decimal a su valor en palabras...
        /// </summary>
        /// <param name="valor">Valor decimal que se convertirá a palabras...</param>
        /// <param name="divisaSingular">Divisa utilizada cuando la parte entera resulta igual a 1...</param>
        /// <param name="divisaPlural">Divisa utilizada cuando la parte entera resulta distinta de 1...</param>
        /// <param name="fracciónDeDivisaSingular">Fracción de divisa utilizada cuando la parte fraccionaria resulta igual a 1...</param>
        /// <param name="fracciónDeDivisaPlural">Fracción de divisa utilizada cuando la parte fraccionaria resulta distinta de 1...</param>
        /// <returns>Valor en palabras del número decimal indicado...</returns>
        public static string APalabras(this decimal valor, string divisaSingular = null, string divisaPlural = null, string fracciónDeDivisaSingular = null, string fracciónDeDivisaPlural = null)
        {
            // The sign is removed here and restored as the "menos " prefix, so the recursive
            // speller only sees non-negative values.
            decimal parteEntera = Math.Abs(Math.Truncate(valor));
            // The fraction is reduced to hundredths with Math.Round, which rounds halves to even
            // by default. So 12.345 gives 34, not 35.
            decimal fraccionDecimal = Math.Abs(Math.Round((valor - Math.Truncate(valor)) * 100, 0));

            string parteEnteraEnPalabras = (valor < 0 ? "menos " : string.Empty) + ConvertirNúmeroEnPalabras(parteEntera);
            string fraccionDecimalEnPalabras = string.Empty;

            // When both currency names are given, a trailing "uno" loses its 'o' before the
            // currency name ("veintiun euros"). With no currency, the words are left untouched.
            if (string.IsNullOrEmpty(divisaSingular) == false &&
                string.IsNullOrEmpty(divisaPlural) == false &&
                parteEnteraEnPalabras.EndsWith(MAMBAlibrary.Unanota))
                parteEnteraEnPalabras = parteEnteraEnPalabras.Substring(0, parteEnteraEnPalabras.Length - 1);

            // A fraction that rounds to zero adds nothing, so 7.001 is spelled like 7.
            if (fraccionDecimal > decimal.Zero)
            {
                fraccionDecimalEnPalabras = $", {ConvertirNúmeroEnPalabras(fraccionDecimal)}";

                if (string.IsNullOrEmpty(fracciónDeDivisaSingular) == false &&
                    string.IsNullOrEmpty(fracciónDeDivisaPlural) == false &&
                    fraccionDecimalEnPalabras.EndsWith(MAMBAlibrary.Unanota))
                    fraccionDecimalEnPalabras = fraccionDecimalEnPalabras.Substring(0, fraccionDecimalEnPalabras.Length - 1);
            }

            // The singular currency name is used only when the integer part is exactly 1, and the
            // singular fraction name only when the hundredths are exactly 1. Currency names are
            // lowercased, and each name is added only when both its singular and plural forms are
            // non-empty.
            return
                parteEnteraEnPalabras +
                (string.IsNullOrEmpty(divisaSingular) || string.IsNullOrEmpty(divisaPlural) ? string.Empty : $" {(parteEntera == decimal.One ? divisaSingular.ToLower() : divisaPlural.ToLower())}") +
                fraccionDecimalEnPalabras +
                (string.IsNullOrEmpty(fraccionDecimalEnPalabras) || string.IsNullOrEmpty(fracciónDeDivisaSingular) || string.IsNullOrEmpty(fracciónDeDivisaPlural) ? string.Empty : $" {(fraccionDecimal == decimal.One ? fracciónDeDivisaSingular.ToLower() : fracciónDeDivisaPlural.ToLower())}");
        }

        /// <summary>
        /// Permite comprobar si la propiedad indicada se puede exportar a Excel o no...
        /// </summary>
        /// <param name="cualquierPropiedad">Descripción de la propiedad que se comprobará...</param>
        /// <returns>Verdadero o falso dependiendo de si la propiedad indicada se puede exportar a Excel o no...</returns>
        public static bool DisponibleEnExcel(this PropertyDescriptor cualquierPropiedad)
        {
            List<Attribute> listaDeAtributosDeLaPropiedad = cualquierPropiedad.Attributes.OfType<Attribute>().ToList();

            // A property is exported only when it carries an explicit BrowsableAttribute set to
            // true and no NoDisponibleEnExcelAttribute. A property with no Browsable attribute in
            // its collection is excluded.
            if ((listaDeAtributosDeLaPropiedad.FirstOrDefault(cualquierTributo => cualquierTributo is BrowsableAttribute) is BrowsableAttribute atributoVisible && atributoVisible.Browsable) &&
                !listaDeAtributosDeLaPropiedad.OfType<NoDisponibleEnExcelAttribute>().Any())
                return cualquierPropiedad.PropertyType == typeof(string) || !cualquierPropiedad.PropertyType.GetInterfaces().Any(cualquierInterfaz => cualquierInterfaz.IsAssignableFrom(typeof(IEnumerable)));

            return false;
        }
        #endregion
    }
}
