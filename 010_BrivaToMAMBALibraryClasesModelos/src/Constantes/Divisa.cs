/*
 * Supplies localized singular and plural currency names and computes the factor that converts an
 * amount in one currency into another. The static constructor fills three concurrent dictionaries
 * before any member is used: singular names, plural names (both from resource strings) and fixed
 * units per euro for some currencies. The conversion method uses the fixed table alone when both
 * currencies appear in it. When only one appears, it goes through the euro. Otherwise it asks the
 * HTTP rate services in Servidores, in order, keeping the first positive rate, and yields 0 when
 * none gives one.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

using BrivaTo.MAMBA.Utilities.Recursos;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Ofrece métodos y propiedades con los que ayudan a la hora de realizar consultas y/o operaciones relativas a divisas las diferentes divisas locales existentes
    /// </summary>
    public static class Divisa
    {
        #region Propiedades
        /// <summary>
        /// Servicios de cambio de divisa a los que se pide el factor, por orden.
        /// </summary>
        public static List<string> Servidores { get; set; } = new List<string>(4) { "https://api.exchangeratesapi.io/", "https://api.frankfurter.app/", "https://api.exchangerate.host/", "https://api.vatcomply.com/" };
        /// <summary>
        /// Singular display name per currency, read from the resource strings once in the static
        /// constructor; the dictionary keeps those strings afterwards. It is exposed as-is through
        /// Tipos, so callers share this instance and any entry they add or change is what
        /// ObtenerNombreDeDivisaEnSingular returns.
        /// </summary>
        private static readonly ConcurrentDictionary<TipoDeDivisa, string> nombresEnSingular;
        /// <summary>
        /// <para xml:lang="es">Obtiene la lista completa de tipos de divisa y su nombre común asociado asociados</para>
        /// <para xml:lang="en">Gets a list of all currency types and their associated common names associated</para>
        /// </summary>
        public static ConcurrentDictionary<TipoDeDivisa, string> Tipos => nombresEnSingular;

        /// <summary>
        /// Plural display name per currency, keyed by the same currencies in the same order as the
        /// singular table, and filled from resource strings in the static constructor.
        /// </summary>
        private static readonly ConcurrentDictionary<TipoDeDivisa, string> nombresEnPlural;

        /// <summary>
        /// Units of each listed currency that equal one euro, with EUR itself set to 1; only a
        /// subset of the named currencies have an entry. ObtenerFactorDeConversiónDeDivisa uses it
        /// to avoid network calls: a currency found here is converted with these constants, never
        /// with a remote rate.
        /// </summary>
        private static readonly ConcurrentDictionary<TipoDeDivisa, decimal> paridadesConElEuro;
        #endregion

        /// <summary>
        /// <para xml:lang="es">Obtiene el nombre de una divisa en singular en función de su tipo</para>
        /// <para xml:lang="en">Gets the name of a currency in the singular based on its type</para>
        /// </summary>
        /// <param name="tipo">
        /// <para xml:lang="es">Divisa de la que quiere obtenerse su nombre</para>
        /// <para xml:lang="en">Currency whose name is to be obtained</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es">El nombre de una divisa en singular en función de su tipo</para>
        /// <para xml:lang="en">The name of a currency in the singular based on its type</para>
        /// </returns>
        public static string ObtenerNombreDeDivisaEnSingular(TipoDeDivisa tipo)
        {
            // Looks up the shared dictionary behind Tipos; a type with no entry makes the indexer
            // throw KeyNotFoundException rather than return null.
            return Tipos[tipo];
        }

        /// <summary>
        /// <para xml:lang="es">Obtiene el nombre de una divisa en plural en función de su tipo</para>
        /// <para xml:lang="en">Gets the name of a currency in the plural based on its type</para>
        /// </summary>
        /// <param name="tipo">
        /// <para xml:lang="es">Divisa de la que quiere obtenerse su nombre</para>
        /// <para xml:lang="en">Currency whose name is to be obtained</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es">El nombre de una divisa en plural en función de su tipo</para>
        /// <para xml:lang="en">The name of a currency in the plural based on its type</para>
        /// </returns>
        public static string ObtenerNombreDeDivisaEnPlural(TipoDeDivisa tipo)
        {
            // Direct indexer lookup, so a type missing from the plural table throws
            // KeyNotFoundException; the plural and singular tables are filled separately and have
            // to be kept in step by hand.
            return nombresEnPlural[tipo];
        }

        /// <summary>
        /// <para xml:lang="es">Determina el factor de conversión entre dos unidades de divisa</para>
        /// <para xml:lang="en">Determines the conversion factor between two currency units</para>
        /// </summary>
        /// <param name="divisaDeOrigen">
        /// <para xml:lang="es">Tipo de la divisa cuyas unidades se convertirán</para>
        /// <para xml:lang="en">Type of the currency whose units will be converted</para>
        /// </param>
        /// <param name="divisaDestino">
        /// <para xml:lang="es">Tipo de la divisa a cuyas unidades se convertirá</para>
        /// <para xml:lang="en">Type of currency to whose units it will be converted</para>
        /// </param>
        /// <returns>
        /// <para xml:lang="es">Una tarea que representa la operación asíncrona, el valor inicial es el factor de conversión entre las dos unidades de divisa</para>
        /// <para xml:lang="en">A task representing the asynchronous operation, the initial value is the conversion factor between the two currency units</para>
        /// </returns>
        public static async Task<decimal> ObtenerFactorDeConversiónDeDivisa(TipoDeDivisa divisaDeOrigen, TipoDeDivisa divisaDestino)
        {
            // ServicePointManager settings are static, so these two assignments change defaults
            // for later HttpWebRequest connections across the application domain, not only for the
            // requests made here; they are reapplied on every call, before any request is created.
            ServicePointManager.Expect100Continue = true;
            // Allows TLS 1.0, 1.1 and 1.2 when negotiating HTTPS with the rate services listed in
            // Servidores.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Reads the server list once; the local function below iterates this captured
            // reference, so assigning a new list to Servidores during a call does not change which
            // servers that call tries.
            var servidores = Servidores;

            // Chooses among four paths by which currencies have a fixed per-euro value: both, only
            // the origin, only the destination, or neither. Because EUR has an entry, any pair
            // with EUR on one side never falls through to the last branch.
            if (paridadesConElEuro.ContainsKey(divisaDeOrigen) && paridadesConElEuro.ContainsKey(divisaDestino))
            {
                // Both values are units per euro, so destination units per origin unit is their
                // quotient. Example: DEM to FRF gives 6.55957 / 1.95583 ≈ 3.3539 francs per mark;
                // EUR to ESP gives 166.386 / 1 = 166.386. No network call is made and the divisor
                // is never zero, since every entry is positive.
                return paridadesConElEuro[divisaDestino] / paridadesConElEuro[divisaDeOrigen];
            }
            else if (paridadesConElEuro.ContainsKey(divisaDeOrigen))
            {
                // The name resolves to the local function below, not to this method, so no
                // recursion happens. The remote rate for EUR to the destination gives destination
                // units per euro; dividing by origin units per euro yields destination units per
                // origin unit. Example: ESP to USD with a remote rate r gives r / 166.386. If
                // every server fails, r is 0 and the result is 0.
                return (await ObtenerFactorDeConversiónDeDivisa(TipoDeDivisa.EUR, divisaDestino)) / paridadesConElEuro[divisaDeOrigen];
            }
            else if (paridadesConElEuro.ContainsKey(divisaDestino))
            {
                // Again the local function: the remote rate from the origin to EUR gives euros per
                // origin unit, and multiplying by destination units per euro gives destination
                // units per origin unit. Example: a remote USD to EUR rate q with destination DEM
                // gives q × 1.95583. A failed lookup makes q 0, so the result is 0.
                return (await ObtenerFactorDeConversiónDeDivisa(divisaDeOrigen, TipoDeDivisa.EUR)) * paridadesConElEuro[divisaDestino];
            }
            else
            {
                // Neither currency has a fixed value, so the pair is passed unchanged to the
                // remote services; the result is whatever the local function returns, including 0
                // when no server answered with a positive rate.
                return await ObtenerFactorDeConversiónDeDivisa(divisaDeOrigen, divisaDestino);
            }

            // Asks each configured rate service in turn for the rate from divisaInicial to
            // divisaFinal and returns the first positive one. It shadows the enclosing method's
            // name, which is why the calls above reach it rather than the public overload. It
            // never throws for network or parsing problems; those only move it to the next server.
            async Task<decimal> ObtenerFactorDeConversiónDeDivisa(TipoDeDivisa divisaInicial, TipoDeDivisa divisaFinal)
            {
                // Starting at 0 makes the result 0 when the server list is empty or every request
                // fails, which is the value callers see as "no rate available".
                decimal factor = 0;

                // Servers are tried strictly in list order, so the first entry that returns a
                // positive rate decides the result and later servers are never contacted for that
                // call.
                foreach (string servidor in servidores)
                {
                    // Each server gets its own try, so a failure on one (DNS, timeout, refused
                    // connection, bad body) only skips that server instead of ending the loop.
                    try
                    {
                        // Builds the query from the server prefix plus
                        // latest?base=ORIGIN&symbols=DEST, where enum ToString yields the member
                        // name, e.g. latest?base=EUR&symbols=USD. Each prefix in Servidores ends
                        // with a slash, so the path joins directly. GetResponseAsync throws
                        // WebException for HTTP error statuses, which the empty catch absorbs.
                        var respuesta = (HttpWebResponse)await WebRequest.Create(servidor + "latest?base=" + divisaInicial.ToString() + "&symbols=" + divisaFinal.ToString()).GetResponseAsync();

                        // Only a 200 response is parsed; any other status that does not throw
                        // leaves factor unchanged and the loop goes on to the next server.
                        if (respuesta.StatusCode == HttpStatusCode.OK)
                        {
                            // Reads the whole body as UTF-8, parses it as a JSON object and takes
                            // rates[DEST], converted to decimal. A body without a rates object or
                            // without that symbol throws during the lookup or the conversion, and
                            // the catch sends control to the next server without changing factor.
                            factor = (decimal)JsonConvert.DeserializeObject<JObject>((new System.IO.StreamReader(respuesta.GetResponseStream(), System.Text.Encoding.UTF8)).ReadToEnd())["rates"][divisaFinal.ToString()];

                            // Only a positive rate stops the search; a zero or negative value is
                            // kept in factor but the next server is still tried, so such a value
                            // is returned only if no later server succeeds in overwriting it.
                            if (factor > 0)
                            {
                                // Leaves the loop at the first usable rate, so the remaining
                                // servers are not queried for this currency pair.
                                break;
                            }
                        }
                    }
                    catch
                    {

                    }
                }

                // Returns the last value assigned: the first positive rate found, or 0 when no
                // server produced one, a value the branches above pass through unchecked.
                return factor;
            }
        }

        #region Constructores de clase
        /// <summary>
        /// Runs once, before the first access to any static member, so the three tables are always
        /// filled by the time a lookup or conversion reads them; if a resource lookup here throws,
        /// the type fails to initialize and later uses throw TypeInitializationException.
        /// </summary>
        static Divisa()
        {
            // Index initializers assign through the indexer, so a repeated key would silently
            // overwrite the earlier entry instead of failing. Every currency listed here also
            // appears in the plural table.
            nombresEnSingular = new ConcurrentDictionary<TipoDeDivisa, string>
            {
                #region Divisas
                [TipoDeDivisa.ARS] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesoArgentino,
                [TipoDeDivisa.ATS] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ChelínAustríaco,
                [TipoDeDivisa.BEF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancoBelga,
                [TipoDeDivisa.DEM] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_MarcoAlemán,
                [TipoDeDivisa.ESP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesetaEspañola,
                [TipoDeDivisa.FIM] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_MarcoFinlandés,
                [TipoDeDivisa.FRF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancoFrancés,
                [TipoDeDivisa.GRD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DracmaGriego,
                [TipoDeDivisa.IEP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibraIrlandesa,
                [TipoDeDivisa.ITL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LiraItaliana,
                [TipoDeDivisa.LUF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancoLuxemburgués,
                [TipoDeDivisa.NLG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorínNeerlandés,
                [TipoDeDivisa.PTE] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_EscudoPortugués,
                [TipoDeDivisa.AUD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarAustraliano,
                [TipoDeDivisa.BGN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LevBúlgaro,
                [TipoDeDivisa.CAD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarCanadiense,
                [TipoDeDivisa.CHF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancoSuizo,
                [TipoDeDivisa.CYP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibraChipriota,
                [TipoDeDivisa.CZK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronaCheca,
                [TipoDeDivisa.DKK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronaDanesa,
                [TipoDeDivisa.EEK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronaEstona,
                [TipoDeDivisa.EUR] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_Euro,
                [TipoDeDivisa.GBP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibraEsterlina,
                [TipoDeDivisa.HKD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarHongKong,
                [TipoDeDivisa.HUF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorínHúngaro,
                [TipoDeDivisa.ISK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronaIslandesa,
                [TipoDeDivisa.JPY] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_YenJaponés,
                [TipoDeDivisa.KRW] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_WonSurcoreano,
                [TipoDeDivisa.LTL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LitasLituano,
                [TipoDeDivisa.LVL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LatsLetón,
                [TipoDeDivisa.MTL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LiraMaltesa,
                [TipoDeDivisa.NOK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronaNoruega,
                [TipoDeDivisa.NZD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarNeozelandés,
                [TipoDeDivisa.PLN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ZlotyPolaco,
                [TipoDeDivisa.ROL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LeuRumano,
                [TipoDeDivisa.SEK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronaSueca,
                [TipoDeDivisa.SGD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarSingapur,
                [TipoDeDivisa.SIT] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_TolarEsloveno,
                [TipoDeDivisa.SKK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronaEslovaca,
                [TipoDeDivisa.TRL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LiraTurca,
                [TipoDeDivisa.USD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarEstadounidense,
                [TipoDeDivisa.ZAR] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_RandSudafricano,
                [TipoDeDivisa.CLP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesoChileno,
                [TipoDeDivisa.CUF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_UnidadDeFomento,
                [TipoDeDivisa.PEN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_SolPeruano,
                [TipoDeDivisa.AWG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorínArubeño,
                [TipoDeDivisa.BSD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarBahameño,
                [TipoDeDivisa.BBD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarBarbadense,
                [TipoDeDivisa.BMD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarBermudeño,
                [TipoDeDivisa.BOB] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_BolivianoBoliviano,
                [TipoDeDivisa.BRL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_RealBrasileño,
                [TipoDeDivisa.CVE] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_EscudoCaboverdiano,
                [TipoDeDivisa.KYD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarIslasCaimán,
                [TipoDeDivisa.COP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesoColombiano,
                [TipoDeDivisa.CRC] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ColónCostarricense,
                [TipoDeDivisa.CUC] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesoCubano,
                [TipoDeDivisa.DOP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesoDominicano,
                [TipoDeDivisa.XCD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarDelCaribeOriental,
                [TipoDeDivisa.SVC] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ColónSalvadoreño,
                [TipoDeDivisa.FKP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibraMalvinense,
                [TipoDeDivisa.GTQ] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_QuetzalGuatemalteco,
                [TipoDeDivisa.HTG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_GourdeHaitiana,
                [TipoDeDivisa.HNL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LempiraDeHonduras,
                [TipoDeDivisa.JMD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarJamaicano,
                [TipoDeDivisa.MVR] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_RupiaMaldiva,
                [TipoDeDivisa.MXN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesoMexicano,
                [TipoDeDivisa.ANG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorínAntillano,
                [TipoDeDivisa.NIO] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CórdobaNicaragüense,
                [TipoDeDivisa.PAB] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_BalboaPanameño,
                [TipoDeDivisa.PYG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_GuaraníParaguayo,
                [TipoDeDivisa.SBD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarDeLasIslasSalomón,
                [TipoDeDivisa.TTD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólarTrinitense,
                [TipoDeDivisa.UYU] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesoUruguayo,
                [TipoDeDivisa.VEB] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_BolívarFuerteVenezolano
                #endregion
            };

            // Same currencies in the same order as the singular table, so
            // ObtenerNombreDeDivisaEnPlural succeeds for exactly the types that
            // ObtenerNombreDeDivisaEnSingular finds, as long as neither table is changed at run
            // time.
            nombresEnPlural = new ConcurrentDictionary<TipoDeDivisa, string>
            {
                #region Divisas
                [TipoDeDivisa.ARS] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesosArgentinos,
                [TipoDeDivisa.ATS] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ChelinesAustríacos,
                [TipoDeDivisa.BEF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancosBelgas,
                [TipoDeDivisa.DEM] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_MarcosAlemanes,
                [TipoDeDivisa.ESP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesetasEspañolas,
                [TipoDeDivisa.FIM] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_MarcosFinlandeses,
                [TipoDeDivisa.FRF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancosFranceses,
                [TipoDeDivisa.GRD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DracmasGriegos,
                [TipoDeDivisa.IEP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibrasIrlandesas,
                [TipoDeDivisa.ITL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LirasItalianas,
                [TipoDeDivisa.LUF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancosLuxemburgueses,
                [TipoDeDivisa.NLG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorinesNeerlandeses,
                [TipoDeDivisa.PTE] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_EscudosPortugueses,
                [TipoDeDivisa.AUD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresAustralianos,
                [TipoDeDivisa.BGN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LevaBúlgaros,
                [TipoDeDivisa.CAD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresCanadienses,
                [TipoDeDivisa.CHF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FrancosSuizos,
                [TipoDeDivisa.CYP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibrasChipriotas,
                [TipoDeDivisa.CZK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronasChecas,
                [TipoDeDivisa.DKK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronasDanesas,
                [TipoDeDivisa.EEK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronasEstonas,
                [TipoDeDivisa.EUR] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_Euros,
                [TipoDeDivisa.GBP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibrasEsterlinas,
                [TipoDeDivisa.HKD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresHongKong,
                [TipoDeDivisa.HUF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorinesHúngaros,
                [TipoDeDivisa.ISK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronasIslandesas,
                [TipoDeDivisa.JPY] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_YenesJaponeses,
                [TipoDeDivisa.KRW] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_WonesSurcoreanos,
                [TipoDeDivisa.LTL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LitasLituanos,
                [TipoDeDivisa.LVL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LatsLetones,
                [TipoDeDivisa.MTL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LirasMaltesas,
                [TipoDeDivisa.NOK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronasNoruegas,
                [TipoDeDivisa.NZD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresNeozelandeses,
                [TipoDeDivisa.PLN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ZlotysPolacos,
                [TipoDeDivisa.ROL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LeusRumanos,
                [TipoDeDivisa.SEK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronasSuecas,
                [TipoDeDivisa.SGD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresSingapur,
                [TipoDeDivisa.SIT] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_TolaresEslovenos,
                [TipoDeDivisa.SKK] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CoronasEslovacas,
                [TipoDeDivisa.TRL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LirasTurcas,
                [TipoDeDivisa.USD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresEstadounidenses,
                [TipoDeDivisa.ZAR] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_RandsSudafricanos,
                [TipoDeDivisa.CLP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesosChilenos,
                [TipoDeDivisa.CUF] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_UnidadesDeFomento,
                [TipoDeDivisa.PEN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_SolesPeruanos,
                [TipoDeDivisa.AWG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorinesArubeños,
                [TipoDeDivisa.BSD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresBahameños,
                [TipoDeDivisa.BBD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresBarbadenses,
                [TipoDeDivisa.BMD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresBermudeños,
                [TipoDeDivisa.BOB] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_BolivianosBolivianos,
                [TipoDeDivisa.BRL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_RealesBrasileños,
                [TipoDeDivisa.CVE] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_EscudosCaboverdianos,
                [TipoDeDivisa.KYD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresIslasCaimán,
                [TipoDeDivisa.COP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesosColombianos,
                [TipoDeDivisa.CRC] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ColonesCostarricenses,
                [TipoDeDivisa.CUC] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesosCubanos,
                [TipoDeDivisa.DOP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesosDominicanos,
                [TipoDeDivisa.XCD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresDelCaribeOriental,
                [TipoDeDivisa.SVC] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_ColonesSalvadoreños,
                [TipoDeDivisa.FKP] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LibrasMalvinenses,
                [TipoDeDivisa.GTQ] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_QuetzalesGuatemaltecos,
                [TipoDeDivisa.HTG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_GourdesHaitianas,
                [TipoDeDivisa.HNL] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_LempirasDeHonduras,
                [TipoDeDivisa.JMD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresJamaicanos,
                [TipoDeDivisa.MVR] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_RupiasMaldivas,
                [TipoDeDivisa.MXN] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesosMexicanos,
                [TipoDeDivisa.ANG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_FlorinesAntillanos,
                [TipoDeDivisa.NIO] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_CórdobasNicaragüenses,
                [TipoDeDivisa.PAB] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_BalboasPanameños,
                [TipoDeDivisa.PYG] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_GuaraníesParaguayos,
                [TipoDeDivisa.SBD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresDeLasIslasSalomón,
                [TipoDeDivisa.TTD] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_DólaresTrinitenses,
                [TipoDeDivisa.UYU] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_PesosUruguayos,
                [TipoDeDivisa.VEB] = Utilities.Recursos.Resources.MAMBAlibrary_Constantes_Divisa_BolívaresFuertesVenezolanos
                #endregion
            };

            // Every key here is also in the name tables, and each value is the number of units of
            // that currency per euro. A currency present here is converted locally and never
            // queried remotely, so adding an entry moves that currency from the network path to
            // the fixed path in ObtenerFactorDeConversiónDeDivisa.
            paridadesConElEuro = new ConcurrentDictionary<TipoDeDivisa, decimal>
            {
                #region Paridades con el Euro
                [TipoDeDivisa.ATS] = 13.7603M,
                [TipoDeDivisa.BEF] = 40.3399M,
                [TipoDeDivisa.DEM] = 1.95583M,
                [TipoDeDivisa.ESP] = 166.386M,
                [TipoDeDivisa.FIM] = 5.94573M,
                [TipoDeDivisa.FRF] = 6.55957M,
                [TipoDeDivisa.GRD] = 340.75M,
                [TipoDeDivisa.IEP] = 0.787564M,
                [TipoDeDivisa.ITL] = 1936.27M,
                [TipoDeDivisa.LUF] = 40.3399M,
                [TipoDeDivisa.NLG] = 2.20371M,
                [TipoDeDivisa.PTE] = 200.482M,
                [TipoDeDivisa.CYP] = 0.585274M,
                [TipoDeDivisa.EEK] = 15.6466M,
                [TipoDeDivisa.EUR] = 1M,
                [TipoDeDivisa.LTL] = 3.45280M,
                [TipoDeDivisa.LVL] = 0.70280M,
                [TipoDeDivisa.MTL] = 0.42930M,
                [TipoDeDivisa.SIT] = 239.64M,
                [TipoDeDivisa.SKK] = 30.126M
                #endregion
            };
        }
        #endregion
    }
}
