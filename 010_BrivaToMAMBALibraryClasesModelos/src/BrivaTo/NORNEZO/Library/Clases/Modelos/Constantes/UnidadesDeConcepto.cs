/*
 * Defines short string codes for units of measure and sale units (metres, hours, boxes,
 * percentages and so on) as public constants, and pairs each code with a descriptive text in one
 * static dictionary. Each code is a key, and its value is read from the matching property of the
 * Resources class. The field initializer runs once, before the field is first used, so the
 * dictionary keeps the texts read at that moment. The codes are const, so their values are copied
 * into any assembly that uses them, and changing a code only takes effect there after that
 * assembly is recompiled.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    using Recursos = BrivaTo.MAMBA.Utilities.Recursos;

    /// <summary>
    /// Clase que representa las unidades de concepto
    /// </summary>
    public static class UnidadesDeConcepto
    {
        #region Constantes

        /// <summary>
        /// Área
        /// </summary>
        public const string Área = "a";

        /// <summary>
        /// Sin definir
        /// </summary>
        public const string SinDefinir = "?";

        /// <summary>
        /// MegaJulios
        /// </summary>
        public const string MegaJulios = "MJ";

        /// <summary>
        /// LatLon
        /// </summary>
        public const string LatLon = "lat/lon";

        /// <summary>
        /// Porcentaje
        /// </summary>
        public const string Porcentaje = "%";

        /// <summary>
        /// 1/4 de Galón para pinturas
        /// </summary>
        public const string CuartoGalon = "1/4";

        /// <summary>
        /// Balde
        /// </summary>
        public const string Balde = "bal";

        /// <summary>
        /// Barra
        /// </summary>
        public const string Barra = "bar";

        /// <summary>
        /// Bidon
        /// </summary>
        public const string Bidon = "bid";

        /// <summary>
        /// Bolsas
        /// </summary>
        public const string Bolsas = "bol";

        /// <summary>
        /// Chisguete
        /// </summary>
        public const string Chisguete = "chi";

        /// <summary>
        /// Cilindro
        /// </summary>
        public const string Cilindro = "cil";

        /// <summary>
        /// Caja
        /// </summary>
        public const string Caja = "cja";

        /// <summary>
        /// Cojin
        /// </summary>
        public const string Cojin = "cjn";

        /// <summary>
        /// Ciento
        /// </summary>
        public const string Ciento = "cto";

        /// <summary>
        /// Día
        /// </summary>
        public const string Día = "d";

        /// <summary>
        /// Centímetro
        /// </summary>
        public const string Centímetro = "cm";

        /// <summary>
        /// Centímetro cuadrado
        /// </summary>
        public const string CentímetroCuadrado = "cm2";

        /// <summary>
        /// Centímetro cúbico
        /// </summary>
        public const string CentímetroCúbico = "cm3";

        /// <summary>
        /// Decímetro
        /// </summary>
        public const string Decímetro = "dm";

        /// <summary>
        /// Decímetro cuadrado
        /// </summary>
        public const string DecímetroCuadrado = "dm2";

        /// <summary>
        /// Decímetro cúbico
        /// </summary>
        public const string DecímetroCúbico = "dm3";

        /// <summary>
        /// Docena
        /// </summary>
        public const string Docena = "doc";

        /// <summary>
        /// Envío
        /// </summary>
        public const string Envio = "env";

        /// <summary>
        /// Equipo
        /// </summary>
        public const string Equipo = "eq";

        /// <summary>
        /// Estimada
        /// </summary>
        public const string Estimada = "est";

        /// <summary>
        /// Frasco
        /// </summary>
        public const string Frasco = "fco";

        /// <summary>
        /// Global
        /// </summary>
        public const string Global = "glb";

        /// <summary>
        /// Galón
        /// </summary>
        public const string Galon = "gal";

        /// <summary>
        /// Hora
        /// </summary>
        public const string Hora = "h";

        /// <summary>
        /// Hora hombre
        /// </summary>
        public const string HoraHombre = "hh";

        /// <summary>
        /// Hoja
        /// </summary>
        public const string Hoja = "hja";

        /// <summary>
        /// Hora máquina
        /// </summary>
        public const string HoraMaquina = "hm";

        /// <summary>
        /// Juego
        /// </summary>
        public const string Juego = "jgo";

        /// <summary>
        /// Kit
        /// </summary>
        public const string Kit = "kit";

        /// <summary>
        /// Kilogramo
        /// </summary>
        public const string Kilogramo = "kg";

        /// <summary>
        /// Kilómetro
        /// </summary>
        public const string Kilómetro = "km";

        /// <summary>
        /// Kilometro cúbico
        /// </summary>
        public const string KilometroCubico = "km3";

        /// <summary>
        /// Latas
        /// </summary>
        public const string Latas = "lat";

        /// <summary>
        /// Libras
        /// </summary>
        public const string Libras = "lbs";

        /// <summary>
        /// Litro
        /// </summary>
        public const string Litro = "l";

        /// <summary>
        /// Metro cuadrado
        /// </summary>
        public const string MetroCuadrado = "m2";

        /// <summary>
        /// Metro cúbico
        /// </summary>
        public const string MetroCúbico = "m3";

        /// <summary>
        /// Madeja
        /// </summary>
        public const string Madeja = "mad";

        /// <summary>
        /// Mes
        /// </summary>
        public const string Mes = "mes";

        /// <summary>
        /// Metro
        /// </summary>
        public const string Metro = "m";

        /// <summary>
        /// Millar
        /// </summary>
        public const string Millar = "mll";

        /// <summary>
        /// Numerico
        /// </summary>
        public const string Numerico = "num";

        /// <summary>
        /// Onza
        /// </summary>
        public const string Onza = "onz";

        /// <summary>
        /// Ovillo
        /// </summary>
        public const string Ovillo = "ovl";

        /// <summary>
        /// Pie
        /// </summary>
        public const string Pie = "p";

        /// <summary>
        /// Pie cuadrado
        /// </summary>
        public const string PieCuadrado = "p2";

        /// <summary>
        /// Par
        /// </summary>
        public const string Par = "par";

        /// <summary>
        /// Pasaje
        /// </summary>
        public const string Pasaje = "pje";

        /// <summary>
        /// Plancha
        /// </summary>
        public const string Plancha = "pln";

        /// <summary>
        /// Pliego
        /// </summary>
        public const string Pliego = "plg";

        /// <summary>
        /// Paquete
        /// </summary>
        public const string Paquete = "pqt";

        /// <summary>
        /// Punto
        /// </summary>
        public const string Punto = "pto";

        /// <summary>
        /// Pieza
        /// </summary>
        public const string Pieza = "pza";

        /// <summary>
        /// Rollo
        /// </summary>
        public const string Rollo = "rll";

        /// <summary>
        /// Saco
        /// </summary>
        public const string Saco = "sac";

        /// <summary>
        /// Sobre
        /// </summary>
        public const string Sobre = "sbr";

        /// <summary>
        /// Semana
        /// </summary>
        public const string Semana = "sem";

        /// <summary>
        /// Servicio
        /// </summary>
        public const string Servicio = "ser";

        /// <summary>
        /// Tonelada/Metro Lineal
        /// </summary>
        public const string ToneladaMetroLineal = "t/m";

        /// <summary>
        /// Tonelada
        /// </summary>
        public const string Tonelada = "t";

        /// <summary>
        /// Total
        /// </summary>
        public const string Total = "tot";

        /// <summary>
        /// Tubo
        /// </summary>
        public const string Tubo = "tub";

        /// <summary>
        /// Unidad
        /// </summary>
        public const string Unidad = "u";

        /// <summary>
        /// Cien(Cto)
        /// </summary>
        public const string CienUnidades = "cu";

        /// <summary>
        /// Mil(Millar)
        /// </summary>
        public const string MilUnidades = "mu";

        /// <summary>
        /// Uso
        /// </summary>
        public const string Uso = "uso";

        /// <summary>
        /// Varilla
        /// </summary>
        public const string Varilla = "var";

        /// <summary>
        /// Viaje
        /// </summary>
        public const string Viaje = "vje";

        /// <summary>
        /// Cono
        /// </summary>
        public const string Cono = "Cno";

        /// <summary>
        /// Hectarea
        /// </summary>
        public const string Hectárea = "ha";

        /// <summary>
        /// Metro cúbico kilometro
        /// </summary>
        public const string MetroCubicoKilometro = "m3k";

        /// <summary>
        /// Hora Equipo
        /// </summary>
        public const string HoraEquipo = "he";

        /// <summary>
        /// Cajetilla
        /// </summary>
        public const string Cajetilla = "Cjt";

        /// <summary>
        /// Lote (Cimentación de obras de infraestructura).
        /// </summary>
        public const string Lote = "lot";

        /// <summary>
        /// Estuche
        /// </summary>
        public const string Estuche = "estc";

        #endregion Constantes

        #region Diccionario

        /// <summary>
        /// Diccionario de Unidades de Concepto
        /// </summary>
        private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> unidades = new System.Collections.Concurrent.ConcurrentDictionary<string, string>()
        {
            [Unidad] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Unidad,
            [CienUnidades] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_CienUnidades,
            [MilUnidades] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_MilUnidades,
            [Centímetro] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Centímetro,
            [Decímetro] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Decímetro,
            [Metro] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Metro,
            [Kilómetro] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Kilómetro,
            [CentímetroCuadrado] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_CentímetroCuadrado,
            [DecímetroCuadrado] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_DecímetroCuadrado,
            [MetroCuadrado] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_MetroCuadrado,
            [Área] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Área,
            [Hectárea] =  Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Hectárea,
            [CentímetroCúbico] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_CentímetroCúbico,
            [DecímetroCúbico] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_DecímetroCúbico,
            [MetroCúbico] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_MetroCúbico,
            [Litro] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Litro,
            [Kilogramo] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Kilogramo,
            [Tonelada] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Tonelada,
            [Hora] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Hora,
            [Día] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Día,
            [Mes] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Mes,
            [Porcentaje] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Porcentaje,
            [SinDefinir] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_SinDefinir,
            [MegaJulios] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_MegaJulios,
            [LatLon] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_LatLon,
            [CuartoGalon] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_CuartoGalon,
            [Balde] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Balde,
            [Barra] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Barra,
            [Bidon] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Bidon,
            [Bolsas] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Bolsas,
            [Chisguete] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Chisguete,
            [Cilindro] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Cilindro,
            [Caja] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Caja,
            [Cojin] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Cojin,
            [Ciento] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Ciento,
            [Docena] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Docena,
            [Envio] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Envio,
            [Equipo] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Equipo,
            [Estimada] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Estimada,
            [Frasco] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Frasco,
            [Global] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Global,
            [Galon] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Galon,
            [HoraHombre] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_HoraHombre,
            [Hoja] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Hoja,
            [HoraMaquina] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_HoraMaquina,
            [Juego] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Juego,
            [Kit] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Kit,
            [KilometroCubico] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_KilometroCubico,
            [Latas] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Latas,
            [Libras] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Libras,
            [Madeja] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Madeja,
            [Millar] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Millar,
            [Numerico] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Numerico,
            [Onza] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Onza,
            [Ovillo] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Ovillo,
            [Pie] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Pie,
            [PieCuadrado] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_PieCuadrado,
            [Par] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Par,
            [Pasaje] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Pasaje,
            [Plancha] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Plancha,
            [Pliego] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Pliego,
            [Paquete] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Paquete,
            [Punto] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Punto,
            [Pieza] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Pieza,
            [Rollo] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Rollo,
            [Saco] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Saco,
            [Sobre] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Sobre,
            [Semana] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Semana,
            [Servicio] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Servicio,
            [ToneladaMetroLineal] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_ToneladaMetroLineal,
            [Total] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Total,
            [Tubo] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Tubo,
            [Uso] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Uso,
            [Varilla] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Varilla,
            [Viaje] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Viaje,
            [Cono] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Cono,
            [MetroCubicoKilometro] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_MetroCubicoKilometro,
            [HoraEquipo] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_HoraEquipo,
            [Cajetilla] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Cajetilla,
            [Lote] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Lote,
            [Estuche] = Recursos.Resources.MAMBAlibrary_Constantes_UnidadesDeConcepto_Estuche
        };

        /// <summary>
        /// Obtiene el diccionario de Unidades de Concepto
        /// </summary>
        public static System.Collections.Concurrent.ConcurrentDictionary<string, string> Unidades
        {
            // Keys use the default comparison of ConcurrentDictionary, which matches exact
            // characters. So "m2" finds the MetroCuadrado text, while "M2" finds nothing, and
            // "Cno" and "Cjt" must keep their capital first letter. Looking up an unknown code
            // with the indexer throws KeyNotFoundException, TryGetValue returns false instead, and
            // a null key throws ArgumentNullException. The initializer fills entries with indexer
            // assignment, so a code that is listed twice keeps the last text and does not throw. A
            // new constant needs its own entry there, or lookups for its code fail.
            get
            {
                // Returns the one shared instance, not a copy, so an entry that a caller adds,
                // removes or overwrites is seen by every later caller in the process.
                // ConcurrentDictionary lets such single reads and writes run from several threads
                // at once without external locking.
                return unidades;
            }
        }

        #endregion Diccionario
    }
}
