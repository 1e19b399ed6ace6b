/*
 * Holds one geographic position in two linked forms: latitude and longitude in degrees, and a UTM
 * zone, band letter, easting and northing in metres. It also holds reverse-geocoded address fields
 * and an elevation that no conversion touches. Changing latitude or longitude runs the forward
 * conversion on the chosen ellipsoid and overwrites zone, band and the UTM pair; changing zone,
 * band, easting or northing runs the inverse conversion and overwrites latitude and longitude.
 * Unless told not to, either conversion then starts an asynchronous reverse-geocoding lookup whose
 * answer comes back through the address setters. Each single-value setter notifies bound views and
 * raises the location-modified event, while JSON reads and writes use the private fields, so they
 * trigger neither conversions nor events.
 */
using BrivaTo.MAMBA.Geoutility.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace BrivaTo.MAMBA.Geoutility.Clases.Modelos
{
    /// <summary>
    /// Inherits the view-notification helper; the calls below show that
    /// NotificarAVistaCambioEnLaPropiedad accepts one property name or several at once.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_NombreDeClaseTexto))]
    public class Ubicación : NotificaciónAVistas
    {
        #region Campos
        #region Campos privados
        /// <summary>
        /// Backing delegate for the public event. Every setter invokes it with ?.Invoke, so when
        /// nothing is subscribed nothing is called. It has no JsonProperty attribute and Clonar
        /// does not copy it, so subscribers stay with the original object.
        /// </summary>
        private EventoDeObjetoModificado _eventoDeUbicaciónModificada;

        //Constructor vacío para json
        [JsonConstructor]
        public Ubicación()
        {
            // Sets only the ellipsoid constants. All coordinates stay at 0 and the band at '\0'
            // until JSON fills the fields or a caller assigns a position. A JSON document that
            // carries "a" and "eccSquared" overwrites these constants after construction.
            AsignarElipsoide(NombresDeDatum.ETRS89);
        }
        /// <summary>
        /// Builds from geographic degrees. The datum only picks the ellipsoid constants used by
        /// both conversions; no datum shift is applied anywhere in this class.
        /// </summary>
        public Ubicación(double latitud, double longitud, NombresDeDatum NombreDatum = NombresDeDatum.ETRS89, bool calcularDirección = true)
        {
            AsignarElipsoide(NombreDatum);
            // The coordinates are always stored and converted to UTM; the address lookup runs
            // only when this flag is true.
            if (calcularDirección)
            {
                // Passing false skips the modified event, because no handler can be attached to an
                // object that is still being constructed. The UTM conversion and the address
                // lookup still run inside that call.
                AsignarNuevaUbicación(latitud, longitud, false);
            }
            else
            {
                // The fields are written directly so that no setter runs. CalcularUTMyMGRS(false)
                // then fills zone, band, X and Y without a lookup, which leaves every address
                // field null.
                _latitud = latitud;
                _longitud = longitud;
                CalcularUTMyMGRS(false);
            }
        }
        /// <summary>
        /// Builds from UTM metres and a zone number. Z is stored as given and takes no part in
        /// either conversion.
        /// </summary>
        public Ubicación(double coordenadaX, double coordenadaY, double coordenadaZ, int huso, NombresDeDatum NombreDatum = NombresDeDatum.ETRS89, bool calcularDirección = true)
        {
            _coordenadaX = coordenadaX;
            _coordenadaY = coordenadaY;
            _coordenadaZ = coordenadaZ;
            _huso = huso;
            // The ellipsoid has to be set before CalcularUbicación runs, because the inverse
            // series divide by the semi-major axis and are built from the eccentricity squared.
            AsignarElipsoide(NombreDatum);
            // The geographic coordinates are always computed; the flag only decides the address lookup.
            CalcularUbicación(calcularDirección);
        }

        /// <summary>
        /// The JSON names sit on the private fields and the public properties are marked
        /// JsonIgnore, so Newtonsoft reads and writes these fields without going through the
        /// setters. "lat" and "lon" hold decimal degrees.
        /// </summary>
        [JsonProperty("lat")]
        private double _latitud;
        [JsonProperty("lon")]
        private double _longitud;
        /// <summary>
        /// Semi-major axis in metres. AsignarElipsoide sets it, ObtenerElipsoide matches it, and it
        /// is hidden from property grids.
        /// </summary>
        [JsonProperty("a")]
        [Browsable(false)]
        private double _semiejeMayor;
        /// <summary>
        /// First eccentricity squared of the ellipsoid. Both conversions build their series from
        /// it, and ObtenerElipsoide compares it exactly against the known constants.
        /// </summary>
        [JsonProperty("eccSquared")]
        [Browsable(false)]
        private double _excentricidadAlCuadrado;
        /// <summary>
        /// For longitudes from -180 up to but not including 180, the forward conversion writes
        /// zones 1 to 60 here, apart from the special cases. The value stays 0 until a conversion
        /// runs or a zone is assigned.
        /// </summary>
        [JsonProperty("huso")]
        private int _huso;
        /// <summary>
        /// Latitude band letter from 'C' to 'X', or '?' outside -80 to 84 degrees. The value is
        /// '\0' on an object that the forward conversion has not yet reached.
        /// </summary>
        [JsonProperty("banda")]
        private char _banda;
        /// <summary>
        /// Easting (X) and northing (Y) in metres, with the 500,000 m false easting and, for
        /// negative latitudes, the 10,000,000 m false northing already included.
        /// </summary>
        [JsonProperty("coordenadaX")]
        private double _coordenadaX;
        [JsonProperty("coordenadaY")]
        private double _coordenadaY;
        [JsonProperty("coordenadaZ")]
        private double _coordenadaZ;
        /// <summary>
        /// These fields use the same key names that CalcularDirección reads from the lookup's
        /// answer. When a key is absent, they hold the not-found resource text.
        /// </summary>
        [JsonProperty("display_name")]
        private string _nombreCompleto;
        [JsonProperty("office")]
        private string _empresa;
        [JsonProperty("road")]
        private string _calle;
        /// <summary>
        /// Holds -1 when the lookup gave no purely numeric house number.
        /// </summary>
        [JsonProperty("house_number")]
        private int _númeroDePolicía;
        [JsonProperty("suburb")]
        private string _barrio;
        [JsonProperty("city_district")]
        private string _distrito;
        [JsonProperty("postcode")]
        private string _códigoPostal;
        [JsonProperty("city")]
        private string _ciudad;
        [JsonProperty("county")]
        private string _provincia;
        [JsonProperty("state")]
        private string _comunidadAutónoma;
        [JsonProperty("country")]
        private string _país;
        #endregion
        #region Campos públicos
        /// <summary>
        /// Custom accessors store subscriptions in the private delegate. Handlers receive the
        /// property name, its type, and the old and new values. AsignarNuevaUbicación instead sends
        /// a clone of the previous state together with this object.
        /// </summary>
        public event EventoDeObjetoModificado EventoDeUbicaciónModificada { add => _eventoDeUbicaciónModificada += value; remove => _eventoDeUbicaciónModificada -= value; }
        /// <summary>
        /// The Display Order values group the geographic (1–2), UTM (11–15) and address (21–30)
        /// properties. RefreshProperties.Repaint asks a property grid to redraw after an edit, so
        /// the recomputed coordinates appear at once.
        /// </summary>
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_LatitudTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_LatitudCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_LatitudDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 1)]
        public double Latitud
        {
            get => _latitud; set
            {
                // Assigning the current value does nothing: no notification, no conversion and no
                // lookup. This pattern repeats in every setter below.
                if (_latitud != value)
                {
                    var valorAnterior = _latitud;
                    _latitud = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Latitud));
                    // Recomputes zone, band, X and Y from the new latitude and the current
                    // longitude, and starts an address lookup. Editing latitude and then longitude
                    // therefore converts and geocodes twice.
                    CalcularUTMyMGRS();
                    // Raised after the conversion, so handlers already see the new UTM values. The
                    // address fields can arrive later from the asynchronous lookup, each with its
                    // own event.
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Latitud), typeof(double), valorAnterior, value));
                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_LongitudTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_LongitudCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_LongitudDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 2)]
        public double Longitud
        {
            get => _longitud; set
            {
                if (_longitud != value)
                {
                    var valorAnterior = _longitud;
                    _longitud = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Longitud));
                    // Follows the same order as Latitud: notify, convert with a lookup, then raise
                    // the event with the old longitude.
                    CalcularUTMyMGRS();
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Longitud), typeof(double), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_HusoTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_HusoCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_HusoDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 11)]
        public int Huso
        {
            get => _huso; set
            {
                if (_huso != value)
                {
                    var valorAnterior = _huso;
                    _huso = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Huso));
                    // Recomputes latitude and longitude from the unchanged X and Y in the new
                    // zone. Each zone step moves the central meridian 6 degrees, so changing zone
                    // 30 to 31 moves it from -3 to 3 and shifts the longitude by the same amount.
                    CalcularUbicación();
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Huso), typeof(int), valorAnterior, value));
                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_BandaTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_BandaCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_BandaDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 12)]
        public char Banda
        {
            get => _banda; set
            {
                if (_banda != value)
                {
                    var valorAnterior = _banda;
                    _banda = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Banda));
                    // The inverse conversion reads the band only on one side or the other of 'N'.
                    // Moving between two letters on the same side recomputes the same latitude and
                    // longitude, though the notification and lookup still run.
                    CalcularUbicación();
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Banda), typeof(char), valorAnterior, value));
                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaXTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaXCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaXDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 13)]
        public double CoordenadaX
        {
            get => _coordenadaX; set
            {
                if (_coordenadaX != value)
                {
                    var valorAnterior = _coordenadaX;
                    _coordenadaX = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CoordenadaX));
                    // Runs the inverse conversion with the current zone and band, which rewrites
                    // latitude and longitude and starts a lookup. Zone and band themselves are not
                    // re-derived from the result.
                    CalcularUbicación();
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CoordenadaX), typeof(double), valorAnterior, value));
                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaYTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaYCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaYDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 14)]
        public double CoordenadaY
        {
            get => _coordenadaY; set
            {
                if (_coordenadaY != value)
                {
                    var valorAnterior = _coordenadaY;
                    _coordenadaY = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CoordenadaY));
                    CalcularUbicación();
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CoordenadaY), typeof(double), valorAnterior, value));
                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaZTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaZCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CoordenadaZDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 15)]
        public double CoordenadaZ
        {
            get => _coordenadaZ; set
            {
                if (_coordenadaZ != value)
                {
                    var valorAnterior = _coordenadaZ;
                    _coordenadaZ = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CoordenadaZ));
                    // Elevation enters no formula, so only the notification and the event follow.
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CoordenadaZ), typeof(double), valorAnterior, value));
                }
            }
        }
        /// <summary>
        /// Hidden from property grids, but the lookup still writes it through this setter, so it
        /// notifies views and raises the modified event like the others.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public string NombreCompleto
        {
            get => _nombreCompleto; set
            {
                if (_nombreCompleto != value)
                {
                    var valorAnterior = _nombreCompleto;
                    _nombreCompleto = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(NombreCompleto));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NombreCompleto), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_EmpresaTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_EmpresaCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_EmpresaDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 21)]
        public string Empresa
        {
            // Address setters like this one only store, notify and raise the event. No conversion
            // follows, so editing an address never moves the position.
            get => _empresa; set
            {
                if (_empresa != value)
                {
                    var valorAnterior = _empresa;
                    _empresa = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Empresa));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Empresa), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CalleTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CalleCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CalleDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 22)]
        public string Calle
        {
            get => _calle; set
            {
                if (_calle != value)
                {
                    var valorAnterior = _calle;
                    _calle = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Calle));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Calle), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_NúmeroDePolicíaTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_NúmeroDePolicíaCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_NúmeroDePolicíaDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 23)]
        public int NúmeroDePolicía
        {
            get => _númeroDePolicía; set
            {
                if (_númeroDePolicía != value)
                {
                    var valorAnterior = _númeroDePolicía;
                    _númeroDePolicía = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroDePolicía));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(NúmeroDePolicía), typeof(int), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_BarrioTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_BarrioCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_BarrioDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 24)]
        public string Barrio
        {
            get => _barrio; set
            {
                if (_barrio != value)
                {
                    var valorAnterior = _barrio;
                    _barrio = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Barrio));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Barrio), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_DistritoTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_DistritoCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_DistritoDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 25)]
        public string Distrito
        {
            get => _distrito; set
            {
                if (_distrito != value)
                {
                    var valorAnterior = _distrito;
                    _distrito = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Distrito));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Distrito), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CódigoPostalTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CódigoPostalCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CódigoPostalDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 26)]
        public string CódigoPostal
        {
            get => _códigoPostal; set
            {
                if (_códigoPostal != value)
                {
                    var valorAnterior = _códigoPostal;
                    _códigoPostal = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CódigoPostal));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CódigoPostal), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CiudadTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CiudadCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_CiudadDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 27)]
        public string Ciudad
        {
            get => _ciudad; set
            {
                if (_ciudad != value)
                {
                    var valorAnterior = _ciudad;
                    _ciudad = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Ciudad));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Ciudad), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_ProvinciaTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_ProvinciaCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_ProvinciaDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 28)]
        public string Provincia
        {
            get => _provincia; set
            {
                if (_provincia != value)
                {
                    var valorAnterior = _provincia;
                    _provincia = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Provincia));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Provincia), typeof(string), valorAnterior, value));
                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_ComunidadAutónomaTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_ComunidadAutónomaCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_ComunidadAutónomaDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 29)]
        public string ComunidadAutónoma
        {
            get => _comunidadAutónoma; set
            {
                if (_comunidadAutónoma != value)
                {
                    var valorAnterior = _comunidadAutónoma;
                    _comunidadAutónoma = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ComunidadAutónoma));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(ComunidadAutónoma), typeof(string), valorAnterior, value));

                }
            }
        }
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_PaísTexto))]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_PaísCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAgeoutility_Atributos_Ubicación_PaísDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 30)]
        public string País
        {
            get => _país; set
            {
                if (_país != value)
                {
                    var valorAnterior = _país;
                    _país = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(País));
                    _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(País), typeof(string), valorAnterior, value));

                }
            }
        }
        [JsonIgnore]
        public Ubicación RespaldoDeUbicación
        {
            // Each read returns a fresh copy from Clonar, so changes to the returned object never
            // reach this one.
            get => Clonar(); set
            {
                // Copies every field straight from the given object and bypasses the setters. No
                // conversion, lookup or modified event runs; only the single grouped notification
                // below does. A null value throws on this first read.
                _latitud = value.Latitud;
                _longitud = value.Longitud;
                // The ellipsoid fields are private but can be read on the other instance, because
                // it is the same class.
                _semiejeMayor = value._semiejeMayor;
                _excentricidadAlCuadrado = value._excentricidadAlCuadrado;
                _huso = value.Huso;
                _banda = value.Banda;
                _coordenadaX = value.CoordenadaX;
                _coordenadaY = value.CoordenadaY;
                _coordenadaZ = value.CoordenadaZ;
                _nombreCompleto = value.NombreCompleto;
                _empresa = value.Empresa;
                _calle = value.Calle;
                _númeroDePolicía = value.NúmeroDePolicía;
                _barrio = value.Barrio;
                _distrito = value.Distrito;
                _códigoPostal = value.CódigoPostal;
                _ciudad = value.Ciudad;
                _provincia = value.Provincia;
                _comunidadAutónoma = value.ComunidadAutónoma;
                _país = value.País;
                // Names all eighteen public value properties in one call, so bound views refresh
                // together after the bulk copy.
                NotificarAVistaCambioEnLaPropiedad(nameof(Latitud), nameof(Longitud), nameof(Huso), nameof(Banda), nameof(CoordenadaX), nameof(CoordenadaY), nameof(CoordenadaZ), nameof(NombreCompleto), nameof(Empresa), nameof(Calle), nameof(NúmeroDePolicía), nameof(Barrio), nameof(Distrito), nameof(CódigoPostal), nameof(Ciudad), nameof(Provincia), nameof(ComunidadAutónoma), nameof(País));
            }
        }
        #endregion
        #endregion
        #region Métodos
        #region Métodos privados
        /// <summary>
        /// Example: 180 degrees gives π, and 40 degrees gives about 0.6981 radians.
        /// </summary>
        private double GradosARadianes(double grados)//Converts degrees to radians.
        {
            return grados * Math.PI / 180.0;
        }
        /// <summary>
        /// Inverse of GradosARadianes; for example, π/2 gives 90.
        /// </summary>
        private double RadianesAGrados(double radianes)//Converts radians to degrees.
        {
            return radianes / Math.PI * 180.0;
        }
        /// <summary>
        /// Copies one ellipsoid's semi-major axis and eccentricity squared into the fields. ETRS89,
        /// WGS84 and EUREF89 all receive the GRS1980 pair, so ObtenerElipsoide cannot tell these
        /// datums apart afterwards.
        /// </summary>
        private void AsignarElipsoide(NombresDeDatum datum)
        {
            switch (datum)
            {
                case NombresDeDatum.Airy:
                    _semiejeMayor = 6377563.0;                 _excentricidadAlCuadrado = 0.00667054;                 break;
                case NombresDeDatum.AustralianNational:
                    _semiejeMayor = 6378160.0;                 _excentricidadAlCuadrado = 0.006694542;                 break;
                case NombresDeDatum.Bessel1841:
                    _semiejeMayor = 6377397.0;                 _excentricidadAlCuadrado = 0.006674372;                 break;
                case NombresDeDatum.Bessel1841Nambia:
                    _semiejeMayor = 6377484.0;                 _excentricidadAlCuadrado = 0.006674372;                 break;
                case NombresDeDatum.Clarke1866:
                    _semiejeMayor = 6378206.4;                 _excentricidadAlCuadrado = 0.006768658;                 break;
                case NombresDeDatum.Clarke1880:
                    _semiejeMayor = 6378249.145;                 _excentricidadAlCuadrado = 0.006803511;                 break;
                case NombresDeDatum.Everest:
                    _semiejeMayor = 6377276.345;                 _excentricidadAlCuadrado = 0.006637847;                 break;
                case NombresDeDatum.Fischer1960Mercury:
                    _semiejeMayor = 6378166.0;                 _excentricidadAlCuadrado = 0.006693422;                 break;
                case NombresDeDatum.Fischer1968:
                    _semiejeMayor = 6378150.0;                 _excentricidadAlCuadrado = 0.006693422;                 break;
                case NombresDeDatum.GRS1967:
                    _semiejeMayor = 6378160.0;                 _excentricidadAlCuadrado = 0.006694605;                 break;
                case NombresDeDatum.GRS1980:
                    _semiejeMayor = 6378137.0;                 _excentricidadAlCuadrado = 0.00669438;                 break;
                case NombresDeDatum.Helmert1906:
                    _semiejeMayor = 6378200.0;                 _excentricidadAlCuadrado = 0.006693422;                 break;
                case NombresDeDatum.Hough:
                    _semiejeMayor = 6378270.0;                 _excentricidadAlCuadrado = 0.00672267;                 break;
                case NombresDeDatum.International:
                    _semiejeMayor = 6378388.0;                 _excentricidadAlCuadrado = 0.00672267;                 break;
                case NombresDeDatum.Krassovsky:
                    _semiejeMayor = 6378245.0;                 _excentricidadAlCuadrado = 0.006693422;                 break;
                case NombresDeDatum.ModifiedAiry:
                    _semiejeMayor = 6377340.189;                 _excentricidadAlCuadrado = 0.00667054;                 break;
                case NombresDeDatum.ModifiedEverest:
                    _semiejeMayor = 6377304.063;                 _excentricidadAlCuadrado = 0.006637847;                 break;
                case NombresDeDatum.ModifiedFischer1960:
                    _semiejeMayor = 6378155.0;                 _excentricidadAlCuadrado = 0.006693422;                 break;
                case NombresDeDatum.SouthAmerican1969:
                    _semiejeMayor = 6378160.0;                 _excentricidadAlCuadrado = 0.006694542;                 break;
                case NombresDeDatum.WGS60:
                    _semiejeMayor = 6378165.0;                 _excentricidadAlCuadrado = 0.006693422;                 break;
                case NombresDeDatum.WGS66:
                    _semiejeMayor = 6378145.0;                 _excentricidadAlCuadrado = 0.006694542;                 break;
                case NombresDeDatum.WGS72:
                    _semiejeMayor = 6378135.0;                 _excentricidadAlCuadrado = 0.006694318;                 break;
                case NombresDeDatum.ED50:
                    _semiejeMayor = 6378388.0;                 _excentricidadAlCuadrado = 0.00672267;                 break;
                case NombresDeDatum.ETRS89:
                case NombresDeDatum.WGS84:
                case NombresDeDatum.EUREF89:
                    _semiejeMayor = 6378137.0;                 _excentricidadAlCuadrado = 0.00669438;                 break;
                // An enum value without a case leaves both fields as they were.
                default:
                    break;
            }
        }
        /// <summary>
        /// Forward conversion: picks the zone, evaluates the transverse Mercator series with
        /// central scale factor 0.9996, then picks the band. Results go straight into the fields
        /// rather than through setters, so no modified event is raised for zone, band, X or Y.
        /// </summary>
        private void CalcularUTMyMGRS(bool calcularDirección = true)//Convert Geographic coordinates (Latitude, Longitude, Datum) to Universal Transverse Mercator coordinates (Zone, Easting, Northing).
        {
            int husoCalculado;
            // Traced example used below: latitude 40.4 and longitude -3.7 on the GRS1980
            // constants.
            var longitudGrados = _longitud;
            var latitudRad = GradosARadianes(_latitud);
            var longitudRad = GradosARadianes(longitudGrados);
            int meridianoCentral;
            double meridianoCentralRad, ePrimaCuadrado, radioDeCurvatura, tangenteCuadrado, términoC, términoA, arcoDeMeridiano, este, norte;
            char letraDeBanda;

            // These two tests come before both the general formula and the Svalbard cases.
            // Example: latitude 60 and longitude 5 give zone 32 here, where the formula would give
            // 31.
            if (longitudGrados >= 8 && longitudGrados <= 13D && _latitud > 54.5 && _latitud < 58) { husoCalculado = 32; }//Special zone for southwestern Norway.
            else if (_latitud >= 56D && _latitud < 64 && longitudGrados >= 3D && longitudGrados < 12D) { husoCalculado = 32; }
            else
            {
                // Integer truncation of (longitude + 180) / 6 plus one. For -3.7: 176.3 / 6 =
                // 29.38, truncated to 29, so zone 30. Longitude 180 yields 61.
                husoCalculado = (int)((longitudGrados + 180) / 6) + 1;

                switch (_latitud)//Special zones for Svalbard.
                {
                    // Between 72 and 84 degrees north only these four zones replace the formula,
                    // and east of 42 degrees the formula's zone stands. Example: latitude 78 and
                    // longitude 10 give 33 instead of the formula's 32.
                    case var @case when @case >= 72 && @case < 84:
                        if (longitudGrados >= 0 && longitudGrados < 9) { husoCalculado = 31; }
                        else if (longitudGrados >= 9 && longitudGrados < 21) { husoCalculado = 33; }
                        else if (longitudGrados >= 21 && longitudGrados < 33) { husoCalculado = 35; }
                        else if (longitudGrados >= 33 && longitudGrados < 42) { husoCalculado = 37; }
                        break;
                }
            }

            // Central meridian in whole degrees. For zone 30: 29 × 6 − 180 + 3 = −3.
            meridianoCentral = ((husoCalculado - 1) * 6) - 180 + 3;
            meridianoCentralRad = GradosARadianes(meridianoCentral);
            // Second eccentricity squared. For GRS1980: 0.00669438 / 0.99330562 ≈ 0.0067395.
            ePrimaCuadrado = _excentricidadAlCuadrado / (1 - _excentricidadAlCuadrado);
            // Radius of curvature in the prime vertical at this latitude, in metres.
            radioDeCurvatura = _semiejeMayor / Math.Sqrt(1 - _excentricidadAlCuadrado * Math.Sin(latitudRad) * Math.Sin(latitudRad));
            tangenteCuadrado = Math.Tan(latitudRad) * Math.Tan(latitudRad);
            términoC = ePrimaCuadrado * Math.Cos(latitudRad) * Math.Cos(latitudRad);
            // Longitude offset from the central meridian, in radians, scaled by cos(latitude). It
            // is 0 for a point on the central meridian.
            términoA = Math.Cos(latitudRad) * (longitudRad - meridianoCentralRad);
            // Meridian arc length from the equator to this latitude, as a series in the
            // eccentricity squared. It is 0 at the equator.
            arcoDeMeridiano = _semiejeMayor * (((1 - _excentricidadAlCuadrado / 4 - 3 * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 64 - 5 * _excentricidadAlCuadrado * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 256) * latitudRad) - ((3 * _excentricidadAlCuadrado / 8 + 3 * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 32 + 45 * _excentricidadAlCuadrado * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 1024) * Math.Sin(2 * latitudRad)) + (((15 * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 256 + 45 * _excentricidadAlCuadrado * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 1024) * Math.Sin(4 * latitudRad)) - (35 * _excentricidadAlCuadrado * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 3072 * Math.Sin(6 * latitudRad))));
            // Applies the 0.9996 scale factor and adds the 500,000 m false easting. On the central
            // meridian términoA is 0, so the easting is exactly 500,000.
            este = 0.9996 * radioDeCurvatura * (términoA + ((1 - tangenteCuadrado + términoC) * términoA * términoA * términoA / 6) + ((5 - 18 * tangenteCuadrado + tangenteCuadrado * tangenteCuadrado + 72 * términoC - 58 * ePrimaCuadrado) * términoA * términoA * términoA * términoA * términoA / 120)) + 500000;
            // Northing before any hemisphere offset. At latitude 0 both the arc and the tangent
            // are 0, so it is 0.
            norte = 0.9996 * (arcoDeMeridiano + radioDeCurvatura * Math.Tan(latitudRad) * ((términoA * términoA / 2) + ((5 - tangenteCuadrado + 9 * términoC + 4 * términoC * términoC) * términoA * términoA * términoA * términoA / 24) + ((61 - 58 * tangenteCuadrado + tangenteCuadrado * tangenteCuadrado + 600 * términoC - 330 * ePrimaCuadrado) * términoA * términoA * términoA * términoA * términoA * términoA / 720)));
            // Only strictly negative latitudes get the false northing. Latitude 0 keeps northing 0
            // and gets band 'N'.
            if (_latitud < 0) { norte += 10000000; }

            // Overwrites any zone a caller set through Huso, so that choice lasts only until the
            // next latitude or longitude change.
            _huso = husoCalculado;
            _coordenadaX = este;
            _coordenadaY = norte;

            // Uses eight-degree bands from −80, except the top band 'X', which spans 72 to 84
            // inclusive. Example: 40.4 falls in [40, 48) and gives 'T'. Anything above 84 or below
            // −80 gives '?'.
            switch (_latitud)//Return zone letter from UTM coords.
            {
                case var @case when @case <= 84 && @case >= 72: letraDeBanda = 'X'; break;
                case var @case when @case < 72 && @case >= 64: letraDeBanda = 'W'; break;
                case var @case when @case < 64 && @case >= 56: letraDeBanda = 'V'; break;
                case var @case when @case < 56 && @case >= 48: letraDeBanda = 'U'; break;
                case var @case when @case < 48 && @case >= 40: letraDeBanda = 'T'; break;
                case var @case when @case < 40 && @case >= 32: letraDeBanda = 'S'; break;
                case var @case when @case < 32 && @case >= 24: letraDeBanda = 'R'; break;
                case var @case when @case < 24 && @case >= 16: letraDeBanda = 'Q'; break;
                case var @case when @case < 16 && @case >= 8: letraDeBanda = 'P'; break;
                case var @case when @case < 8 && @case >= 0: letraDeBanda = 'N'; break;
                case var @case when @case < 0 && @case >= -8: letraDeBanda = 'M'; break;
                case var @case when @case < -8 && @case >= -16: letraDeBanda = 'L'; break;
                case var @case when @case < -16 && @case >= -24: letraDeBanda = 'K'; break;
                case var @case when @case < -24 && @case >= -32: letraDeBanda = 'J'; break;
                case var @case when @case < -32 && @case >= -40: letraDeBanda = 'H'; break;
                case var @case when @case < -40 && @case >= -48: letraDeBanda = 'G'; break;
                case var @case when @case < -48 && @case >= -56: letraDeBanda = 'F'; break;
                case var @case when @case < -56 && @case >= -64: letraDeBanda = 'E'; break;
                case var @case when @case < -64 && @case >= -72: letraDeBanda = 'D'; break;
                case var @case when @case < -72 && @case >= -80: letraDeBanda = 'C'; break;
                default: letraDeBanda = '?'; break;
            }
            _banda = letraDeBanda;
            // The lookup starts before the notification below and is not awaited, so views can be
            // told of the new UTM values while the lookup is still running.
            if (calcularDirección) CalcularDirección();//Calcular dirección - asíncrono.
            // Only the four UTM properties are named here; latitude and longitude are not.
            NotificarAVistaCambioEnLaPropiedad(nameof(Huso), nameof(Banda), nameof(CoordenadaX), nameof(CoordenadaY));
        }
        /// <summary>
        /// Inverse conversion: turns zone, band, easting and northing back into latitude and
        /// longitude through the footpoint-latitude series. Zone and band are read as inputs and
        /// left unchanged.
        /// </summary>
        private void CalcularUbicación(bool calcularDirección = true)//Convert UTM coordinates (Zone, Easting, Northing) to Geographic coordinates (Latitude, Longitude, Datum).
        {
            // Auxiliary eccentricity term for the footpoint series; about 0.0016792 for GRS1980.
            var e1 = (1 - Math.Sqrt(1 - _excentricidadAlCuadrado)) / (1 + Math.Sqrt(1 - _excentricidadAlCuadrado));
            // Removes the 500,000 m false easting. The result is negative west of the central
            // meridian.
            var esteSinFalso = _coordenadaX - 500000;
            // A band below 'N' is south of the equator, so its 10,000,000 m false northing is
            // removed. With no band yet (the UTM constructor) the point is taken as northern.
            var norteSinFalso = _banda >= 'N' || _banda == '\0' ? _coordenadaY : _coordenadaY - 10000000;//N
            // Same central-meridian formula as the forward conversion; for example, zone 31 gives
            // 3 degrees.
            var meridianoCentral = ((_huso - 1) * 6) - 180 + 3;
            var ePrimaCuadrado = _excentricidadAlCuadrado / (1 - _excentricidadAlCuadrado);
            // Rectifying latitude: the unscaled northing divided by the same series factor that
            // leads the meridian-arc formula in the forward conversion.
            var mu = norteSinFalso / 0.9996 / (_semiejeMayor * ((1 - _excentricidadAlCuadrado / 4 - 3 * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 64 - 5 * _excentricidadAlCuadrado * _excentricidadAlCuadrado * _excentricidadAlCuadrado / 256)));//Internal calculations 1
            // Footpoint latitude in radians, whose meridian arc matches the northing. The later
            // terms correct from this value toward the point's latitude.
            var ZLAT1 = mu + (3 * e1 / 2 - 27 * e1 * e1 * e1 / 32) * Math.Sin(2 * mu) + (21 * e1 * e1 / 16 - 55 * e1 * e1 * e1 * e1 / 32) * Math.Sin(4 * mu) + 151 * e1 * e1 * e1 / 96 * Math.Sin(6 * mu);//Internal calculations 2
            var radioDeCurvatura = _semiejeMayor / Math.Sqrt(1 - _excentricidadAlCuadrado * Math.Sin(ZLAT1) * Math.Sin(ZLAT1));//v
            var tangenteCuadrado = Math.Tan(ZLAT1) * Math.Tan(ZLAT1);
            var términoC = ePrimaCuadrado * Math.Cos(ZLAT1) * Math.Cos(ZLAT1);
            // Radius of curvature in the meridian at the footpoint latitude.
            var radioMeridiano = _semiejeMayor * (1 - _excentricidadAlCuadrado) / Math.Pow(1 - _excentricidadAlCuadrado * Math.Sin(ZLAT1) * Math.Sin(ZLAT1), 1.5);//p
            // Scaled easting offset. When X is 500,000 it is 0, so latitude equals the footpoint
            // latitude and longitude equals the central meridian.
            var términoD = esteSinFalso / (radioDeCurvatura * 0.9996);
            var latitudCalculada = ZLAT1 - (radioDeCurvatura * Math.Tan(ZLAT1) / radioMeridiano * ((términoD * términoD / 2) - ((5 + 3 * tangenteCuadrado + 10 * términoC - 4 * términoC * términoC - 9 * ePrimaCuadrado) * términoD * términoD * términoD * términoD / 24) + ((61 + 90 * tangenteCuadrado + 298 * términoC + 45 * tangenteCuadrado * tangenteCuadrado - 252 * ePrimaCuadrado - 3 * términoC * términoC) * términoD * términoD * términoD * términoD * términoD * términoD / 720)));
            latitudCalculada = RadianesAGrados(latitudCalculada);
            var longitudCalculada = (términoD - ((1 + 2 * tangenteCuadrado + términoC) * términoD * términoD * términoD / 6) + (((5 - 2 * términoC + 28 * tangenteCuadrado - 3 * términoC * términoC + 8 * ePrimaCuadrado + 24 * tangenteCuadrado * tangenteCuadrado) * términoD * términoD * términoD * términoD * términoD / 120))) / Math.Cos(ZLAT1);
            // Adds the central meridian in degrees. With X = 500,000 in zone 30, the series gives
            // 0 and the result is exactly −3.
            longitudCalculada = meridianoCentral + RadianesAGrados(longitudCalculada);
            // Written to the fields rather than through the setters, so the forward conversion
            // does not run back and no modified event is raised here.
            _latitud = latitudCalculada;
            _longitud = longitudCalculada;
            // As in the forward conversion, the lookup starts before the latitude and longitude
            // notification and is not awaited.
            if (calcularDirección) CalcularDirección();
            NotificarAVistaCambioEnLaPropiedad(nameof(Latitud), nameof(Longitud));
        }
        /// <summary>
        /// This is async void, so callers cannot await it. Results arrive through the property
        /// setters, possibly on a thread-pool thread.
        /// </summary>
        private async void CalcularDirección()
        {
            // The continuation runs whether the lookup succeeded or failed. Because this method is
            // async void, control returns to the converting caller at this await, and the
            // assignments below happen when the continuation runs.
            await Nominatim.GeocodificaciónInversa(this).ContinueWith(tarea =>
            {
                // A failed lookup (network unavailable, for example) reads as an empty answer, so
                // every field is reported as not found, as for a place the geocoder does not find.
                dynamic resultado = tarea.Exception == null ? tarea.Result : new JObject();
                // Indexing a JObject with a missing key gives null, so the ?. chain ends in null
                // and ?? substitutes the not-found text. Each assignment goes through its setter,
                // so every changed field notifies views and raises its own modified event.
                NombreCompleto = resultado["display_name"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                // Address parts are read from the nested "address" object. If that object is
                // absent, every part below becomes the not-found text.
                País = resultado["address"]?["country"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                CódigoPostal = resultado["address"]?["postcode"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                ComunidadAutónoma = resultado["address"]?["state"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                Provincia = resultado["address"]?["county"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                Ciudad = resultado["address"]?["city"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                Distrito = resultado["address"]?["city_district"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                Barrio = resultado["address"]?["suburb"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                Calle = resultado["address"]?["road"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
                // A missing or non-numeric house number (such as "3B") is stored as -1. "Not found"
                // text cannot be used here because the property is an int.
                NúmeroDePolicía = int.TryParse((string)resultado["address"]?["house_number"], out int número) ? número : -1;
                Empresa = resultado["address"]?["office"]?.ToObject<string>() ?? Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado;
            });
        }
        #endregion
        #region Métodos públicos
        /// <summary>
        /// Serializes through Newtonsoft using the JsonProperty fields, so the text has keys such
        /// as "lat", "huso" and "display_name" rather than property names. The event subscribers
        /// are not included.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
        /// <summary>
        /// Field-by-field copy. The parameterless constructor runs first and sets the ETRS89
        /// constants, which the initializer then replaces with this object's own ellipsoid.
        /// </summary>
        public Ubicación Clonar()
        {
            // The initializer can set private fields of the new object because the code is inside
            // the same class. No setter runs, so the copy triggers no conversion, lookup or event.
            return new Ubicación
            {
                _latitud = Latitud,
                _longitud = Longitud,
                _semiejeMayor = _semiejeMayor,
                _excentricidadAlCuadrado = _excentricidadAlCuadrado,
                _huso = Huso,
                _banda = Banda,
                _coordenadaX = CoordenadaX,
                _coordenadaY = CoordenadaY,
                _coordenadaZ = CoordenadaZ,
                _nombreCompleto = NombreCompleto,
                _empresa = Empresa,
                _calle = Calle,
                _númeroDePolicía = NúmeroDePolicía,
                _barrio = Barrio,
                _distrito = Distrito,
                _códigoPostal = CódigoPostal,
                _ciudad = Ciudad,
                _provincia = Provincia,
                _comunidadAutónoma = ComunidadAutónoma,
                _país = País
            };
        }
        /// <summary>
        /// Planar distance in metres from the X and Y of both objects; Z and the zone numbers are
        /// not used. Example: (500000, 4000000) to (503000, 4004000) gives √(3000² + 4000²) = 5000.
        /// A null argument throws.
        /// </summary>
        public double DistanciaEnLíneaRectaA(Ubicación otrasCoordenadas)
        {
            return Math.Sqrt(Math.Pow(CoordenadaX - otrasCoordenadas.CoordenadaX, 2) +
                                Math.Pow(CoordenadaY - otrasCoordenadas._coordenadaY, 2));
        }
        /// <summary>
        /// Creates a new position.
        /// </summary>
        /// <param name="latitud">The latitude.</param>
        /// <param name="longitud">The longitude.</param>
        /// <param name="invocarEventoDeUbicaciónModificada">If true, raises the location changed event.</param>
        public void AsignarNuevaUbicación(double latitud, double longitud, bool invocarEventoDeUbicaciónModificada = true)
        {
            // Uses exact double comparison. Passing the current values leaves everything,
            // including the address, untouched.
            if (Latitud != latitud || Longitud != longitud)
            {
                // The snapshot is taken before the fields change, so the event can carry the
                // previous state as its old value.
                var ubicaciónAnterior = Clonar();
                _latitud = latitud;
                _longitud = longitud;
                // Converts to UTM and always starts an address lookup; this overload has no way to
                // skip it.
                CalcularUTMyMGRS();
                // The event uses the class name as property name, the snapshot as old value, and
                // this live object as new value. A handler that keeps the new value therefore sees
                // any later changes to this object.
                if (invocarEventoDeUbicaciónModificada) { _eventoDeUbicaciónModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Ubicación), typeof(Ubicación), ubicaciónAnterior, this)); }
            }
        }
        /// <summary>
        /// Creates a new position.
        /// </summary>
        /// <param name="huso">The zone.</param>
        /// <param name="utmX">The easting coordinate.</param>
        /// <param name="utmY">The northing coordinate.</param>
        public void AsignarNuevaUbicación(int huso, double utmX, double utmY)
        {
            // This overload raises no modified event and leaves the band as it was, so the inverse
            // conversion uses whatever hemisphere the band already gives.
            if (Huso != huso || CoordenadaX != utmX || CoordenadaY != utmY)
            {
                _huso = huso;
                _coordenadaX = utmX;
                _coordenadaY = utmY;
                // Runs with a lookup. Views are notified only of Latitud and Longitud; the new
                // Huso, CoordenadaX and CoordenadaY are written to fields without a notification.
                CalcularUbicación();
            }
        }

        /// <summary>
        /// Maps the stored constants back to a datum name. The cases are tried top to bottom, and
        /// the first exact match wins.
        /// </summary>
        public NombresDeDatum ObtenerElipsoide()
        {
            switch (true)
            {
                // Exact double equality holds because AsignarElipsoide assigns these same
                // literals. Constants loaded from JSON match only if they equal them exactly.
                case var @case when _semiejeMayor == 6377563.0 && _excentricidadAlCuadrado == 0.00667054:
                    return NombresDeDatum.Airy;
                // When two datums share a pair, the earlier case is returned: an object set to
                // SouthAmerican1969 reports AustralianNational, and one set to ED50 reports
                // International.
                case var case1 when _semiejeMayor == 6378160.0 && _excentricidadAlCuadrado == 0.006694542:
                    return NombresDeDatum.AustralianNational;
                case var case2 when _semiejeMayor == 6377397.0 && _excentricidadAlCuadrado == 0.006674372:
                    return NombresDeDatum.Bessel1841;
                case var case3 when _semiejeMayor == 6377484.0 && _excentricidadAlCuadrado == 0.006674372:
                    return NombresDeDatum.Bessel1841Nambia;
                case var case4 when _semiejeMayor == 6378206.4 && _excentricidadAlCuadrado == 0.006768658:
                    return NombresDeDatum.Clarke1866;
                case var case5 when _semiejeMayor == 6378249.145 && _excentricidadAlCuadrado == 0.006803511:
                    return NombresDeDatum.Clarke1880;
                case var case6 when _semiejeMayor == 6377276.345 && _excentricidadAlCuadrado == 0.006637847:
                    return NombresDeDatum.Everest;
                case var case7 when _semiejeMayor == 6378166.0 && _excentricidadAlCuadrado == 0.006693422:
                    return NombresDeDatum.Fischer1960Mercury;
                case var case8 when _semiejeMayor == 6378150.0 && _excentricidadAlCuadrado == 0.006693422:
                    return NombresDeDatum.Fischer1968;
                case var case9 when _semiejeMayor == 6378160.0 && _excentricidadAlCuadrado == 0.006694605:
                    return NombresDeDatum.GRS1967;
                // ETRS89, WGS84 and EUREF89 use this same pair, so an object built with the
                // default datum reports GRS1980 here.
                case var case10 when _semiejeMayor == 6378137.0 && _excentricidadAlCuadrado == 0.00669438:
                    return NombresDeDatum.GRS1980;
                case var case11 when _semiejeMayor == 6378200.0 && _excentricidadAlCuadrado == 0.006693422:
                    return NombresDeDatum.Helmert1906;
                case var case12 when _semiejeMayor == 6378270.0 && _excentricidadAlCuadrado == 0.00672267:
                    return NombresDeDatum.Hough;
                case var case13 when _semiejeMayor == 6378388.0 && _excentricidadAlCuadrado == 0.00672267:
                    return NombresDeDatum.International;
                case var case14 when _semiejeMayor == 6378245.0 && _excentricidadAlCuadrado == 0.006693422:
                    return NombresDeDatum.Krassovsky;
                case var case15 when _semiejeMayor == 6377340.189 && _excentricidadAlCuadrado == 0.00667054:
                    return NombresDeDatum.ModifiedAiry;
                case var case16 when _semiejeMayor == 6377304.063 && _excentricidadAlCuadrado == 0.006637847:
                    return NombresDeDatum.ModifiedEverest;
                case var case17 when _semiejeMayor == 6378155.0 && _excentricidadAlCuadrado == 0.006693422:
                    return NombresDeDatum.ModifiedFischer1960;
                case var case18 when _semiejeMayor == 6378160.0 && _excentricidadAlCuadrado == 0.006694542:
                    return NombresDeDatum.SouthAmerican1969;
                case var case19 when _semiejeMayor == 6378165.0 && _excentricidadAlCuadrado == 0.006693422:
                    return NombresDeDatum.WGS60;
                case var case20 when _semiejeMayor == 6378145.0 && _excentricidadAlCuadrado == 0.006694542:
                    return NombresDeDatum.WGS66;
                case var case21 when _semiejeMayor == 6378135.0 && _excentricidadAlCuadrado == 0.006694318:
                    return NombresDeDatum.WGS72;
                case var case22 when _semiejeMayor == 6378388.0 && _excentricidadAlCuadrado == 0.00672267:
                    return NombresDeDatum.ED50;
                // Any pair not listed above falls back to ETRS89.
                default:
                    return NombresDeDatum.ETRS89;
            }
        }
        #endregion
        #endregion
    }
}
