/*
 * Holds the application settings as one process-wide instance that Json.NET loads from
 * AlmacenamientoMamba storage and writes back to it. The instance also owns the in-memory lists
 * those settings govern: recent files, measurement rules, selection sets, report templates, IFC
 * measurement configurations, loaded price banks and news feeds. Most setters follow one path:
 * skip an unchanged value, store it (sometimes clamped), call GuardarConfiguración, raise
 * EventoDePropiedadCambiada and notify the view. CargarConfiguración has to run first, because
 * saving and several methods read InstanciaÚnicaDeConfiguración rather than this. Batch inserts,
 * deletes and imports run as TareaAsíncrona jobs whose results land in ColecciónDeObjetos.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using CodeHollow.FeedReader;
using IX.Observable;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Exception = System.Exception;
using Timer = System.Timers.Timer;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Modelo que contiene todas las configuraciones de la aplicación.
    /// </summary>
    public sealed class ConfiguraciónDeModelo : NotificaciónAVistas, IRutaDeBancoDePrecios
    {
        #region Eventos
        /// <summary>
        /// Evento de propiedad cambiada.
        /// </summary>
        public event EventoDeObjetoModificado EventoDePropiedadCambiada;
        #endregion

        #region Campos
        /// <summary>
        /// Shared NLog logger for this class. Here it only records a warning when
        /// AñadirBancoDePrecios is given a path with no file behind it.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Backing store of the process-wide instance. Only the loading code in CargarConfiguración
        /// and MigrarConfiguracionDeLaVersiónActual assigns it; the JSON constructor never does.
        /// GuardarConfiguración and the members that go through the singleton therefore act on
        /// whatever instance loading placed here.
        /// </summary>
        private static ConfiguraciónDeModelo _InstanciaÚnicaDeConfiguración;
        /// <summary>
        /// Created in the constructor before GenerarDatosPredeterminados runs, because that method
        /// reads its RutaPrincipal and Puerto to build ConexiónMamba. Moving this assignment after
        /// that call would leave the connection without its address data.
        /// </summary>
        private ConfiguraciónExterna _ConfiguraciónExterna;
        /// <summary>
        /// For the flag and number settings, the JSON attribute sits on the private field and the
        /// public property is JsonIgnore. Json.NET therefore writes these fields directly, so
        /// loading a file does not run their setters, does not call GuardarConfiguración and does
        /// not raise change events.
        /// </summary>
        [JsonProperty(PropertyName = "copiarMedicionesEntreDocumentos")]
        private bool _CopiarMedicionesEntreDocumentos = false;
        /// <summary>
        /// The setter clamps this to the range 1..10. GenerarDatosPredeterminados writes the same
        /// default of 2 back when settings are restored.
        /// </summary>
        [JsonProperty(PropertyName = "númeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios")]
        private int _NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios = 2;
        /// <summary>
        /// The setter clamps this to the range 1..100. The default of 10 is restored by
        /// GenerarDatosPredeterminados.
        /// </summary>
        [JsonProperty(PropertyName = "númeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios")]
        private int _NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios = 10;
        /// <summary>
        /// Volatile and JsonIgnore. It is never written to the settings file, so every run starts
        /// with editing allowed. Volatile makes writes from one thread visible to reads on another.
        /// </summary>
        [JsonIgnore]
        private volatile bool _SePermiteEdiciónEnÁrbolDeConceptos = true;
        [JsonProperty(PropertyName = "tipoDeAjusteDePrecios")]
        private TipoDeAjusteDePrecios _TipoDeAjusteDePrecios = TipoDeAjusteDePrecios.SobrePrecio;
        /// <summary>
        /// This flag and the six below decide which entries
        /// TiposDeConceptoAdmitidosEnAjusteDePrecios contains. Each of their setters sets the
        /// cached list to null, so the list is rebuilt with the new flags on the next read.
        /// </summary>
        [JsonProperty(PropertyName = "seAdmitenConceptosSinClasificarEnAjusteDePrecios")]
        private bool _SeAdmitenConceptosSinClasificarEnAjusteDePrecios = true;
        [JsonProperty(PropertyName = "seAdmiteManoDeObraEnAjusteDePrecios")]
        private bool _SeAdmiteManoDeObraEnAjusteDePrecios = true;
        [JsonProperty(PropertyName = "seAdmiteMaquinariaEnAjusteDePrecios")]
        private bool _SeAdmiteMaquinariaEnAjusteDePrecios = true;
        [JsonProperty(PropertyName = "seAdmiteMaterialesEnAjusteDePrecios")]
        private bool _SeAdmiteMaterialesEnAjusteDePrecios = true;
        [JsonProperty(PropertyName = "seAdmiteClasificaciónDeResiduoEnAjusteDePrecios")]
        private bool _SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios = true;
        [JsonProperty(PropertyName = "seAdmiteComponenteDeResiduoEnAjusteDePrecios")]
        private bool _SeAdmiteComponenteDeResiduoEnAjusteDePrecios = true;
        [JsonProperty(PropertyName = "seAdmiteHerramientasEnAjusteDePrecios")]
        private bool _SeAdmiteHerramientasEnAjusteDePrecios = true;
        /// <summary>
        /// Lazy cache of admitted concept type names; null means it must be rebuilt. It has no JSON
        /// attribute and is private, so Json.NET skips it and it is always rebuilt from the seven
        /// flags after a load.
        /// </summary>
        private List<string> _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
        [JsonProperty(PropertyName = "convertirPreciosAlCambiarDivisa")]
        private bool _ConvertirPreciosAlCambiarDivisa = false;
        [JsonProperty(PropertyName = "redondeoDePuntoMedioAPar")]
        private bool _RedondeoDePuntoMedioAPar = true;
        [JsonProperty(PropertyName = "tipoDeRecodificación")]
        private AlgoritmoDeRecodificaciónDeConcepto _TipoDeRecodificación = AlgoritmoDeRecodificaciónDeConcepto.SobreCódigoActual;
        [JsonProperty(PropertyName = "seAdmiteCapítuloRaízEnRecodificaciones")]
        private bool _SeAdmiteCapítuloRaízEnRecodificaciones = true;
        [JsonProperty(PropertyName = "seAdmitenCapítulosEnRecodificaciones")]
        private bool _SeAdmitenCapítulosEnRecodificaciones = true;
        [JsonProperty(PropertyName = "seAdmitenDescompuestosEnRecodificaciones")]
        private bool _SeAdmitenDescompuestosEnRecodificaciones = true;
        [JsonProperty(PropertyName = "seAdmitenAuxiliaresEnRecodificaciones")]
        private bool _SeAdmitenAuxiliaresEnRecodificaciones = true;
        [JsonProperty(PropertyName = "seAdmitenSimplesEnRecodificaciones")]
        private bool _SeAdmitenSimplesEnRecodificaciones = true;
        /// <summary>
        /// Defaults to an empty string. The setter stores whatever string it receives, without
        /// checking its length.
        /// </summary>
        [JsonProperty(PropertyName = "cadenaSeparadoraDeNivelEnCódigos")]
        private string _CadenaSeparadoraDeNivelEnCódigos = string.Empty;
        [JsonProperty(PropertyName = "sobreescribirUbicacionesExistentesDeConcepto")]
        private bool _SobreescribirUbicacionesExistentesDeConcepto = false;
        /// <summary>
        /// Threshold for treating a new location of a concept as a duplicate. The default is 5000;
        /// this class enforces no unit and no range on it.
        /// </summary>
        [JsonProperty(PropertyName = "distanciaMínimaEntreUbicaciones")]
        private double _DistanciaMínimaEntreUbicaciones = 5000d;
        /// <summary>
        /// Recent budgets and recent price banks are kept in separate lists. AñadirArchivoReciente
        /// chooses between them by the document's TipoDeInformación, and both lists are capped by
        /// _NúmeroMáximoDeArchivosRecientes. Trimming never removes pinned entries.
        /// </summary>
        private ColecciónObservableConcurrente<Archivo> _PresupuestosRecientes;
        private ColecciónObservableConcurrente<Archivo> _BancosDePreciosRecientes;
        /// <summary>
        /// This JSON key starts with an upper-case letter, unlike most keys here. Renaming it would
        /// make existing settings files lose the value on load.
        /// </summary>
        [JsonProperty(PropertyName = "NúmeroMáximoDeArchivosRecientes")]
        private int _NúmeroMáximoDeArchivosRecientes = 10;
        /// <summary>
        /// Not persisted. GenerarDatosPredeterminados seeds it each time defaults are built, so
        /// every run starts from that default.
        /// </summary>
        private string _ÚltimoDirectorioUsado = null;
        private ColecciónObservableConcurrente<ReglaDeMedición> _RepositorioDeReglasDeMedición;
        private ColecciónObservableConcurrente<ConjuntoDeSelección> _RepositorioDeConjuntosDeSelección;
        /// <summary>
        /// Set once in the constructor to backslash and forward slash. The property setter is
        /// private, so outside code can read the array but cannot replace it.
        /// </summary>
        private char[] _CaracteresDeSeparaciónParaRutas;
        [JsonProperty(PropertyName = "crearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto")]
        private bool _CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto = true;
        /// <summary>
        /// Mutually exclusive with _UtilizarRutaDeBancoDePrecios through their setters. Neither
        /// setter calls GuardarConfiguración, so a change reaches disk only when some other member
        /// saves.
        /// </summary>
        [JsonProperty(PropertyName = "utilizarRutaDeCapítulos")]
        private bool _UtilizarRutaDeCapítulos;
        [JsonProperty(PropertyName = "utilizarRutaDeBancoDePrecios")]
        private bool _UtilizarRutaDeBancoDePrecios = false;
        [JsonProperty(PropertyName = "rutaDeBancoDePrecios")]
        private string _RutaDeBancoDePrecios = null;
        /// <summary>
        /// Price bank documents held in memory, keyed by the exact path string given to
        /// AñadirBancoDePrecios. BancoDePreciosDisponible and ObtenerBancoDePrecios look up with
        /// that same key.
        /// </summary>
        private ConcurrentObservableDictionary<string, Documento> _BancosDePreciosEnMemoria;
        /// <summary>
        /// Runtime-only flag. It is never saved, and GenerarDatosPredeterminados resets it to
        /// false.
        /// </summary>
        [JsonIgnore]
        private bool _SeHanConfiguradoLosParámetrosGlobales = false;
        [JsonProperty(PropertyName = "sensibleAMayúsculas")]
        private bool _SensibleAMayúsculas = false;
        [JsonProperty(PropertyName = "usarIdentificadoresDeCapítulos")]
        private bool _UsarIdentificadoresDeCapítulos = true;
        [JsonProperty(PropertyName = "usarArchivosExternos")]
        private bool _UsarArchivosExternos = true;
        [JsonProperty(PropertyName = "exportarConMáximaPrecisión")]
        private bool _ExportarConMáximaPrecisión = true;
        [JsonProperty(PropertyName = "usarCampo2ParaRegistroD")]
        private bool _UsarCampo2ParaRegistroD = true;
        [JsonProperty(PropertyName = "descartarConceptosHuérfanos")]
        private bool _DescartarConceptosHuérfanos = false;
        [JsonProperty(PropertyName = "ignorarITSinUsar")]
        private bool _IgnorarITSinUsar = true;
        /// <summary>
        /// Json.NET persists this public field. The CódigoDeAdministrador property exposes it as a
        /// SecureString and only accepts text that parses as a GUID.
        /// </summary>
        [JsonProperty(PropertyName = "códigoDeAdministrador")]
        public string códigoDeAdministrador = string.Empty;
        /// <summary>
        /// Recomputed from IdentificadorDePc each time an instance is created or defaults are
        /// regenerated. It is JsonIgnore, so it is never saved.
        /// </summary>
        [JsonIgnore]
        public string identificadorPuesto = IdentificadorDePc.ValorEncriptado();
        private string _AutorizaciónDeUso;
        /// <summary>
        /// Static timer shared by every instance, created with a ten-minute interval in the static
        /// constructor. AlDeserializar later sets its Interval and Enabled state from
        /// _IntervaloDeGuardadoAutomático.
        /// </summary>
        private static Timer _TemporizadorGuardadoAutomático;
        [JsonProperty(PropertyName = "intervaloDeGuardadoAutomático")]
        private TimeSpan _IntervaloDeGuardadoAutomático = TimeSpan.FromMinutes(10d);
        [JsonProperty(PropertyName = "númeroMáximoDeCopiasDeSeguridad")]
        private int _NúmeroMáximoDeCopiasDeSeguridad = 5;
        /// <summary>
        /// GenerarDatosPredeterminados builds this, so every defaults reset replaces it with a new
        /// connection object.
        /// </summary>
        private ConexiónMamba _ConexiónMamba;
        private ColecciónObservableConcurrente<ConfiguraciónParaMediciónDeCategoríasIfc> _ConfiguracionesParaMediciónDeCategoríasIfc;
        /// <summary>
        /// Order 101 puts this key after the configuration collection (Order 100) and after every
        /// member without an explicit order. With reference preservation, the active item is then
        /// written as a $ref to an entry the collection has already emitted.
        /// </summary>
        [JsonProperty(PropertyName = "configuraciónParaMediciónDeCategoríasIfcActiva", Order = 101)]
        private ConfiguraciónParaMediciónDeCategoríasIfc _ConfiguraciónParaMediciónDeCategoríasIfcActiva;
        [JsonProperty(PropertyName = "eliminarModelosBimProcesadosAlSalir")]
        private bool _EliminarModelosBimProcesadosAlSalir = false;
        [JsonProperty(PropertyName = "invertirAnchuraYAlturaEnHuecos")]
        private bool _InvertirAnchuraYAlturaEnHuecos = false;
        [JsonProperty(PropertyName = "desactivarEspaciosAlCargar")]
        private bool _DesactivarEspaciosAlCargar = true;
        [JsonProperty(PropertyName = "desactivarHuecosAlCargar")]
        private bool _DesactivarHuecosAlCargar = true;
        [JsonProperty(PropertyName = "autoZoomSelección")]
        private bool _AutoZoomSelección = true;
        /// <summary>
        /// The default comes from a resource string, and GenerarDatosPredeterminados resets the
        /// field to that same resource.
        /// </summary>
        [JsonProperty(PropertyName = "parámetrosAMostrarEnBarraDeEstado")]
        private string _ParámetrosAMostrarEnBarraDeEstado = Resources.MAMBAlibrary_ModeloDeConfiguración_ParámetrosPredefinidosDeEstado;
        /// <summary>
        /// In-memory store of report templates. Neither the field nor its property is serialized
        /// with the settings, so templates are saved separately by GuardarPlantillasDeInforme.
        /// </summary>
        private ColecciónObservableConcurrente<PlantillaDeInforme> _PlantillasDeInforme;
        [JsonProperty(PropertyName = "abrirProgramaPredefinidoAlExportar")]
        private bool _AbrirProgramaPredefinidoAlExportar = false;
        [JsonProperty(PropertyName = "usarDescripciónAlExportarNotasClave")]
        private bool _UsarDescripciónAlExportarNotasClave = false;
        [JsonProperty(PropertyName = "exportarNotasClaveDeConceptosAuxiliares")]
        private bool _ExportarNotasClaveDeConceptosAuxiliares = false;
        [JsonProperty(PropertyName = "exportarNotasClaveDeConceptosSimples")]
        private bool _ExportarNotasClaveDeConceptosSimples = false;
        [JsonProperty(PropertyName = "exportarDescompuestosAExcel")]
        private bool _ExportarDescompuestosAExcel = false;
        [JsonProperty(PropertyName = "intentarConvertirParámetrosAValoresNuméricos")]
        private bool _IntentarConvertirParámetrosAValoresNuméricos = true;
        /// <summary>
        /// The default separators are ',' and ';' and the default concatenator is '+'. Neither list
        /// is saved; GenerarDatosPredeterminados recreates both.
        /// </summary>
        private IList<char> _MatrizDeCaracteresSeparadoresDeParámetros = new List<char>(2) { ',', ';' };
        private IList<char> _MatrizDeCaracteresConcatenadoresDeParámetros = new List<char>(1) { '+' };
        /// <summary>
        /// The setter stores this with all whitespace removed. The default is the literal shown.
        /// </summary>
        [JsonProperty(PropertyName = "cadenaDeConcatenaciónDeParámetros")]
        private string _CadenaDeConcatenaciónDeParámetros = @"!!#[COD]!!#";
        /// <summary>
        /// News feed entries, not saved. AñadirAlimentadores refills the list whenever the
        /// connection reports a new non-null license token.
        /// </summary>
        private ColecciónObservableConcurrente<Alimentador> _Alimentadores;
        [JsonProperty(PropertyName = "númeroMínimoDeCoresParalelismo")]
        private int _NúmeroMínimoDeCoresParalelismo = 4;
        /// <summary>
        /// Milliseconds. The setter enforces a floor of 100.
        /// </summary>
        [JsonProperty(PropertyName = "retrasoRefresco")]
        private int _RetrasoRefresco = 1500;
        /// <summary>
        /// Kept so that MigrarConfiguracionDeLaVersiónActual can move a stored license code into
        /// ConfiguraciónDeCredenciales. Migration then sets it to null, so the next save writes
        /// null under this key.
        /// </summary>
        [JsonProperty(PropertyName = "códigoDeLicencia")]
        [Obsolete("Desde versión 21.9.1. Usar 'ConfiguraciónDeCredenciales'")]
        private string _CódigoDeLicencia = null;
        /// <summary>
        /// Follows the same migration path as _CódigoDeLicencia. It is internal so the migration
        /// can read it and clear it.
        /// </summary>
        [Obsolete("Desde versión 21.9.1. Usar 'ConfiguraciónDeCredenciales'")]
        [JsonProperty(PropertyName = "claveDeLicencia")] internal string claveDeLicencia = null;
        /// <summary>
        /// The migration clears it when a value is present; it is not moved anywhere else.
        /// </summary>
        [JsonProperty(PropertyName = "nombreDePuesto")]
        [Obsolete("Desde versión 21.9.1. Usar 'ConfiguraciónDeCredenciales'")]
        private string _NombreDePuesto = null;
        #endregion

        #region Propiedades

        /// <summary>
        /// Obtiene la instancia única de configuración de la aplicación.
        /// </summary>
        [JsonIgnore] public static ConfiguraciónDeModelo InstanciaÚnicaDeConfiguración { get => _InstanciaÚnicaDeConfiguración; private set => _InstanciaÚnicaDeConfiguración = value; }

        /// <summary>
        /// Configuración externa a esta aplicación que depende de la ruta principal esta.
        /// </summary>
        [JsonIgnore] public ConfiguraciónExterna ConfiguraciónExterna { get => _ConfiguraciónExterna; private set => _ConfiguraciónExterna = value; }

        /// <summary>
        /// Obtiene o establece un valor que indica si se va busca, en caso de inserción de un nuevo concepto en un nuevo documento, el mismo concepto en el resto de documentos y se copian las mediciones.
        /// </summary>
        [JsonIgnore]
        public bool CopiarMedicionesEntreDocumentos
        {
            get { return _CopiarMedicionesEntreDocumentos; }
            set
            {
                if (_CopiarMedicionesEntreDocumentos != value)
                {
                    _CopiarMedicionesEntreDocumentos = value;
                    GuardarConfiguración();
                    // The old value is passed as !value. For a bool that the guard has just shown
                    // to be different, that is the previous value, so no temporary variable is
                    // needed.
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(CopiarMedicionesEntreDocumentos), typeof(bool), !value, value));
                    NotificarAVistaCambioEnLaPropiedad(nameof(CopiarMedicionesEntreDocumentos));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el número máximo de inversiones que puede tener el descompuesto de un concepto durante una operación de ajuste de precios.
        /// </summary>
        [JsonIgnore]
        public int NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios
        {
            get { return _NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios; }
            set
            {
                // The guard compares the unclamped input. Setting 15 while 10 is stored still
                // passes, stores 10 again, saves and notifies the view.
                if (_NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios != value)
                {
                    // Clamp to 1..10: 0 becomes 1, 15 becomes 10 and 4 stays 4. This setting
                    // raises no EventoDePropiedadCambiada, only the view notification.
                    _NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios = value < 1 ? 1 : value > 10 ? 10 : value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el número máximo de iteraciones en una operación de ajuste de precios.
        /// </summary>
        [JsonIgnore]
        public int NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios
        {
            get { return _NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios; }
            set
            {
                if (_NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios != value)
                {
                    // Clamp to 1..100: -3 becomes 1 and 250 becomes 100. As above, the guard
                    // checks the raw value and no EventoDePropiedadCambiada is raised.
                    _NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios = value < 1 ? 1 : value > 100 ? 100 : value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si está activada la edición en árbol de conceptos.
        /// </summary>
        [JsonIgnore]
        public bool SePermiteEdiciónEnÁrbolDeConceptos
        {
            get => _SePermiteEdiciónEnÁrbolDeConceptos;
            set
            {
                // Unlike most settings, this one is not saved on change and lives only for the
                // session. It still raises EventoDePropiedadCambiada so listeners can react during
                // the run.
                if (_SePermiteEdiciónEnÁrbolDeConceptos != value)
                {
                    bool antiguoValor = _SePermiteEdiciónEnÁrbolDeConceptos;
                    _SePermiteEdiciónEnÁrbolDeConceptos = value;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SePermiteEdiciónEnÁrbolDeConceptos), typeof(bool), antiguoValor, _SePermiteEdiciónEnÁrbolDeConceptos));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SePermiteEdiciónEnÁrbolDeConceptos));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el tipo de ajuste de precios a emplear.
        /// </summary>
        [JsonIgnore]
        public TipoDeAjusteDePrecios TipoDeAjusteDePrecios
        {
            get { return _TipoDeAjusteDePrecios; }
            set
            {
                if (_TipoDeAjusteDePrecios != value)
                {
                    // The previous value is captured before the overwrite so the event can report
                    // both old and new adjustment types.
                    var antiguoTipoDeAjusteDePrecios = _TipoDeAjusteDePrecios;
                    _TipoDeAjusteDePrecios = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(TipoDeAjusteDePrecios), typeof(TipoDeAjusteDePrecios), antiguoTipoDeAjusteDePrecios, _TipoDeAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(TipoDeAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten conceptos sin clasificar en operaciones de ajuste de precios.
        /// </summary>
        /// <value><c>true</c> si se admiten conceptos sin clasificar; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmitenConceptosSinClasificarEnAjusteDePrecios
        {
            get { return _SeAdmitenConceptosSinClasificarEnAjusteDePrecios; }
            set
            {
                if (_SeAdmitenConceptosSinClasificarEnAjusteDePrecios != value)
                {
                    bool antiguoValor = _SeAdmitenConceptosSinClasificarEnAjusteDePrecios;
                    _SeAdmitenConceptosSinClasificarEnAjusteDePrecios = value;
                    GuardarConfiguración();
                    // Clearing the cache makes the next read of
                    // TiposDeConceptoAdmitidosEnAjusteDePrecios rebuild the list with this flag
                    // applied. Each of the seven admission setters has the same line. A cached
                    // list read before this point keeps its old contents.
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmitenConceptosSinClasificarEnAjusteDePrecios), typeof(bool), antiguoValor, _SeAdmitenConceptosSinClasificarEnAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmitenConceptosSinClasificarEnAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admite la mano de obra en las operaciones de ajuste de precios.
        /// </summary>
        /// <value><c>true</c> si se admite la mano de obra; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmiteManoDeObraEnAjusteDePrecios
        {
            get { return _SeAdmiteManoDeObraEnAjusteDePrecios; }
            set
            {
                if (_SeAdmiteManoDeObraEnAjusteDePrecios != value)
                {
                    bool antiguoValor = _SeAdmiteManoDeObraEnAjusteDePrecios;
                    _SeAdmiteManoDeObraEnAjusteDePrecios = value;
                    GuardarConfiguración();
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmiteManoDeObraEnAjusteDePrecios), typeof(bool), antiguoValor, _SeAdmiteManoDeObraEnAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmiteManoDeObraEnAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admite maquinaria en las operaciones de ajuste de precios.
        /// </summary>
        /// <value><c>true</c> si se admite maquinaria; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmiteMaquinariaEnAjusteDePrecios
        {
            get { return _SeAdmiteMaquinariaEnAjusteDePrecios; }
            set
            {
                if (_SeAdmiteMaquinariaEnAjusteDePrecios != value)
                {
                    bool antiguoValor = _SeAdmiteMaquinariaEnAjusteDePrecios;
                    _SeAdmiteMaquinariaEnAjusteDePrecios = value;
                    GuardarConfiguración();
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmiteMaquinariaEnAjusteDePrecios), typeof(bool), antiguoValor, _SeAdmiteMaquinariaEnAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmiteMaquinariaEnAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten materiales en operaciones de ajuste de precios.
        /// </summary>
        /// <value><c>true</c> si se admiten materiales; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmiteMaterialesEnAjusteDePrecios
        {
            get { return _SeAdmiteMaterialesEnAjusteDePrecios; }
            set
            {
                if (_SeAdmiteMaterialesEnAjusteDePrecios != value)
                {
                    bool antiguoValor = _SeAdmiteMaterialesEnAjusteDePrecios;
                    _SeAdmiteMaterialesEnAjusteDePrecios = value;
                    GuardarConfiguración();
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmiteMaterialesEnAjusteDePrecios), typeof(bool), antiguoValor, _SeAdmiteMaterialesEnAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmiteMaterialesEnAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admite la clasificación de residuo en operaciones de ajuste de precios.
        /// </summary>
        /// <value><c>true</c> si se admite la clasificación de residuo; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios
        {
            get { return _SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios; }
            set
            {
                if (_SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios != value)
                {
                    bool antiguoValor = _SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios;
                    _SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios = value;
                    GuardarConfiguración();
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios), typeof(bool), antiguoValor, _SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten componentes de residuos en las operaciones de ajuste de precios.
        /// </summary>
        /// <value><c>true</c> si se admite un componente de residuo; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmiteComponenteDeResiduoEnAjusteDePrecios
        {
            get { return _SeAdmiteComponenteDeResiduoEnAjusteDePrecios; }
            set
            {
                if (_SeAdmiteComponenteDeResiduoEnAjusteDePrecios != value)
                {
                    bool antiguoValor = _SeAdmiteComponenteDeResiduoEnAjusteDePrecios;
                    _SeAdmiteComponenteDeResiduoEnAjusteDePrecios = value;
                    GuardarConfiguración();
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmiteComponenteDeResiduoEnAjusteDePrecios), typeof(bool), antiguoValor, _SeAdmiteComponenteDeResiduoEnAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmiteComponenteDeResiduoEnAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten herramientas en las operaciones de ajuste de precios.
        /// </summary>
        /// <value><c>true</c> si se admiten herramientas en las operaciones de ajuste de precios; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmiteHerramientasEnAjusteDePrecios
        {
            get { return _SeAdmiteHerramientasEnAjusteDePrecios; }
            set
            {
                if (_SeAdmiteHerramientasEnAjusteDePrecios != value)
                {
                    bool antiguoValor = _SeAdmiteHerramientasEnAjusteDePrecios;
                    _SeAdmiteHerramientasEnAjusteDePrecios = value;
                    GuardarConfiguración();
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = null;
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmiteHerramientasEnAjusteDePrecios), typeof(bool), antiguoValor, _SeAdmiteHerramientasEnAjusteDePrecios));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmiteHerramientasEnAjusteDePrecios));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece si las operaciones de precios intervienen también en los conceptos con el precio bloqueado.
        /// </summary>
        [JsonProperty(PropertyName = "intervenirConPreciosBloqueados")]
        public bool IntervenirConPreciosBloqueados { get; set; }

        /// <summary>
        /// Obtiene o establece si las operaciones de precios intervienen en los precios calculados de conceptos simples.
        /// </summary>
        [JsonProperty(PropertyName = "intervenirEnPreciosCalculadosQueSeanConceptosSimples")]
        public bool IntervenirEnPreciosCalculadosQueSeanConceptosSimples { get; set; }

        /// <summary>
        /// Extensión de los archivos BC3 que se guardan y de sus copias de seguridad.
        /// </summary>
        [JsonIgnore]
        public string ExtensiónDeFichero => "bc3";

        /// <summary>
        /// Formato del número de las copias de seguridad (~BCKn~).
        /// </summary>
        [JsonIgnore]
        public string FormatoNúmeroFichero => "D";

        /// <summary>
        /// Separador entre el nombre del documento y el código de la certificación en el nombre de archivo.
        /// </summary>
        [JsonIgnore]
        public string SeparadorDeNombreDeFichero => "_";

        /// <summary>
        /// Obtiene una lista con los tipos de concepto admitidos en operaciones de ajuste de precios.
        /// </summary>
        [JsonIgnore]
        public List<string> TiposDeConceptoAdmitidosEnAjusteDePrecios
        {
            get
            {
                // The list is built lazily and kept until one of the seven admission setters
                // resets the field to null. Entries are added in the fixed order of the checks
                // below. With only materials and tools enabled the list holds those two resource
                // strings, in that order; with every flag off it is empty, not null.
                if (_TiposDeConceptoAdmitidosEnAjusteDePrecios == null)
                {
                    _TiposDeConceptoAdmitidosEnAjusteDePrecios = new List<string>();
                    if (SeAdmitenConceptosSinClasificarEnAjusteDePrecios)
                    {
                        _TiposDeConceptoAdmitidosEnAjusteDePrecios.Add(Resources.MAMBAlibrary_Textos_TipoDeConceptoSinClasificar);
                    }
                    if (SeAdmiteManoDeObraEnAjusteDePrecios)
                    {
                        _TiposDeConceptoAdmitidosEnAjusteDePrecios.Add(Resources.MAMBAlibrary_Textos_ManoDeObra);
                    }
                    if (SeAdmiteMaquinariaEnAjusteDePrecios)
                    {
                        _TiposDeConceptoAdmitidosEnAjusteDePrecios.Add(Resources.MAMBAlibrary_Textos_Maquinaria);
                    }
                    if (SeAdmiteMaterialesEnAjusteDePrecios)
                    {
                        _TiposDeConceptoAdmitidosEnAjusteDePrecios.Add(Resources.MAMBAlibrary_Textos_Materiales);
                    }
                    if (SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios)
                    {
                        _TiposDeConceptoAdmitidosEnAjusteDePrecios.Add(Resources.MAMBAlibrary_Textos_ClasificaciónDeResiduos);
                    }
                    if (SeAdmiteComponenteDeResiduoEnAjusteDePrecios)
                    {
                        _TiposDeConceptoAdmitidosEnAjusteDePrecios.Add(Resources.MAMBAlibrary_Textos_ComponenteDeResiduo);
                    }
                    if (SeAdmiteHerramientasEnAjusteDePrecios)
                    {
                        _TiposDeConceptoAdmitidosEnAjusteDePrecios.Add(Resources.MAMBAlibrary_Textos_Herramientas);
                    }
                }
                // Callers get the cached list itself, not a copy. Changes they make to it stay
                // visible until the next invalidation.
                return _TiposDeConceptoAdmitidosEnAjusteDePrecios;
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se deben convertir los precios de los conceptos al cambiar de divisa.
        /// </summary>
        [JsonIgnore]
        public bool ConvertirPreciosAlCambiarDivisa
        {
            get { return _ConvertirPreciosAlCambiarDivisa; }
            set
            {
                if (_ConvertirPreciosAlCambiarDivisa != value)
                {
                    bool antiguoValor = _ConvertirPreciosAlCambiarDivisa;
                    // This and the other bool setters with an EventoDePropiedadCambiada call keep
                    // the same order: store, save, raise the event with old and new values, then
                    // notify the view.
                    _ConvertirPreciosAlCambiarDivisa = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(ConvertirPreciosAlCambiarDivisa), typeof(bool), antiguoValor, _ConvertirPreciosAlCambiarDivisa));
                    NotificarAVistaCambioEnLaPropiedad(nameof(ConvertirPreciosAlCambiarDivisa));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se realiza el redondeo de punto medio a par.
        /// </summary>
        [JsonIgnore]
        public bool RedondeoDePuntoMedioAPar
        {
            get { return _RedondeoDePuntoMedioAPar; }
            set
            {
                if (_RedondeoDePuntoMedioAPar != value)
                {
                    bool antiguoValor = _RedondeoDePuntoMedioAPar;
                    _RedondeoDePuntoMedioAPar = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(RedondeoDePuntoMedioAPar), typeof(bool), antiguoValor, _RedondeoDePuntoMedioAPar));
                    NotificarAVistaCambioEnLaPropiedad(nameof(RedondeoDePuntoMedioAPar));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el tipo de recodificación a emplear durante operaciones manuales y semi automáticas.
        /// </summary>
        [JsonIgnore]
        public AlgoritmoDeRecodificaciónDeConcepto TipoDeRecodificación
        {
            get { return _TipoDeRecodificación; }
            set
            {
                if (_TipoDeRecodificación != value)
                {
                    AlgoritmoDeRecodificaciónDeConcepto tipoDeRecodificaciónAntiguo = _TipoDeRecodificación;
                    _TipoDeRecodificación = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(TipoDeRecodificación), typeof(AlgoritmoDeRecodificaciónDeConcepto), tipoDeRecodificaciónAntiguo, _TipoDeRecodificación));
                    NotificarAVistaCambioEnLaPropiedad(nameof(TipoDeRecodificación));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se admite que los códigos resultantes hayan empezado con el código raíz.
        /// </summary>
        [JsonIgnore]
        public bool SeAdmiteCapítuloRaízEnRecodificaciones
        {
            get { return _SeAdmiteCapítuloRaízEnRecodificaciones; }
            set
            {
                if (_SeAdmiteCapítuloRaízEnRecodificaciones != value)
                {
                    bool antiguoValor = _SeAdmiteCapítuloRaízEnRecodificaciones;
                    _SeAdmiteCapítuloRaízEnRecodificaciones = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmiteCapítuloRaízEnRecodificaciones), typeof(bool), antiguoValor, _SeAdmiteCapítuloRaízEnRecodificaciones));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmiteCapítuloRaízEnRecodificaciones));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten capítulos en operaciones de recodificación.
        /// </summary>
        /// <value><c>true</c> si se admiten capítulos; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmitenCapítulosEnRecodificaciones
        {
            get { return _SeAdmitenCapítulosEnRecodificaciones; }
            set
            {
                if (_SeAdmitenCapítulosEnRecodificaciones != value)
                {
                    bool antiguoValor = _SeAdmitenCapítulosEnRecodificaciones;
                    _SeAdmitenCapítulosEnRecodificaciones = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmitenCapítulosEnRecodificaciones), typeof(bool), antiguoValor, _SeAdmitenCapítulosEnRecodificaciones));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmitenCapítulosEnRecodificaciones));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten descompuestos en operaciones de recodificación.
        /// </summary>
        /// <value><c>true</c> si se admiten descompuestos; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmitenDescompuestosEnRecodificaciones
        {
            get { return _SeAdmitenDescompuestosEnRecodificaciones; }
            set
            {
                if (_SeAdmitenDescompuestosEnRecodificaciones != value)
                {
                    bool antiguoValor = _SeAdmitenDescompuestosEnRecodificaciones;
                    _SeAdmitenDescompuestosEnRecodificaciones = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmitenDescompuestosEnRecodificaciones), typeof(bool), antiguoValor, _SeAdmitenDescompuestosEnRecodificaciones));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmitenDescompuestosEnRecodificaciones));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten conceptos auxiliares en operaciones de recodificación.
        /// </summary>
        /// <value><c>true</c> si se admiten conceptos auxiliares; en caso contrario, <c>false</c>.</value>
        [JsonIgnore] public bool SeAdmitenAuxiliaresEnRecodificaciones
        {
            get { return _SeAdmitenAuxiliaresEnRecodificaciones; }
            set
            {
                if (_SeAdmitenAuxiliaresEnRecodificaciones != value)
                {
                    bool antiguoValor = _SeAdmitenAuxiliaresEnRecodificaciones;
                    _SeAdmitenAuxiliaresEnRecodificaciones = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmitenAuxiliaresEnRecodificaciones), typeof(bool), antiguoValor, _SeAdmitenAuxiliaresEnRecodificaciones));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmitenAuxiliaresEnRecodificaciones));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se admiten conceptos simples en operaciones de recodificación.
        /// </summary>
        /// <value><c>true</c> si se admiten conceptos simples; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeAdmitenSimplesEnRecodificaciones
        {
            get { return _SeAdmitenSimplesEnRecodificaciones; }
            set
            {
                if (_SeAdmitenSimplesEnRecodificaciones != value)
                {
                    bool antiguoValor = _SeAdmitenSimplesEnRecodificaciones;
                    _SeAdmitenSimplesEnRecodificaciones = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SeAdmitenSimplesEnRecodificaciones), typeof(bool), antiguoValor, _SeAdmitenSimplesEnRecodificaciones));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeAdmitenSimplesEnRecodificaciones));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la cadena separadora de nivel en códigos de conceptos.
        /// Puede estar compuesta por un sólo carácter.
        /// </summary>
        [JsonIgnore]
        public string CadenaSeparadoraDeNivelEnCódigos
        {
            get { return _CadenaSeparadoraDeNivelEnCódigos; }
            set
            {
                if (_CadenaSeparadoraDeNivelEnCódigos != value)
                {
                    string codigoAntiguo = _CadenaSeparadoraDeNivelEnCódigos;
                    // Any string is accepted as given, including null or a string of several
                    // characters.
                    _CadenaSeparadoraDeNivelEnCódigos = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(CadenaSeparadoraDeNivelEnCódigos), typeof(string), codigoAntiguo, _CadenaSeparadoraDeNivelEnCódigos));
                    NotificarAVistaCambioEnLaPropiedad(nameof(CadenaSeparadoraDeNivelEnCódigos));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se deben sobrescribir las ubicaciones existentes de un concepto.
        /// </summary>
        [JsonIgnore]
        public bool SobreescribirUbicacionesExistentesDeConcepto
        {
            get { return _SobreescribirUbicacionesExistentesDeConcepto; }
            set
            {
                // This setter, like the others that have no EventoDePropiedadCambiada call, only
                // saves and notifies the view. Code that subscribes to the event is not told about
                // these settings.
                if (_SobreescribirUbicacionesExistentesDeConcepto != value)
                {
                    _SobreescribirUbicacionesExistentesDeConcepto = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(SobreescribirUbicacionesExistentesDeConcepto));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la distancia mínima para considerar que una nueva ubicación de un concepto está duplicada.
        /// </summary>
        [JsonIgnore]
        public double DistanciaMínimaEntreUbicaciones
        {
            get { return _DistanciaMínimaEntreUbicaciones; }
            set
            {
                if (_DistanciaMínimaEntreUbicaciones != value)
                {
                    _DistanciaMínimaEntreUbicaciones = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(DistanciaMínimaEntreUbicaciones));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la colección de presupuestos usados recientemente
        /// </summary>
        [JsonProperty(PropertyName = "PresupuestosRecientes")]
        public ColecciónObservableConcurrente<Archivo> PresupuestosRecientes { get => _PresupuestosRecientes; set => _PresupuestosRecientes = value; }

        /// <summary>
        /// Obtiene o establece la colección de bancos de precios usados recientemente
        /// </summary>
        [JsonProperty(PropertyName = "BancosDePreciosRecientes")]
        public ColecciónObservableConcurrente<Archivo> BancosDePreciosRecientes { get => _BancosDePreciosRecientes; set => _BancosDePreciosRecientes = value; }

        /// <summary>
        /// Obtiene o establece el número máximo de archivos (presupuestos y bancos) que pueden guardarse en 2 colecciones distintas antes del borrado de los registros más antiguos.
        /// </summary>
        [JsonIgnore]
        public int NúmeroMáximoDeArchivosRecientes
        {
            get { return _NúmeroMáximoDeArchivosRecientes; }
            set
            {
                if (value != _NúmeroMáximoDeArchivosRecientes)
                {
                    // Only lowering the cap trims the lists. Each pass removes the oldest unpinned
                    // entry: the smallest Fecha, or the first one on a tie, because the comparison
                    // is strict. Example: 12 budgets, 2 pinned, new cap 8 removes the 4 oldest
                    // unpinned. With 10 pinned and cap 5 nothing can go and 10 remain. Raising the
                    // cap removes nothing.
                    if (value < _NúmeroMáximoDeArchivosRecientes) //Borrar excedentes
                    {
                        // noFijados is a lazy LINQ query. Each Any and Aggregate call re-reads the
                        // current collection, so every pass sees the result of the previous
                        // removal.
                        IEnumerable<Archivo> noFijados = InstanciaÚnicaDeConfiguración.PresupuestosRecientes.Where(cualquierArchivo => !cualquierArchivo.Fijado);
                        while (InstanciaÚnicaDeConfiguración.PresupuestosRecientes.Count > value && noFijados.Any())
                        {
                            InstanciaÚnicaDeConfiguración.PresupuestosRecientes.Remove(noFijados.Aggregate((archivo1, archivo2) => archivo2.Fecha < archivo1.Fecha ? archivo2 : archivo1));
                        }
                        noFijados = InstanciaÚnicaDeConfiguración.BancosDePreciosRecientes.Where(cualquierArchivo => !cualquierArchivo.Fijado);
                        while (InstanciaÚnicaDeConfiguración.BancosDePreciosRecientes.Count > value && noFijados.Any())
                        {
                            InstanciaÚnicaDeConfiguración.BancosDePreciosRecientes.Remove(noFijados.Aggregate((archivo1, archivo2) => archivo2.Fecha < archivo1.Fecha ? archivo2 : archivo1));
                        }
                    }
                    // The new cap is stored after trimming, so the save that follows persists both
                    // the cap and the shortened lists.
                    _NúmeroMáximoDeArchivosRecientes = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroMáximoDeArchivosRecientes));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece una propiedad auxiliar útil para el almacenamiento del último directorio utilizado. Se utiliza para guardar el último directorio utilizado.
        /// Permite la restauración automática al posterior abrir dicho directorio.
        /// </summary>
        [JsonIgnore]
        public string ÚltimoDirectorioUsado { get => _ÚltimoDirectorioUsado; set => _ÚltimoDirectorioUsado = value; }

        /// <summary>
        /// Obtiene o establece la colección de reglas de medición usadas
        /// </summary>
        [JsonProperty(PropertyName = "RepositorioDeReglasDeMedición")]
        public ColecciónObservableConcurrente<ReglaDeMedición> RepositorioDeReglasDeMedición { get => _RepositorioDeReglasDeMedición; set => _RepositorioDeReglasDeMedición = value; }

        /// <summary>
        /// Obtiene o establece la colección de conjuntos de selección usados
        /// </summary>
        [JsonProperty(PropertyName = "RepositorioDeConjuntosDeSelección")]
        public ColecciónObservableConcurrente<ConjuntoDeSelección> RepositorioDeConjuntosDeSelección { get => _RepositorioDeConjuntosDeSelección; set => _RepositorioDeConjuntosDeSelección = value; }

        /// <summary>
        /// Obtiene o establece la colección de caracteres separadores de rutas.
        /// </summary>
        [JsonIgnore]
        public char[] CaracteresDeSeparaciónParaRutas
        {
            get => _CaracteresDeSeparaciónParaRutas;
            private set => _CaracteresDeSeparaciónParaRutas = value;
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se debe crear una partida alzada si la medición automática de escenario no puede inferir el precio de un concepto.
        /// </summary>
        [JsonIgnore]
        public bool CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto
        {
            get { return _CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto; }
            set
            {
                if (_CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto != value)
                {
                    _CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se utilizará la ruta de capítulos para los reglas de medición y contenedores de filtro BIM.
        /// </summary>
        /// <value><c>true</c> si se utilizará ruta de capítulos; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool UtilizarRutaDeCapítulos
        {
            get { return _UtilizarRutaDeCapítulos; }
            set
            {
                if (value != _UtilizarRutaDeCapítulos)
                {
                    _UtilizarRutaDeCapítulos = value;
                    // Turning this on switches UtilizarRutaDeBancoDePrecios off through its
                    // setter. That setter only calls back when set to true, so the chain stops
                    // after one step. Turning this off leaves the other flag alone. Nothing is
                    // saved here.
                    if (_UtilizarRutaDeCapítulos)
                    {
                        UtilizarRutaDeBancoDePrecios = false;
                    }
                    NotificarAVistaCambioEnLaPropiedad("UtilizarRutaDeCapítulos");
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se utilizará la ruta de banco de precios.
        /// </summary>
        /// <value><c>true</c> si se utilizará la ruta de banco de precios; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool UtilizarRutaDeBancoDePrecios
        {
            get { return _UtilizarRutaDeBancoDePrecios; }
            set
            {
                if (value != _UtilizarRutaDeBancoDePrecios)
                {
                    _UtilizarRutaDeBancoDePrecios = value;
                    // Mirror of UtilizarRutaDeCapítulos: enabling this turns chapter paths off,
                    // and this setter does not save either.
                    if (_UtilizarRutaDeBancoDePrecios)
                    {
                        UtilizarRutaDeCapítulos = false;
                    }
                    NotificarAVistaCambioEnLaPropiedad("UtilizarRutaDeBancoDePrecios");
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la ruta del banco de precios utilizado como referencia de precios.
        /// </summary>
        [JsonIgnore]
        public string RutaDeBancoDePrecios
        {
            get { return _RutaDeBancoDePrecios; }

            set
            {
                // Any string, including null, is stored and saved.
                // ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente returns this value as the
                // end of the path lookup.
                if (value != _RutaDeBancoDePrecios)
                {
                    _RutaDeBancoDePrecios = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad("RutaDeBancoDePrecios");
                }
            }
        }

        /// <summary>
        /// No implementa
        /// </summary>
        [JsonIgnore] public IRutaDeBancoDePrecios AncestroParaRutaDeBancoDePrecios => null;

        /// <summary>
        /// Obtiene los bancos de precios cargados en memoria.
        /// </summary>
        [JsonIgnore]
        public ConcurrentObservableDictionary<string, Documento> BancosDePreciosEnMemoria
        {
            // The setter is private. GenerarDatosPredeterminados creates the dictionary, and the
            // constructor subscribes to CollectionChanged on the one it finds after that call.
            get => _BancosDePreciosEnMemoria;
            private set => _BancosDePreciosEnMemoria = value;
        }

        /// <summary>
        /// Obtiene un valor que indica si existe algún banco de precios alojado en <see cref="BancosDePreciosEnMemoria"/> con información de parámetros globale cargados.
        /// </summary>
        [JsonIgnore] public bool BancoPreciosConParámetrosGlobalesEnMemoria => BancosDePreciosEnMemoria.Any((bp) => bp.Value.DatosGenerales.Parámetros.Any());

        /// <summary>
        /// Obtiene o establece un valor que representa si ya se han configurado los listados de parámetros globales según se ha configurado la clase estática <see cref="Documento"/>.
        /// </summary>
        /// <value><c>true</c> si se han establecido; en caso contrario, <c>false</c>.</value>
        [JsonIgnore]
        public bool SeHanConfiguradoLosParámetrosGlobales
        {
            get => _SeHanConfiguradoLosParámetrosGlobales;
            set
            {
                // Not persisted and not saved on change. Only the view is notified.
                if (value != _SeHanConfiguradoLosParámetrosGlobales)
                {
                    _SeHanConfiguradoLosParámetrosGlobales = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeHanConfiguradoLosParámetrosGlobales));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se distingue entre mayúsculas y minúsculas.
        /// </summary>
        [JsonIgnore]
        public bool SensibleAMayúsculas
        {
            get { return _SensibleAMayúsculas; }
            set
            {
                if (value != _SensibleAMayúsculas)
                {
                    bool antiguoValor = _SensibleAMayúsculas;
                    _SensibleAMayúsculas = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(SensibleAMayúsculas), typeof(bool), antiguoValor, _SensibleAMayúsculas));
                    NotificarAVistaCambioEnLaPropiedad(nameof(SensibleAMayúsculas));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si, al abrir archivos Fin o Pres, se buscan los archivos de capítulos en el directorio del archivo.
        /// </summary>
        [JsonIgnore]
        public bool UsarIdentificadoresDeCapítulos
        {
            get { return _UsarIdentificadoresDeCapítulos; }
            set
            {
                if (_UsarIdentificadoresDeCapítulos != value)
                {
                    _UsarIdentificadoresDeCapítulos = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(UsarIdentificadoresDeCapítulos));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si, al abrir archivos Fin o Pres, se buscan los archivos de capítulos en el directorio del archivo.
        /// </summary>
        [JsonIgnore]
        public bool UsarArchivosExternos
        {
            get { return _UsarArchivosExternos; }
            set
            {
                if (_UsarArchivosExternos != value)
                {
                    _UsarArchivosExternos = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(UsarArchivosExternos));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si los documentos anexos deben mantenerse en máxima precisión.
        /// </summary>
        [JsonIgnore]
        public bool ExportarConMáximaPrecisión
        {
            get { return _ExportarConMáximaPrecisión; }
            set
            {
                if (_ExportarConMáximaPrecisión != value)
                {
                    _ExportarConMáximaPrecisión = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(ExportarConMáximaPrecisión));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se debe utilizar el campo 2 del registro D en los archivos BC3.
        /// </summary>
        [JsonIgnore]
        public bool UsarCampo2ParaRegistroD
        {
            get { return _UsarCampo2ParaRegistroD; }
            set
            {
                if (_UsarCampo2ParaRegistroD != value)
                {
                    _UsarCampo2ParaRegistroD = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(UsarCampo2ParaRegistroD));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si los conceptos huérfanos (sin padre) deben descartarse en mediciones de documentos BC3 y/o FIEBDC y en operaciones de ajuste de precios.
        /// </summary>
        [JsonIgnore]
        public bool DescartarConceptosHuérfanos
        {
            get { return _DescartarConceptosHuérfanos; }
            set
            {
                if (_DescartarConceptosHuérfanos != value)
                {
                    _DescartarConceptosHuérfanos = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(DescartarConceptosHuérfanos));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se deben ignorar, si no existen en toda la antigüedad del documento, las líneas que contengan la etiqueta '#'.
        /// </summary>
        [JsonIgnore]
        public bool IgnorarITSinUsar
        {
            get { return _IgnorarITSinUsar; }
            set
            {
                if (_IgnorarITSinUsar != value)
                {
                    _IgnorarITSinUsar = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(IgnorarITSinUsar));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el valor del código de administrador.
        /// </summary>
        [JsonIgnore]
        public SecureString CódigoDeAdministrador
        {
            get
            {
                SecureString seguro = new SecureString();
                // A null or empty stored code gives an empty SecureString. Each read builds a new
                // SecureString, so every caller owns its copy and may dispose it.
                string valor = string.IsNullOrEmpty(códigoDeAdministrador) ? string.Empty : códigoDeAdministrador;

                for (int i = 0; i < valor.Length; i++)
                {
                    seguro.AppendChar(valor[i]);
                }

                return seguro;
            }
            set
            {
                // Runs on every assignment, even when the value is unchanged. The SecureString is
                // copied into an unmanaged BSTR, read back as a string and trimmed. It is kept
                // only if it parses as a GUID; an empty value or "abc" stores null. The finally
                // block frees the BSTR even when the conversion throws.
                IntPtr ptr = IntPtr.Zero;

                try
                {
                    ptr = Marshal.SecureStringToBSTR(value);
                    string código = Marshal.PtrToStringBSTR(ptr);
                    string códigoTransformado = código.Trim();
                    códigoDeAdministrador = Guid.TryParse(códigoTransformado, out _) ? códigoTransformado : null;
                }
                finally
                {
                    Marshal.FreeBSTR(ptr);
                }

                // After storing, the settings are saved and the license token is regenerated with
                // the new code. RegenerarTokenMAMBA is async void, so this setter returns before
                // the token is ready.
                GuardarConfiguración();
                RegenerarTokenMAMBA();
                NotificarAVistaCambioEnLaPropiedad(nameof(CódigoDeAdministrador));
            }
        }

        /// <summary>
        /// Obtiene o establece el código de identificación del puesto en la licencia.
        /// </summary>
        [JsonIgnore]
        public string IdentificadorPuesto
        {
            get => identificadorPuesto;
            set
            {
                // Kept only in memory: the field is JsonIgnore and this setter does not save.
                if (value != identificadorPuesto)
                {
                    identificadorPuesto = value;
                }
            }
        }

        /// <summary>
        /// Obtiene un valor que indica si el usario actual es administrador de licencia.
        /// </summary>
        [JsonIgnore] public bool EsAdministradorDeLicencia => ConexiónMamba.TokenLicenciaMAMBA?.EsAdministrador ?? false;

        /// <summary>
        /// Obtiene la colección de puestos de la licencia suministrada dentro del <see cref="ConexiónMamba"/>.
        /// </summary>
        [JsonIgnore] public IEnumerable<PuestoDeLicencia> ColecciónDePuestos => ConexiónMamba.TokenLicenciaMAMBA?.Puestos;

        /// <summary>
        /// Obtiene o establece el número de identificación en la autorización de uso.
        /// </summary>
        [JsonIgnore]
        public string AutorizaciónDeUso
        {
            get => _AutorizaciónDeUso;
            set
            {
                // Assigned without a change check, a save or a notification. The field has no JSON
                // attribute, so it lasts only for the session.
                _AutorizaciónDeUso = value;
            }
        }

        /// <summary>
        /// Gestiona el guardado automático de la configuración.
        /// </summary>
        [JsonIgnore]
        public static Timer TemporizadorGuardadoAutomático
        {
            get => _TemporizadorGuardadoAutomático;
            private set => _TemporizadorGuardadoAutomático = value;
        }

        /// <summary>
        /// Obtiene o establece el intervalo para el guardado automático de configuración.
        /// </summary>
        [JsonIgnore]
        public TimeSpan IntervaloDeGuardadoAutomático
        {
            get { return _IntervaloDeGuardadoAutomático; }
            set
            {
                // Only the stored interval changes here. TemporizadorGuardadoAutomático keeps its
                // current Interval until AlDeserializar runs.
                if (value != _IntervaloDeGuardadoAutomático)
                {
                    _IntervaloDeGuardadoAutomático = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(IntervaloDeGuardadoAutomático));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el número máximo de copias de seguridad para la configuración.
        /// </summary>
        [JsonIgnore]
        public int NúmeroMáximoDeCopiasDeSeguridad
        {
            get { return _NúmeroMáximoDeCopiasDeSeguridad; }
            set
            {
                if (value != _NúmeroMáximoDeCopiasDeSeguridad)
                {
                    // No range check is made; zero or negative values are stored as given.
                    _NúmeroMáximoDeCopiasDeSeguridad = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroMáximoDeCopiasDeSeguridad));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la conexión MAMBA con la aplicación.
        /// </summary>
        [JsonIgnore]
        public ConexiónMamba ConexiónMamba
        {
            get => _ConexiónMamba;
            private set => _ConexiónMamba = value;
        }

        /// <summary>
        /// Obtiene o establece las configuraciones disponibles para mediciones de categorias IFCs.
        /// </summary>
        [JsonProperty(PropertyName = "ConfiguracionesParaMediciónDeCategoríasIfc", Order = 100)]
        public ColecciónObservableConcurrente<ConfiguraciónParaMediciónDeCategoríasIfc> ConfiguracionesParaMediciónDeCategoríasIfc { get => _ConfiguracionesParaMediciónDeCategoríasIfc; set => _ConfiguracionesParaMediciónDeCategoríasIfc = value; }

        /// <summary>
        /// Obtiene o establece la configuración para mediciones de categorias BIMs que se encuentra activa.
        /// </summary>
        [JsonIgnore]
        public ConfiguraciónParaMediciónDeCategoríasIfc ConfiguraciónParaMediciónDeCategoríasIfcActiva
        {
            get { return _ConfiguraciónParaMediciónDeCategoríasIfcActiva; }
            set
            {
                if (value != _ConfiguraciónParaMediciónDeCategoríasIfcActiva)
                {
                    // The previous configuration is captured so that EventoDePropiedadCambiada can
                    // report both the old and the new active configuration.
                    ConfiguraciónParaMediciónDeCategoríasIfc configuraciónAntigua = _ConfiguraciónParaMediciónDeCategoríasIfcActiva;
                    _ConfiguraciónParaMediciónDeCategoríasIfcActiva = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(ConfiguraciónParaMediciónDeCategoríasIfcActiva), typeof(ConfiguraciónParaMediciónDeCategoríasIfc), configuraciónAntigua, _ConfiguraciónParaMediciónDeCategoríasIfcActiva));
                    NotificarAVistaCambioEnLaPropiedad(nameof(ConfiguraciónParaMediciónDeCategoríasIfcActiva));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si, al cerrar la app. se deben eliminar los datos del modelo BIM procesado
        /// </summary>
        [JsonIgnore]
        public bool EliminarModelosBimProcesadosAlSalir
        {
            get { return _EliminarModelosBimProcesadosAlSalir; }
            set
            {
                if (value != _EliminarModelosBimProcesadosAlSalir)
                {
                    bool antiguoValor = _EliminarModelosBimProcesadosAlSalir;
                    _EliminarModelosBimProcesadosAlSalir = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(EliminarModelosBimProcesadosAlSalir), typeof(bool), antiguoValor, _EliminarModelosBimProcesadosAlSalir));
                    NotificarAVistaCambioEnLaPropiedad(nameof(EliminarModelosBimProcesadosAlSalir));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se deben invertir la anchura y la altura al medir los huecos.
        /// </summary>
        [JsonIgnore]
        public bool InvertirAnchuraYAlturaEnHuecos
        {
            get { return _InvertirAnchuraYAlturaEnHuecos; }
            set
            {
                if (value != _InvertirAnchuraYAlturaEnHuecos)
                {
                    bool antiguoValor = _InvertirAnchuraYAlturaEnHuecos;
                    _InvertirAnchuraYAlturaEnHuecos = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(InvertirAnchuraYAlturaEnHuecos), typeof(bool), antiguoValor, _InvertirAnchuraYAlturaEnHuecos));
                    NotificarAVistaCambioEnLaPropiedad(nameof(InvertirAnchuraYAlturaEnHuecos));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se están desactivando los espacios en el momento de realizar las mediciones BIM.
        /// </summary>
        [JsonIgnore]
        public bool DesactivarEspaciosAlCargar
        {
            get { return _DesactivarEspaciosAlCargar; }
            set
            {
                if (_DesactivarEspaciosAlCargar != value)
                {
                    bool antiguoValor = _DesactivarEspaciosAlCargar;
                    _DesactivarEspaciosAlCargar = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(DesactivarEspaciosAlCargar));
                    // Here the view notification comes first and the event uses this as sender.
                    // Most other setters raise the event first and pass the singleton as sender.
                    EventoDePropiedadCambiada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(DesactivarEspaciosAlCargar), typeof(bool), antiguoValor, DesactivarEspaciosAlCargar));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que representa si se están desactivando los huecos en el momento de realizar las mediciones BIM.
        /// </summary>
        [JsonIgnore]
        public bool DesactivarHuecosAlCargar
        {
            get { return _DesactivarHuecosAlCargar; }
            set
            {
                if (_DesactivarHuecosAlCargar != value)
                {
                    bool antiguoValor = _DesactivarHuecosAlCargar;
                    _DesactivarHuecosAlCargar = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(DesactivarHuecosAlCargar));
                    EventoDePropiedadCambiada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(DesactivarHuecosAlCargar), typeof(bool), antiguoValor, DesactivarHuecosAlCargar));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si se debe aumentar o reducir el zoom automáticamente al hacer o borrar una selección de entidades.
        /// </summary>
        [JsonIgnore]
        public bool AutoZoomSelección
        {
            get { return _AutoZoomSelección; }
            set
            {
                if (_AutoZoomSelección != value)
                {
                    bool antiguoValor = _AutoZoomSelección;
                    _AutoZoomSelección = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(AutoZoomSelección));
                    EventoDePropiedadCambiada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(AutoZoomSelección), typeof(bool), antiguoValor, AutoZoomSelección));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un parámetros de los elemento BIM a mostrar en la barra de estado tras seleccionar las entidades correspondientes en una cadena separada por '<see cref="ElementoBim.CadenaSeparadoraDeParámetrosEnComentarios"/>'
        /// </summary>
        [JsonIgnore]
        public string ParámetrosAMostrarEnBarraDeEstado
        {
            get { return _ParámetrosAMostrarEnBarraDeEstado; }
            set
            {
                if (value != _ParámetrosAMostrarEnBarraDeEstado)
                {
                    _ParámetrosAMostrarEnBarraDeEstado = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(ParámetrosAMostrarEnBarraDeEstado));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la colección de plantillas de informe disponibles en la app.
        /// </summary>
        [JsonProperty(PropertyName = nameof(PlantillasDeInforme))]
        [Obsolete("Desde versión 23.33.0 Usar 'PlantillasDeInforme'")]
        private ColecciónObservableConcurrente<PlantillaDeInforme> _PlantillasDeInformeAntiguas;
        /// <summary>
        /// The property is JsonIgnore. Templates are read from their own store by
        /// ModificarSaveGameDataDeLaVersiónActual and written by GuardarPlantillasDeInforme. The
        /// legacy field above only catches templates still embedded under the old key.
        /// </summary>
        [JsonIgnore] public ColecciónObservableConcurrente<PlantillaDeInforme> PlantillasDeInforme { get => _PlantillasDeInforme; private set => _PlantillasDeInforme = value; }

        /// <summary>
        /// Obtiene o establece un valor que indica si se debe abrir el programa predefinido tras finalizar la exportación de un documento
        /// </summary>
        [JsonIgnore] public bool AbrirProgramaPredefinidoAlExportar
        {
            get => _AbrirProgramaPredefinidoAlExportar;
            set
            {
                if (_AbrirProgramaPredefinidoAlExportar != value)
                {
                    _AbrirProgramaPredefinidoAlExportar = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(AbrirProgramaPredefinidoAlExportar));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si, al exportar notas clave, se deben utilizar la cadena de descripción en lugar de la cadena de código.
        /// </summary>
        [JsonIgnore] public bool UsarDescripciónAlExportarNotasClave
        {
            get => _UsarDescripciónAlExportarNotasClave;
            set
            {
                if (_UsarDescripciónAlExportarNotasClave != value)
                {
                    _UsarDescripciónAlExportarNotasClave = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(UsarDescripciónAlExportarNotasClave));
                }
            }
        }
        /// <summary>
        /// Obtiene o establece un valor que indica si, al exportar notas clave, se deben exportar las correspondientes a conceptos auxiliares.
        /// </summary>
        [JsonIgnore] public bool ExportarNotasClaveDeConceptosAuxiliares
        {
            get => _ExportarNotasClaveDeConceptosAuxiliares;
            set
            {
                if (_ExportarNotasClaveDeConceptosAuxiliares != value)
                {
                    _ExportarNotasClaveDeConceptosAuxiliares = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(ExportarNotasClaveDeConceptosAuxiliares));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si, al exportar notas clave, se deben exportar las correspondientes a conceptos simples.
        /// </summary>
        [JsonIgnore] public bool ExportarNotasClaveDeConceptosSimples
        {
            get => _ExportarNotasClaveDeConceptosSimples;
            set
            {
                if (_ExportarNotasClaveDeConceptosSimples != value)
                {
                    _ExportarNotasClaveDeConceptosSimples = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(ExportarNotasClaveDeConceptosSimples));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si, al exportar un documento a excel, se deben exportar el descompuestos del concepto padre.
        /// </summary>
        [JsonIgnore] public bool ExportarDescompuestosAExcel
        {
            get => _ExportarDescompuestosAExcel;
            set
            {
                if (_ExportarDescompuestosAExcel != value)
                {
                    _ExportarDescompuestosAExcel = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(ExportarDescompuestosAExcel));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que indica si, al evaluar expresiones, se deben ignorar los valores individuales de parámetro que no se puedan convertir en valores numéricos y sumar.
        /// </summary>
        [JsonIgnore]
        public bool IntentarConvertirParámetrosAValoresNuméricos
        {
            get { return _IntentarConvertirParámetrosAValoresNuméricos; }
            set
            {
                if (value != _IntentarConvertirParámetrosAValoresNuméricos)
                {
                    bool antiguoValor = _IntentarConvertirParámetrosAValoresNuméricos;
                    _IntentarConvertirParámetrosAValoresNuméricos = value;
                    GuardarConfiguración();
                    EventoDePropiedadCambiada?.Invoke(InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(nameof(IntentarConvertirParámetrosAValoresNuméricos), typeof(bool), antiguoValor, _IntentarConvertirParámetrosAValoresNuméricos));
                    NotificarAVistaCambioEnLaPropiedad(nameof(IntentarConvertirParámetrosAValoresNuméricos));
                    // Copies the value into PropiedadesGlobales so code that reads the global sees
                    // the change at once. CargarConfiguración makes the same copy at startup.
                    PropiedadesGlobales.IntentarConvertirParámetrosAValoresNuméricos = _IntentarConvertirParámetrosAValoresNuméricos;
                }
            }
        }

        /// <summary>
        /// Obtiene la matriz de caracteres que representa las cadenas separadoras de parámetros.
        /// </summary>
        [JsonIgnore]
        public IList<char> MatrizDeCaracteresSeparadoresDeParámetros
        {
            get => _MatrizDeCaracteresSeparadoresDeParámetros;
            private set => _MatrizDeCaracteresSeparadoresDeParámetros = value;
        }

        /// <summary>
        /// Obtiene la matriz de caracteres que representa las cadenas concatenadoras de parámetros.
        /// </summary>
        [JsonIgnore]
        public IList<char> MatrizDeCaracteresConcatenadoresDeParámetros
        {
            get => _MatrizDeCaracteresConcatenadoresDeParámetros;
            private set => _MatrizDeCaracteresConcatenadoresDeParámetros = value;
        }

        /// <summary>
        /// Obtiene o establece la cadena concatenadora de parámetros.
        /// </summary>
        [JsonIgnore]
        public string CadenaDeConcatenaciónDeParámetros
        {
            get => _CadenaDeConcatenaciónDeParámetros;
            set
            {
                // Whitespace of any kind is removed before comparing. An input that differs from
                // the stored value only by spaces or line breaks changes nothing and is not saved.
                // A null value throws ArgumentNullException from Regex.Replace.
                string valorSinEspacios = Regex.Replace(value, @"\s+", string.Empty);

                if (valorSinEspacios != _CadenaDeConcatenaciónDeParámetros)
                {
                    _CadenaDeConcatenaciónDeParámetros = Regex.Replace(value, @"\s+", string.Empty);
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(CadenaDeConcatenaciónDeParámetros));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece la colección de alimentadores
        /// </summary>
        [JsonIgnore]
        public ColecciónObservableConcurrente<Alimentador> Alimentadores
        {
            get => _Alimentadores;
            private set => _Alimentadores = value;
        }

        /// <summary>
        /// Obtiene o establece el número mínimo de cores a partir del cual parallelizar las operaciones de expresiones.
        /// </summary>
        [JsonIgnore]
        public int NúmeroMínimoDeCoresParalelismo
        {
            get => _NúmeroMínimoDeCoresParalelismo;
            set
            {
                if (value != _NúmeroMínimoDeCoresParalelismo)
                {
                    // Only the stored value changes here. CargarConfiguración copies it into
                    // PropiedadesGlobales.NúmeroMínimoDeCoresParalelismo at startup.
                    _NúmeroMínimoDeCoresParalelismo = value;
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroMínimoDeCoresParalelismo));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el retraso de refresco en ms
        /// </summary>
        [JsonIgnore]
        public int RetrasoRefresco
        {
            get
            {
                return _RetrasoRefresco;
            }

            set
            {
                if (value != _RetrasoRefresco)
                {
                    int retrasoAntiguo = _RetrasoRefresco;

                    // Floor of 100 ms: 50 stores 100 and 2000 stores 2000. The guard uses the raw
                    // value, so setting 50 while 100 is stored still saves and raises the event,
                    // with old and new both 100.
                    _RetrasoRefresco = Math.Max(value, 100);
                    GuardarConfiguración();
                    NotificarAVistaCambioEnLaPropiedad(nameof(RetrasoRefresco));
                    EventoDePropiedadCambiada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(RetrasoRefresco), typeof(int), retrasoAntiguo, RetrasoRefresco));
                }
            }
        }
        #endregion

        #region Evento
        /// <summary>
        /// Handles change notifications from ConexiónMamba. Only a change of TokenLicenciaMAMBA to
        /// a non-null token reloads the news feeds; other property names and a cleared token are
        /// ignored.
        /// </summary>
        private void GestorEventoToken_EventoDeObjetoCambiado(object emisor, ArgumentosDelEventoDeObjetoModificado evento)
        {
            if (evento.NombreDeLaPropiedadModificada == nameof(ConexiónMamba.TokenLicenciaMAMBA) && ConexiónMamba.TokenLicenciaMAMBA != null)
            {
                AñadirAlimentadores();
            }
        }
        /// <summary>
        /// Any add, remove or clear among the loaded price banks can change whether one of them
        /// carries global parameters. The computed flag BancoPreciosConParámetrosGlobalesEnMemoria
        /// is therefore announced to the view again.
        /// </summary>
        private void BancosDePreciosEnMemoria_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotificarAVistaCambioEnLaPropiedad(nameof(BancoPreciosConParámetrosGlobalesEnMemoria));
        }
        #endregion

        #region Constructor
        /// <summary>
        /// No utilizar por código.
        /// </summary>
        [JsonConstructor]
        private ConfiguraciónDeModelo()
        {
            // Private and marked JsonConstructor, so only Json.NET and this class can create
            // instances; Json.NET then overwrites the defaults with saved fields.
            // ConfiguraciónExterna must exist before GenerarDatosPredeterminados, which reads it.
            // The two subscriptions must come after that call, because it creates ConexiónMamba
            // and BancosDePreciosEnMemoria.
            CaracteresDeSeparaciónParaRutas = new char[] { '\\', '/' };
            ConfiguraciónExterna = new ConfiguraciónExterna();
            GenerarDatosPredeterminados(false);
            ConexiónMamba.EventoDeObjetoModificado += GestorEventoToken_EventoDeObjetoCambiado;
            BancosDePreciosEnMemoria.CollectionChanged += BancosDePreciosEnMemoria_CollectionChanged;
        }
        static ConfiguraciónDeModelo()
        {
            // Runs once per process. 10 * 60 * 1000 = 600000 ms, ten minutes, the same as the
            // default IntervaloDeGuardadoAutomático. A new System.Timers.Timer starts disabled;
            // AlDeserializar decides whether it runs.
            _TemporizadorGuardadoAutomático = new Timer(10 * 60 * 1000);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Establece los valores predeterminados de la configuración.
        /// </summary>
        /// <param name="notificarCambios"><c>true</c> si se debe notificar a la vista el cambio de las propiedades restablecidas.</param>
        private void GenerarDatosPredeterminados(bool notificarCambios)
        {
            // Restores default values in place. Every call builds a new ConexiónMamba over HTTPS
            // from the external configuration's main path and port. Settings not assigned below,
            // such as the two route flags and the two auto-properties for price operations, keep
            // their current values through a restore.
            ConexiónMamba = new ConexiónMamba(ConexiónAServicioWebBase.EsquemasDeConexión.Https, ConfiguraciónExterna.RutaPrincipal, ConfiguraciónExterna.Puerto, ConfiguraciónExterna.RutaPrincipal);
            _SePermiteEdiciónEnÁrbolDeConceptos = true;
            _NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios = 2;
            _NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios = 10;
            _TipoDeAjusteDePrecios = TipoDeAjusteDePrecios.SobrePrecio;
            _SeAdmitenConceptosSinClasificarEnAjusteDePrecios = true;
            _SeAdmiteManoDeObraEnAjusteDePrecios = true;
            _SeAdmiteMaquinariaEnAjusteDePrecios = true;
            _SeAdmiteMaterialesEnAjusteDePrecios = true;
            _SeAdmiteClasificaciónDeResiduoEnAjusteDePrecios = true;
            _SeAdmiteComponenteDeResiduoEnAjusteDePrecios = true;
            _SeAdmiteHerramientasEnAjusteDePrecios = true;
            _ConvertirPreciosAlCambiarDivisa = false;
            _RedondeoDePuntoMedioAPar = true;
            _TipoDeRecodificación = AlgoritmoDeRecodificaciónDeConcepto.SobreCódigoActual;
            _SeAdmiteCapítuloRaízEnRecodificaciones = true;
            _SeAdmitenCapítulosEnRecodificaciones = true;
            _SeAdmitenDescompuestosEnRecodificaciones = true;
            _SeAdmitenAuxiliaresEnRecodificaciones = true;
            _SeAdmitenSimplesEnRecodificaciones = true;
            _CadenaSeparadoraDeNivelEnCódigos = string.Empty;
            _SobreescribirUbicacionesExistentesDeConcepto = false;
            _DistanciaMínimaEntreUbicaciones = 5000d;
            // Collections are replaced with new objects, not cleared. Code holding a previous
            // collection object keeps seeing its old contents.
            PresupuestosRecientes = new ColecciónObservableConcurrente<Archivo>();
            BancosDePreciosRecientes = new ColecciónObservableConcurrente<Archivo>();
            _NúmeroMáximoDeArchivosRecientes = 10;
            RepositorioDeReglasDeMedición = new ColecciónObservableConcurrente<ReglaDeMedición>();
            RepositorioDeConjuntosDeSelección = new ColecciónObservableConcurrente<ConjuntoDeSelección>();
            _CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto = true;
            _UsarIdentificadoresDeCapítulos = true;
            _UsarArchivosExternos = true;
            _ExportarConMáximaPrecisión = true;
            _UsarCampo2ParaRegistroD = true;
            _DescartarConceptosHuérfanos = false;
            _IgnorarITSinUsar = true;
            códigoDeAdministrador = string.Empty;
            identificadorPuesto = IdentificadorDePc.ValorEncriptado();
            _IntervaloDeGuardadoAutomático = TimeSpan.FromMinutes(10d);
            _NúmeroMáximoDeCopiasDeSeguridad = 5;
            _RutaDeBancoDePrecios = null;
            BancosDePreciosEnMemoria = new ConcurrentObservableDictionary<string, Documento>();
            ConfiguracionesParaMediciónDeCategoríasIfc = new ColecciónObservableConcurrente<ConfiguraciónParaMediciónDeCategoríasIfc>();
            PlantillasDeInforme = new ColecciónObservableConcurrente<PlantillaDeInforme>();
            _AbrirProgramaPredefinidoAlExportar = false;
            _UsarDescripciónAlExportarNotasClave = false;
            _ExportarNotasClaveDeConceptosAuxiliares = false;
            _ExportarNotasClaveDeConceptosSimples = false;
            _ExportarDescompuestosAExcel = false;
            _IntentarConvertirParámetrosAValoresNuméricos = true;
            MatrizDeCaracteresSeparadoresDeParámetros = new List<char>(2) { ',', ';' };
            MatrizDeCaracteresConcatenadoresDeParámetros = new List<char>(1) { '+' };
            _CadenaDeConcatenaciónDeParámetros = @"!!#[COD]!!#";
            _CopiarMedicionesEntreDocumentos = false;
            _SeHanConfiguradoLosParámetrosGlobales = false;
            _SensibleAMayúsculas = false;
            _EliminarModelosBimProcesadosAlSalir = false;
            _InvertirAnchuraYAlturaEnHuecos = false;
            _DesactivarEspaciosAlCargar = true;
            _DesactivarHuecosAlCargar = true;
            Alimentadores = new ColecciónObservableConcurrente<Alimentador>();
            // My Documents is used unless its path starts with two backslashes; in that case the
            // system directory is used instead.
            ÚltimoDirectorioUsado = !Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments).StartsWith(@"\\") ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : Environment.SystemDirectory;
            _NúmeroMínimoDeCoresParalelismo = 4;
            _RetrasoRefresco = 1500;
            _AutoZoomSelección = true;
            _ParámetrosAMostrarEnBarraDeEstado = Resources.MAMBAlibrary_ModeloDeConfiguración_ParámetrosPredefinidosDeEstado;

            // Only RestaurarConfiguración passes true; the constructor and the load fallback pass
            // false. The list notifies a subset of the reset properties. It includes
            // TemporizadorGuardadoAutomático even though this method does not touch the timer.
            if (notificarCambios)
            {
                NotificarAVistaCambioEnLaPropiedad(
                    nameof(SePermiteEdiciónEnÁrbolDeConceptos),
                    nameof(NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios),
                    nameof(NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios),
                    nameof(SobreescribirUbicacionesExistentesDeConcepto),
                    nameof(UsarIdentificadoresDeCapítulos),
                    nameof(UsarArchivosExternos),
                    nameof(DescartarConceptosHuérfanos),
                    nameof(IgnorarITSinUsar),
                    nameof(MatrizDeCaracteresSeparadoresDeParámetros),
                    nameof(MatrizDeCaracteresConcatenadoresDeParámetros),
                    nameof(CadenaDeConcatenaciónDeParámetros),
                    nameof(CopiarMedicionesEntreDocumentos),
                    nameof(SeHanConfiguradoLosParámetrosGlobales),
                    nameof(SensibleAMayúsculas),
                    nameof(EliminarModelosBimProcesadosAlSalir),
                    nameof(InvertirAnchuraYAlturaEnHuecos),
                    nameof(DesactivarEspaciosAlCargar),
                    nameof(DesactivarHuecosAlCargar),
                    nameof(ExportarDescompuestosAExcel),
                    nameof(TemporizadorGuardadoAutomático),
                    nameof(RetrasoRefresco),
                    nameof(AutoZoomSelección),
                    nameof(ParámetrosAMostrarEnBarraDeEstado));
            }
        }

        internal async void RegenerarTokenMAMBA()
        {
            // async void, so exceptions from RegenerarToken are not returned to the caller. The
            // notifier below is passed to RegenerarToken as its callback.
            await ConexiónMamba.RegenerarToken(DesencadenarNotificaciónDeCambioEnLasPropiedadesDelToken);
        }
        private void DesencadenarNotificaciónDeCambioEnLasPropiedadesDelToken()
        {
            (System.Threading.SynchronizationContext.Current ?? new System.Threading.SynchronizationContext()).Send(delegate (object state)
            {
                // The notification is sent through the current SynchronizationContext, so it runs
                // on the UI thread when one exists. Without a context, a base
                // SynchronizationContext is created; its Send runs the delegate synchronously on
                // the calling thread.
                NotificarAVistaCambioEnLaPropiedad(nameof(EsAdministradorDeLicencia), nameof(ColecciónDePuestos));
            }, null);
        }

        [OnDeserialized]
        private void AlDeserializar(StreamingContext contexto)
        {
            // Json.NET calls this after deserializing. A 10-minute TimeSpan gives Interval 600000
            // ms with Enabled true. A zero or negative interval sets Interval to 1 ms, because a
            // Timer rejects zero, and disables the timer.
            TemporizadorGuardadoAutomático.Interval = IntervaloDeGuardadoAutomático.TotalMinutes > 0d ? IntervaloDeGuardadoAutomático.TotalMilliseconds : 1d;
            TemporizadorGuardadoAutomático.Enabled = _IntervaloDeGuardadoAutomático.TotalMinutes > 0d;
        }

        private void ModificarSaveGameDataDeLaVersiónActual()
        {
            string contenido;
            int I;

            // Moves report templates out of the main settings. If the loaded file still held them
            // under the old key, they are written to their own store, adopted as
            // PlantillasDeInforme and the legacy field is cleared. Otherwise templates are read
            // from that store.
            if (InstanciaÚnicaDeConfiguración._PlantillasDeInformeAntiguas != null && InstanciaÚnicaDeConfiguración._PlantillasDeInformeAntiguas.Any())
            {
                // Iterating from the end keeps the remaining indices valid after each RemoveAt.
                // For example, nulls at positions 1 and 3 of 5 are removed at 3 first, then at 1.
                for (I = InstanciaÚnicaDeConfiguración._PlantillasDeInformeAntiguas.Count - 1; I >= 0; I--)
                {
                    if (InstanciaÚnicaDeConfiguración._PlantillasDeInformeAntiguas[I] == null)
                    {
                        InstanciaÚnicaDeConfiguración._PlantillasDeInformeAntiguas.RemoveAt(I);
                    }
                }

                contenido = JsonConvert.SerializeObject(InstanciaÚnicaDeConfiguración._PlantillasDeInformeAntiguas, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                });
                AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo(@"SaveData/PlantillasDeInforme", contenido, AlmacenamientoMamba.TipoDeDatosAlmacén.PlantillasInformes, false);
                // Unqualified members here refer to this. MigrarConfiguracionDeLaVersiónActual
                // calls the method on the singleton, so this and InstanciaÚnicaDeConfiguración are
                // the same object.
                PlantillasDeInforme = _PlantillasDeInformeAntiguas;
                _PlantillasDeInformeAntiguas = null;
                return;
            }

            contenido = AlmacenamientoMamba.InstanciaÚnica.ObtenerTextoDeArchivo("SaveData/PlantillasDeInforme", AlmacenamientoMamba.TipoDeDatosAlmacén.PlantillasInformes, false);
            // A null deserialization result, for example from the text null, falls back to an
            // empty collection so later Any and Add calls have a target.
            InstanciaÚnicaDeConfiguración.PlantillasDeInforme = JsonConvert.DeserializeObject<ColecciónObservableConcurrente<PlantillaDeInforme>>(contenido,
            new JsonSerializerSettings
            {
                MaxDepth = null,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                TypeNameHandling = TypeNameHandling.Auto,
            }) ?? new ColecciónObservableConcurrente<PlantillaDeInforme>();
        }

        private static void MigrarConfiguracionDeLaVersiónActual(string configuración)
        {
            //Sustituir cadena SaveData por Mamba
            configuración = configuración.Replace(@"SaveData\", @"Mamba\");
            // The three replacements rewrite SaveData into Mamba in backslash, slash and bare
            // forms; "SaveData/Reglas" becomes "Mamba/Reglas". The last replacement turns C:/Users
            // into C:\Users in the raw text before parsing.
            configuración = configuración.Replace("SaveData/", "Mamba/");
            configuración = configuración.Replace(@"SaveData", @"Mamba");
            configuración = configuración.Replace("C:/Users", @"C:\Users");

            // These settings must match those in GuardarConfiguración. Reference preservation
            // resolves $id and $ref pairs, and TypeNameHandling.Auto restores derived types from
            // $type entries. Any exception propagates to CargarConfiguración, which retries once
            // or falls back to defaults.
            InstanciaÚnicaDeConfiguración = JsonConvert.DeserializeObject<ConfiguraciónDeModelo>(configuración, new JsonSerializerSettings
            {
                MaxDepth = null,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                TypeNameHandling = TypeNameHandling.Auto,
            });

            // Must run after the singleton is assigned, because the template migration reads
            // InstanciaÚnicaDeConfiguración.
            InstanciaÚnicaDeConfiguración.ModificarSaveGameDataDeLaVersiónActual();

            // Rules without a Versión trigger migration. When any rule lacks one, every rule is
            // visited and stamped, not only the unversioned ones. A rule without a FiltroBim gets
            // one built from its old Condiciones list, which is then set to null.
            if (InstanciaÚnicaDeConfiguración.RepositorioDeReglasDeMedición.Any(cualquierRegla => cualquierRegla.Versión == null))
            {
                foreach (ReglaDeMedición cualquierRegla in InstanciaÚnicaDeConfiguración.RepositorioDeReglasDeMedición)
                {
                    if (cualquierRegla.FiltroBim == null)
                    {
                        cualquierRegla.FiltroBim = new FiltroBim(cualquierRegla);
                        // Each old condition is cloned with the new filter as argument and added
                        // to it. The old list is then dropped, so conditions exist only inside the
                        // filter.
                        foreach (CondiciónDeFiltroBim X in cualquierRegla.Condiciones)
                        {
                            cualquierRegla.FiltroBim.Condiciones.Add(X.Clonar(cualquierRegla.FiltroBim));
                        }
                        cualquierRegla.Condiciones = null;
                        foreach (ConceptoVinculado X in cualquierRegla.ConceptosVinculados)
                        {
                            // The link to the measurement is established first, because the
                            // following lines read MediciónDeConceptoVinculado and its hole
                            // deduction.
                            X.EstablecerVínculoConMedición();

                            X.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim = new FiltroBim(X.MediciónDeConceptoVinculado.DeducciónDeHuecos);
                            foreach (CondiciónDeFiltroBim Y in X.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones)
                            {
                                X.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.Condiciones.Add(Y.Clonar(X.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim));
                            }
                            X.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones = null;

                            // A linked concept gets a new filter only when it has none, so one
                            // that was already migrated keeps its filter.
                            if (X.FiltroBim == null)
                            {
                                X.FiltroBim = new FiltroBim(X);
                            }
                        }
                    }
                    foreach (var cualquierCondición in cualquierRegla.FiltroBim.Condiciones)
                    {
                        if (cualquierCondición.IdentificadorDeParámetro != null)
                        {
                            // The switch narrows by string length, and some cases also test one
                            // character before the full comparison. An identifier is replaced by
                            // the resource value only when it equals its case's literal exactly;
                            // otherwise it is left as it is.
                            switch (cualquierCondición.IdentificadorDeParámetro.Length)
                            {
                                case 13:
                                    if (cualquierCondición.IdentificadorDeParámetro[4] == 'C'
                                        && cualquierCondición.IdentificadorDeParámetro == "[COL_AREA]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_ÁreaIdentificador;
                                    }
                                    else if (cualquierCondición.IdentificadorDeParámetro[4] == 'M'
                                        && cualquierCondición.IdentificadorDeParámetro == "[COL_VOLUM]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_VolumenIdentificador;
                                    }
                                    break;
                                case 14:
                                    if (cualquierCondición.IdentificadorDeParámetro[4] == 'H'
                                        && cualquierCondición.IdentificadorDeParámetro == "[PAR_HOST_FID]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_FamiliaIdentificador;
                                    }
                                    else if (cualquierCondición.IdentificadorDeParámetro[4] == 'M'
                                        && cualquierCondición.IdentificadorDeParámetro == "[PAR_MODEL]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_ModeloDePartidaIdentificador;
                                    }
                                    break;
                                case 11:
                                    if (cualquierCondición.IdentificadorDeParámetro == "[LAY_COMP]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_CapasHomigónIdentificador;
                                    }
                                    break;
                                case 10:
                                    if (cualquierCondición.IdentificadorDeParámetro == "[COL_LENG]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_LongitudIdentificador;
                                    }
                                    break;
                                case 9:
                                    if (cualquierCondición.IdentificadorDeParámetro == "[INS_MAN]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_MaterialIdentificador;
                                    }
                                    break;
                                case 17:
                                    if (cualquierCondición.IdentificadorDeParámetro == "[INS_MAN_CODE]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_CódigoMaterialIdentificador;
                                    }
                                    break;
                                case 8:
                                    if (cualquierCondición.IdentificadorDeParámetro == "[COL_MAN]")
                                    {
                                        cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_MarcaModeloIdentificador;
                                    }
                                    break;
                            }
                        }
                    }
                    // Stamps each rule with the version of the assembly that GetCallingAssembly
                    // reports for this call. The null-version check above then skips these rules
                    // on later loads.
                    cualquierRegla.Versión = Assembly.GetCallingAssembly().GetName().Version;
                }
            }

            // Same stamping for report templates: one unversioned template causes every template
            // to be stamped.
            if (InstanciaÚnicaDeConfiguración.PlantillasDeInforme.Any(cualquierPlantilla => cualquierPlantilla.Versión == null))
            {
                foreach (PlantillaDeInforme cualquierPlantilla in InstanciaÚnicaDeConfiguración.PlantillasDeInforme)
                {
                    cualquierPlantilla.Versión = Assembly.GetCallingAssembly().GetName().Version;
                }
            }

            //Migración de información de licencia
            if (string.IsNullOrEmpty(ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia) && !string.IsNullOrEmpty(InstanciaÚnicaDeConfiguración._CódigoDeLicencia))
            {
                // Legacy license data moves to ConfiguraciónDeCredenciales only when that target
                // is still empty. The source is set to null, so the next save drops the value from
                // this file.
                ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia = InstanciaÚnicaDeConfiguración._CódigoDeLicencia;
                InstanciaÚnicaDeConfiguración._CódigoDeLicencia = null;
            }
            if (string.IsNullOrEmpty(ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración._claveDeLicencia) && !string.IsNullOrEmpty(InstanciaÚnicaDeConfiguración.claveDeLicencia))
            {
                // Same move for the license key. The credentials object's backing field is written
                // directly, so its view is notified by hand.
                ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración._claveDeLicencia = InstanciaÚnicaDeConfiguración.claveDeLicencia;
                ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.NotificarAVistaCambioEnLaPropiedad(nameof(ConfiguraciónDeCredenciales._claveDeLicencia));
                InstanciaÚnicaDeConfiguración.claveDeLicencia = null;
            }
            // A leftover station name is only cleared; it is not moved anywhere.
            if (!string.IsNullOrEmpty(InstanciaÚnicaDeConfiguración._NombreDePuesto))
            {
                //Dejar en caso de que versiones anteriores no lo hubiesen guardado.
                InstanciaÚnicaDeConfiguración._NombreDePuesto = null;
            }
        }
        /// <summary>
        /// Dirección del canal que enumera los canales de noticias y formación.
        /// </summary>
        public static string RutaDeAlimentadores { get; set; } = "https://noticias.example/feed/";
        public async void AñadirAlimentadores()
        {
            // async void, so callers cannot await it and exceptions are not returned to them. The
            // list is cleared before the first await, so it stays empty until items arrive.
            if (Alimentadores.Any())
            {
                Alimentadores.Clear();
            }

            // The feed at RutaDeAlimentadores is read, and each item's link is turned into an
            // Alimentador one at a time. Items for which Crear returns null are skipped.
            var feed = await FeedReader.ReadAsync(RutaDeAlimentadores, true);

            foreach (var item in feed.Items)
            {
                Alimentador alimentador = await Alimentador.Crear(item.Link);

                if (alimentador != null)
                {
                    Alimentadores.Add(alimentador);
                }
            }
        }
        public void GuardarConfiguración()
        {
            // Serializes InstanciaÚnicaDeConfiguración rather than this, so a call on any instance
            // writes the singleton. Only members with JsonProperty, or public instance members not
            // marked JsonIgnore, reach the file, under the names given in their attributes.
            // Reading must use the same settings.
            string contenido = JsonConvert.SerializeObject(InstanciaÚnicaDeConfiguración, new JsonSerializerSettings
            {
                MaxDepth = null,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                TypeNameHandling = TypeNameHandling.Auto,
            });
            // The key SaveData/ConfiguraciónDeAplicación is shared with CargarConfiguración and
            // RestaurarConfiguración; all three must keep using the same key.
            AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo("SaveData/ConfiguraciónDeAplicación", contenido, AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración, false);
        }
        public void GuardarPlantillasDeInforme()
        {
            // Templates go to their own entry, SaveData/PlantillasDeInforme, which
            // ModificarSaveGameDataDeLaVersiónActual reads back on load.
            string contenido = JsonConvert.SerializeObject(InstanciaÚnicaDeConfiguración.PlantillasDeInforme, new JsonSerializerSettings
            {
                MaxDepth = null,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                TypeNameHandling = TypeNameHandling.Auto,
            });
            AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo("SaveData/PlantillasDeInforme", contenido, AlmacenamientoMamba.TipoDeDatosAlmacén.PlantillasInformes, false);
        }
        /// <summary>
        /// Carga la configuración desde un archivo con código JSON.
        /// </summary>
        public static void CargarConfiguración()
        {
            // A stored file is migrated into the singleton. If that throws, the text is read again
            // and migrated once more. If that also fails, the singleton is reused or created,
            // reset to defaults and its license token voided. When the file exists but is empty
            // nothing is created here, so the last two lines rely on an existing singleton.
            if (AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración))
            {
                string contenido = AlmacenamientoMamba.InstanciaÚnica.ObtenerTextoDeArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración);
                if (!string.IsNullOrEmpty(contenido))
                {
                    try
                    {
                        MigrarConfiguracionDeLaVersiónActual(contenido);
                    }
                    catch
                    {
                        try
                        {
                            contenido = AlmacenamientoMamba.InstanciaÚnica.ObtenerTextoDeArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración);
                            MigrarConfiguracionDeLaVersiónActual(contenido);
                        }
                        catch
                        {
                            // The first migration attempt may have thrown after assigning the
                            // singleton, so an existing instance is reset rather than replaced.
                            if (InstanciaÚnicaDeConfiguración == null)
                            {
                                InstanciaÚnicaDeConfiguración = new ConfiguraciónDeModelo();
                            }
                            InstanciaÚnicaDeConfiguración.GenerarDatosPredeterminados(false);
                            InstanciaÚnicaDeConfiguración.ConexiónMamba.AnularTokenDeLicencia();
                        }
                    }
                }
            }
            else
            {
                // The new instance keeps its constructor defaults and is not saved here. The first
                // setter that calls GuardarConfiguración writes the file.
                InstanciaÚnicaDeConfiguración = new ConfiguraciónDeModelo();

                //Migrar de una versión en la que se contaba con una carpeta por defecto.
                DirectoryInfo carpeta = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MAMBA"));
                if (carpeta.Exists)
                {
                    // Extensions are compared after ToLower, so ".JSON" also matches; other
                    // extensions are skipped. JSON files are imported as report templates. .cs
                    // files are copied into the user's roaming Mamba folder, which is created if
                    // missing, unless a file with that name already exists there.
                    foreach (FileInfo archivo in carpeta.GetFiles() ?? Array.Empty<FileInfo>())
                    {
                        switch (archivo.Extension.ToLower())
                        {
                            case ".json":
                                InstanciaÚnicaDeConfiguración.ImportarPlantillasDeInforme(new Uri(archivo.FullName));
                                continue;
                            case ".cs":
                                var directorioRaíz = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mamba"));
                                //Comprobar si existe el directorio raíz del usuario
                                if (!directorioRaíz.Exists)
                                {
                                    directorioRaíz.Create();
                                }
                                //Copia el archivo al directorio del usuario raíz
                                if (!File.Exists(Path.Combine(directorioRaíz.FullName, archivo.Name ?? "")))
                                {
                                    File.Copy(archivo.FullName, Path.Combine(directorioRaíz.FullName, archivo.Name ?? ""));
                                }
                                continue;
                        }
                    }
                }
            }

            // Deserialization writes fields without running setters, so these two values are
            // copied into PropiedadesGlobales by hand. Without this, the globals would keep their
            // own values until the setters next run.
            PropiedadesGlobales.NúmeroMínimoDeCoresParalelismo = InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo;
            PropiedadesGlobales.IntentarConvertirParámetrosAValoresNuméricos = InstanciaÚnicaDeConfiguración.IntentarConvertirParámetrosAValoresNuméricos;
        }
        public void RestaurarConfiguración()
        {
            // Does nothing when no settings file exists. Otherwise the file is deleted and
            // defaults are restored in place with view notifications. Nothing is written until the
            // next save.
            if (AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración))
            {
                AlmacenamientoMamba.InstanciaÚnica.EliminarArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración);
                GenerarDatosPredeterminados(true);
            }
        }

        #region PresupuestosRecientes y BancosDePreciosRecientes
        /// <summary>
        /// Añade un archivo a la colección correspondiente (bancos o presupuestos) de archivos recientes.
        /// </summary>
        /// <param name="documentoAAñadir"></param>
        /// <param name="previsualización">Cadena útil para mostrar información rápida de previsualización: por ejemplo, en la estructura del banco de precios.</param>
        /// <returns><c>true</c> si se ha añadido el documento; en caso contrario, <c>false</c>.</returns>
        public bool AñadirArchivoReciente(Documento documentoAAñadir, string previsualización)
        {
            // Documents whose TipoDeInformación is BaseDeDatos go to the price bank list; every
            // other document goes to the budget list. An entry whose Ruta equals the document path
            // counts as already added.
            ColecciónObservableConcurrente<Archivo> colecciónUtilizada = documentoAAñadir.DatosGenerales.TipoDeInformación == TipoDeInformaciónDeDocumento.BaseDeDatos ? BancosDePreciosRecientes : PresupuestosRecientes;
            Archivo archivoYaAñadido = colecciónUtilizada.FirstOrDefault(cualquierArchivo => cualquierArchivo.Ruta.Equals(documentoAAñadir.RutaDeDocumento));

            if (archivoYaAñadido == null) //No está ya añadido el archivo
            {
                // When the list is full, the oldest unpinned entry is removed and the change is
                // saved. Example: cap 10, 10 entries, 3 pinned: the oldest of the 7 unpinned goes
                // and the new file takes the slot. With all 10 pinned nothing is removed, the next
                // check fails and false is returned.
                if (colecciónUtilizada.Count >= NúmeroMáximoDeArchivosRecientes)
                {
                    //borrar los archivos no fijados viejos hasta completar el máximo.
                    if (colecciónUtilizada.Any(cualquierArchivo => !cualquierArchivo.Fijado))
                    {
                        IEnumerable<Archivo> noFijados = colecciónUtilizada.Where(cualquierArchivo => !cualquierArchivo.Fijado);
                        colecciónUtilizada.Remove(noFijados.Aggregate((archivo1, archivo2) => archivo2.Fecha < archivo1.Fecha ? archivo2 : archivo1));
                        GuardarConfiguración();
                    }
                }

                if (colecciónUtilizada.Count < NúmeroMáximoDeArchivosRecientes)
                {
                    // Returning here skips the save at the end of the method. The new entry
                    // reaches storage only when a later call saves.
                    colecciónUtilizada.Add(new Archivo(documentoAAñadir, previsualización));
                    return true;
                }
            }
            else if (previsualización != null)
            {
                // An existing entry keeps its place. A non-null preview replaces the stored one,
                // and the method still returns false.
                archivoYaAñadido.Previsualización = previsualización;
            }
            GuardarConfiguración();
            return false;
        }
        /// <summary>
        /// Elimina un archivo de documento reciente coincidente a la colección correspondiente (bancos o presupuestos) de archivos recientes.
        /// </summary>
        /// <param name="archivoAEliminar"></param>
        /// <returns><c>true</c> si se ha eliminado el archivo; en caso contrario, <c>false</c>.</returns>
        public bool EliminarArchivoReciente(Archivo archivoAEliminar)
        {
            // Budgets are searched first. The first entry with a matching path is removed and the
            // method returns, so a path listed in both lists is removed only from the budgets.
            Archivo archivoYaAñadido = PresupuestosRecientes.FirstOrDefault(cualquierArchivo => cualquierArchivo.Ruta.Equals(archivoAEliminar.Ruta));
            if (archivoYaAñadido != null)
            {
                PresupuestosRecientes.Remove(archivoYaAñadido);
                GuardarConfiguración();
                return true;
            }
            archivoYaAñadido = BancosDePreciosRecientes.FirstOrDefault(cualquierArchivo => cualquierArchivo.Ruta.Equals(archivoAEliminar.Ruta));
            if (archivoYaAñadido != null)
            {
                BancosDePreciosRecientes.Remove(archivoYaAñadido);
                GuardarConfiguración();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Vacía ambas colecciones de archivos recientes.
        /// </summary>
        public void VaciarColeccionesDeArchivosRecientes()
        {
            PresupuestosRecientes.Clear();
            BancosDePreciosRecientes.Clear();
            GuardarConfiguración();
        }
        /// <summary>
        /// Actualiza la fecha de último acceso en los archivos recientes de la ubicación de un documento.
        /// </summary>
        /// <param name="documentoAsociadoAlArchivoARefrescar"></param>
        public void RefrescarFechaDeÚltimoAcceso(Documento documentoAsociadoAlArchivoARefrescar)
        {
            // Both lists are searched by path, and only a change notification for Fecha is raised.
            // No date is written here; the view re-reads whatever Archivo.Fecha returns.
            Archivo archivoASerRefrescado = InstanciaÚnicaDeConfiguración.PresupuestosRecientes.Concat(InstanciaÚnicaDeConfiguración.BancosDePreciosRecientes).FirstOrDefault(cualquierArchivo => cualquierArchivo.Ruta.Equals(documentoAsociadoAlArchivoARefrescar.RutaDeDocumento));
            archivoASerRefrescado?.NotificarAVistaCambioEnLaPropiedad(nameof(archivoASerRefrescado.Fecha));
        }
        /// <summary>
        /// Actualiza la disponibilidad de los presupuestos y bancos recientes
        /// </summary>
        public void ActualizarDisponibilidadDePresupuestosYBancosRecientes()
        {
            // Asks each recent entry in both lists to announce its accessibility state again. This
            // method removes no entries itself.
            foreach (Archivo cualquierArchivoPresupuesto in PresupuestosRecientes)
            {
                cualquierArchivoPresupuesto.NotificarEstadoDeAccesibilidad();
            }
            foreach (Archivo cualquierArchivoBanco in BancosDePreciosRecientes)
            {
                cualquierArchivoBanco.NotificarEstadoDeAccesibilidad();
            }
        }
        #endregion

        #region Reglas de medición
        /// <summary>
        /// Inserta una regla de medición en el repositorio de reglas de medición.
        /// </summary>
        /// <param name="reglaAAñadir"></param>
        /// <param name="posición"></param>
        /// <param name="guardarConfiguración"></param>
        /// <returns><c>true</c> si la regla se ha insertado en el repositorio; <c>false</c> si ya existía y se ha movido a la posición correspondiente.</returns>
        public bool InsertarReglaDeMediciónEnRepositorio(ReglaDeMedición reglaAAñadir, int posición, bool guardarConfiguración = true)
        {
            // Rules are matched by Código against a ToList snapshot of the repository. An existing
            // rule is moved to posición without clamping. A new rule is inserted with posición
            // clamped to 0..Count: with Count 5, posición 9 appends at index 5 and posición -1
            // inserts at index 0.
            var reglaExistente = RepositorioDeReglasDeMedición.ToList().FirstOrDefault(cualquierRegla => cualquierRegla.Código.Equals(reglaAAñadir.Código));
            bool reglaInsertada = true;

            if (reglaExistente != null)
            {
                // In this branch the argument rule is discarded: the existing rule stays and only
                // its position changes, so the method returns false.
                RepositorioDeReglasDeMedición.Move(RepositorioDeReglasDeMedición.IndexOf(reglaExistente), posición);
                reglaInsertada = false;
            }
            else
            {
                RepositorioDeReglasDeMedición.Insert(posición > RepositorioDeReglasDeMedición.Count ? RepositorioDeReglasDeMedición.Count : posición < 0 ? 0 : posición, reglaAAñadir);
            }

            // Batch callers pass false here and save once at the end of the batch.
            if (guardarConfiguración)
            {
                GuardarConfiguración();
            }
            return reglaInsertada;
        }
        /// <summary>
        /// Inserta varias reglas en el repositorio de reglas de medición correspondientes a los elementos de filtros BIM suministrados.
        /// </summary>
        /// <param name="contenidoAAñadir"></param>
        /// <param name="posición"></param>
        public async Task<IList<object>> InsertarReglaDeMediciónEnRepositorio(IEnumerable<IContenedorDeFiltroBim> contenidoAAñadir, int posición)
        {
            // The inserts are wrapped in a TareaAsíncrona whose Task is created but not started
            // here. The task is registered with InformaciónDeProgreso and awaited, so the await
            // completes only once that task has been run. The result is ColecciónDeObjetos, which
            // the local function fills.
            TareaAsíncrona tareaDeInserciónDeReglasEnAplicación = new TareaAsíncrona(null, TipoDeTareaAsíncrona.Exportación, Resources.MAMBAlibrary_Tareas_ConfiguraciónDeModelo_InserciónDeReglasEnAplicación, mostrarBotónDeCancelación: false, iteracionesTotales: contenidoAAñadir.Count());

            tareaDeInserciónDeReglasEnAplicación.Tarea = new Task(DesencadenarOperaciónDeInserciónDeReglas);

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaDeInserciónDeReglasEnAplicación);

            await tareaDeInserciónDeReglasEnAplicación.Tarea;

            return tareaDeInserciónDeReglasEnAplicación.ColecciónDeObjetos;


            void DesencadenarOperaciónDeInserciónDeReglas()
            {
                bool procesoCorrecto = true;
                ConcurrentBag<ReglaDeMedición> reglasInsertadas = new ConcurrentBag<ReglaDeMedición>();

                foreach (IContenedorDeFiltroBim contenedorActual in contenidoAAñadir)
                {
                    if (tareaDeInserciónDeReglasEnAplicación.SeHaSolicitadoCancelación)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                        break;
                    }

                    ReglaDeMedición reglaAInsertar = null;

                    // A measurement rule is cloned. A selection set or linked concept becomes a
                    // new rule whose filter conditions are generated from it. Any other container
                    // type leaves reglaAInsertar null.
                    if (contenedorActual is ReglaDeMedición reglaDeMediciónDeBloque)
                    {
                        reglaAInsertar = reglaDeMediciónDeBloque.Clonar(null, false, true);
                    }
                    else if (contenedorActual is ConjuntoDeSelección conjuntoDeSelecciónDeBloque)
                    {
                        reglaAInsertar = new ReglaDeMedición(null, conjuntoDeSelecciónDeBloque.Código, conjuntoDeSelecciónDeBloque.Nombre) { Claves = conjuntoDeSelecciónDeBloque.Claves };
                        reglaAInsertar.FiltroBim.GenerarCondicionesDesdeContenedorDeFiltroBim(conjuntoDeSelecciónDeBloque, 0, false);
                    }
                    else if (contenedorActual is ConceptoVinculado conceptoVinculadoDeBloque)
                    {
                        reglaAInsertar = new ReglaDeMedición(null, conceptoVinculadoDeBloque.Código, conceptoVinculadoDeBloque.ResumenDeConcepto);
                        reglaAInsertar.FiltroBim.GenerarCondicionesDesdeContenedorDeFiltroBim(conceptoVinculadoDeBloque, 0, false);
                    }

                    tareaDeInserciónDeReglasEnAplicación.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoRegla, contenedorActual.Código));

                    // posición++ gives consecutive slots: starting at 3, three containers go to 3,
                    // 4 and 5. procesoCorrecto turns false once any container matched an existing
                    // code, because the single-rule overload returns false for a move.
                    procesoCorrecto &= InsertarReglaDeMediciónEnRepositorio(reglaAInsertar, posición++, false);
                    reglasInsertadas.Add(reglaAInsertar);
                }

                // Saves once, even after a cancellation partway through. The progress display is
                // cleared only when no cancellation was requested.
                GuardarConfiguración();
                // Callers read the results by position: index 0 holds the overall bool and index 1
                // holds the bag of rules.
                tareaDeInserciónDeReglasEnAplicación.ColecciónDeObjetos.Add(procesoCorrecto);
                tareaDeInserciónDeReglasEnAplicación.ColecciónDeObjetos.Add(reglasInsertadas);

                if (!tareaDeInserciónDeReglasEnAplicación.SeHaSolicitadoCancelación)
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            }
        }
        /// <summary>
        /// Elimina una regla que concuerde con el código de la regla suministrada de la colección <see cref="RepositorioDeReglasDeMedición"/> .
        /// </summary>
        /// <param name="reglaAEliminar"></param>
        /// <param name="guardarConfiguración"></param>
        /// <returns><c>true</c> si la regla se ha eliminado; <c>false</c> si no existía ninguna regla coincidente.</returns>
        public bool EliminarReglaDeMediciónDeRepositorio(ReglaDeMedición reglaAEliminar, bool guardarConfiguración = true)
        {
            // Membership and removal use the collection's Contains and Remove with the given
            // object; rule codes are not compared.
            if (RepositorioDeReglasDeMedición.Contains(reglaAEliminar))
            {
                RepositorioDeReglasDeMedición.Remove(reglaAEliminar);
                if (guardarConfiguración)
                {
                    GuardarConfiguración();
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Elimina varias reglas que concuerden con el código de las reglas suministradas.
        /// </summary>
        /// <param name="reglasAEliminar"></param>
        public TareaAsíncrona EliminarReglaDeMediciónDeRepositorio(IEnumerable<ReglaDeMedición> reglasAEliminar)
        {
            // Same pattern as the batch insert, but the task is returned without being awaited.
            // Its ColecciónDeObjetos receives one bool, which is false if any rule was not found.
            TareaAsíncrona tareaDeEliminaciónDeReglasEnAplicación = new TareaAsíncrona(null, TipoDeTareaAsíncrona.Exportación, Resources.MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeReglasDeAplicación, mostrarBotónDeCancelación: false, iteracionesTotales: reglasAEliminar.Count());

            tareaDeEliminaciónDeReglasEnAplicación.Tarea = new Task(DesencadenarOperaciónDeEliminaciónDeReglas);

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaDeEliminaciónDeReglasEnAplicación);

            return tareaDeEliminaciónDeReglasEnAplicación;


            void DesencadenarOperaciónDeEliminaciónDeReglas()
            {
                bool procesoCorrecto = true;

                foreach (ReglaDeMedición cualquierRegla in reglasAEliminar)
                {
                    if (tareaDeEliminaciónDeReglasEnAplicación.SeHaSolicitadoCancelación)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                        break;
                    }

                    tareaDeEliminaciónDeReglasEnAplicación.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoRegla, cualquierRegla.Código));

                    procesoCorrecto &= EliminarReglaDeMediciónDeRepositorio(cualquierRegla, false);
                }

                GuardarConfiguración();
                tareaDeEliminaciónDeReglasEnAplicación.ColecciónDeObjetos.Add(procesoCorrecto);

                if (!tareaDeEliminaciónDeReglasEnAplicación.SeHaSolicitadoCancelación)
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            }
        }
        /// <summary>
        /// Vacía la colección <see cref="RepositorioDeReglasDeMedición"/> con la colección de reglas de medición que coinciden con sus códigos de las reglas suministradas.
        /// </summary>
        public void VaciarRepositorioDeReglasDeMedición()
        {
            // Clears the whole repository and saves immediately. The method asks for no
            // confirmation and makes no backup.
            RepositorioDeReglasDeMedición.Clear();
            GuardarConfiguración();
        }
        /// <summary>
        /// Importa el repositorio de reglas de medición en formato MATRIZ BINARIA desde la ruta del archivo suministrada.
        /// </summary>
        /// <param name="ruta"></param>
        public TareaAsíncrona ImportarRepositorioDeReglasDeMedición(Uri ruta)
        {
            // Returns null when the file cannot be loaded. Otherwise it returns a task registered
            // with InformaciónDeProgreso, which this method neither starts nor awaits; the task's
            // result is the number of rules added.
            TareaAsíncrona tareaDeImportaciónDeReglasEnAplicación = null;
            string contenidoDelArchivo = null;

            if (MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref contenidoDelArchivo, ruta))
            {
                if (SynchronizationContext.Current is null)
                {
                    new SynchronizationContext();
                }

                // iteracionesTotales starts at the default of 0, because the rule count is known
                // only after parsing inside the task.
                tareaDeImportaciónDeReglasEnAplicación = new TareaAsíncrona(null, TipoDeTareaAsíncrona.Exportación, Resources.MAMBAlibrary_Tareas_ConfiguraciónDeModelo_ImportaciónDeReglasEnAplicación, mostrarBotónDeCancelación: false, iteracionesTotales: default);

                tareaDeImportaciónDeReglasEnAplicación.Tarea = new Task(DesencadenarOperaciónDeImportaciónDeReglas);

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaDeImportaciónDeReglasEnAplicación);
            }

            return tareaDeImportaciónDeReglasEnAplicación;


            void DesencadenarOperaciónDeImportaciónDeReglas()
            {
                int reglasAñadidas = 0;
                // Unlike the main settings load, this read resolves type names in the file through
                // VinculadorDeTiposDeMamba.
                ColecciónObservableConcurrente<ReglaDeMedición> reglasImportadas = JsonConvert.DeserializeObject<ColecciónObservableConcurrente<ReglaDeMedición>>(contenidoDelArchivo, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                    SerializationBinder = Ayudantes.VinculadorDeTiposDeMamba.Instancia,
                });

                // The progress total is set here, once the imported rules have been counted.
                tareaDeImportaciónDeReglasEnAplicación.IteracionesTotales = reglasImportadas.Count;

                //Migración del filtro.
                if (reglasImportadas.Any(cualquierRegla => cualquierRegla.Versión is null || cualquierRegla.Versión < new Version(21, 3, 4)))
                {
                    foreach (ReglaDeMedición cualquierRegla in reglasImportadas)
                    {
                        if (cualquierRegla.FiltroBim == null)
                        {
                            cualquierRegla.FiltroBim = new FiltroBim(cualquierRegla);
                            foreach (CondiciónDeFiltroBim X in cualquierRegla.Condiciones)
                            {
                                cualquierRegla.FiltroBim.Condiciones.Add(X.Clonar(cualquierRegla.FiltroBim));
                            }
                            cualquierRegla.Condiciones = null;
                            foreach (ConceptoVinculado X in cualquierRegla.ConceptosVinculados)
                            {
                                X.EstablecerVínculoConMedición();

                                X.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim = new FiltroBim(X.MediciónDeConceptoVinculado.DeducciónDeHuecos);
                                foreach (CondiciónDeFiltroBim Y in X.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones)
                                {
                                    X.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.Condiciones.Add(Y.Clonar(X.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim));
                                }
                                X.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones = null;
                                if (X.FiltroBim == null)
                                {
                                    X.FiltroBim = new FiltroBim(X);
                                }
                            }
                        }
                        foreach (var cualquierCondición in cualquierRegla.FiltroBim.Condiciones)
                        {
                            if (cualquierCondición.IdentificadorDeParámetro != null)
                            {
                                switch (cualquierCondición.IdentificadorDeParámetro.Length)
                                {
                                    case 13:
                                        if (cualquierCondición.IdentificadorDeParámetro[4] == 'C'
                                            && cualquierCondición.IdentificadorDeParámetro == "[COL_AREA]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_ÁreaIdentificador;
                                        }
                                        else if (cualquierCondición.IdentificadorDeParámetro[4] == 'M'
                                            && cualquierCondición.IdentificadorDeParámetro == "[COL_VOLUM]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_VolumenIdentificador;
                                        }
                                        break;
                                    case 14:
                                        if (cualquierCondición.IdentificadorDeParámetro[4] == 'H'
                                            && cualquierCondición.IdentificadorDeParámetro == "[PAR_HOST_FID]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_FamiliaIdentificador;
                                        }
                                        else if (cualquierCondición.IdentificadorDeParámetro[4] == 'M'
                                            && cualquierCondición.IdentificadorDeParámetro == "[PAR_MODEL]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_ModeloDePartidaIdentificador;
                                        }
                                        break;
                                    case 11:
                                        if (cualquierCondición.IdentificadorDeParámetro == "[LAY_COMP]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_CapasHomigónIdentificador;
                                        }
                                        break;
                                    case 10:
                                        if (cualquierCondición.IdentificadorDeParámetro == "[COL_LENG]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_LongitudIdentificador;
                                        }
                                        break;
                                    case 9:
                                        if (cualquierCondición.IdentificadorDeParámetro == "[INS_MAN]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_MaterialIdentificador;
                                        }
                                        break;
                                    case 17:
                                        if (cualquierCondición.IdentificadorDeParámetro == "[INS_MAN_CODE]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_CódigoMaterialIdentificador;
                                        }
                                        break;
                                    case 8:
                                        if (cualquierCondición.IdentificadorDeParámetro == "[COL_MAN]")
                                        {
                                            cualquierCondición.IdentificadorDeParámetro = Resources.MAMBAlibrary_Modelo_Elemento_MarcaModeloIdentificador;
                                        }
                                        break;
                                }
                            }
                        }
                        cualquierRegla.Versión = Assembly.GetCallingAssembly().GetName().Version;
                    }
                }
                //fin de migración del filtro.

                foreach (ReglaDeMedición reglaActual in reglasImportadas)
                {
                    if (tareaDeImportaciónDeReglasEnAplicación.SeHaSolicitadoCancelación)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                        break;
                    }

                    tareaDeImportaciónDeReglasEnAplicación.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ImportandoRegla, reglaActual.Código));

                    // Rules whose Código already exists in the repository are skipped, not merged.
                    // Importing A, B and C into a repository that holds B adds A and C and reports
                    // 2.
                    if (!RepositorioDeReglasDeMedición.Any(cualquierRegla => cualquierRegla.Código.Equals(reglaActual.Código)))
                    {
                        RepositorioDeReglasDeMedición.Add(reglaActual);
                        reglasAñadidas++;
                    }
                }

                tareaDeImportaciónDeReglasEnAplicación.ColecciónDeObjetos.Add(reglasAñadidas);

                // Nothing is saved when no rule was added.
                if (reglasAñadidas > 0)
                {
                    GuardarConfiguración();
                }
                if (!tareaDeImportaciónDeReglasEnAplicación.SeHaSolicitadoCancelación)
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            }
        }
        /// <summary>
        /// Exporta el repositorio de reglas de medición en formato MATRIZ BINARIA a la ruta del archivo suministrada.
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="colecciónAExportar"></param>
        public bool ExportarRepositorioDeReglasDeMedición(Uri ruta, IEnumerable<ReglaDeMedición> colecciónAExportar = null)
        {
            // A null or empty selection means the whole repository. If that is empty too, nothing
            // is written and false is returned. Otherwise the JSON text goes to
            // GuardarComoMatrizBinariaEnArchivo, and its result is returned.
            colecciónAExportar = colecciónAExportar == null || !colecciónAExportar.Any() ? RepositorioDeReglasDeMedición : colecciónAExportar;

            if (colecciónAExportar.Any())
            {
                return JsonConvert.SerializeObject(colecciónAExportar, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                })
                .GuardarComoMatrizBinariaEnArchivo(ruta, false);
            }
            return false;
        }

        #endregion

        #region Banco de precios
        /// <inheritdoc />
        public string ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(ElementoBim elementoBim = null)
        {
            // This object ends the chain of price bank path lookups, since its ancestor is null.
            // The element argument is ignored and the configured path, possibly null, is returned.
            return RutaDeBancoDePrecios;
        }
        /// <summary>
        /// Obtiene un valor que indica si el banco de precios existe en la ubicación demandada en <see cref="BancosDePreciosEnMemoria"/>.
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public bool BancoDePreciosDisponible(string ruta)
        {
            return BancosDePreciosEnMemoria.ContainsKey(ruta);
        }
        /// <summary>
        /// Añade un banco de precios al listado <see cref="BancosDePreciosEnMemoria"/>.
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="tareaDondeSeEjecuta"></param>
        /// <returns></returns>
        public bool AñadirBancoDePrecios(string ruta, TareaAsíncrona tareaDondeSeEjecuta = null)
        {
            // A missing file is logged and shown on the status bar for 3 s. The calling thread is
            // then blocked for 3 s with Thread.Sleep, and false is returned.
            if (!File.Exists(ruta))
            {
                logger.Warn(string.Format(Resources.MAMBAlibrary_Logger_ConfiguraciónDeModelo_BancoDePreciosNoEncontrado, ruta));
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_BancoDePreciosNoEncontrado, ruta), 3000);
                Thread.Sleep(3000);
            }
            else if (!BancosDePreciosEnMemoria.ContainsKey(ruta))
            {
                Documento documentoAAñadir;
                // The extension is the text after the last dot of the file name, upper-cased:
                // "banco.v2.bc3" gives "BC3". Only "BC3" takes the BC3 loader; any other value,
                // including a name with no dot, takes the MBA loader.
                string extension = Path.GetFileName(ruta).Split('.').Last().ToUpper();

                if (extension != "MBA" && extension == "BC3")
                {
                    if (!Documento.CargarFormatoBC3(ruta, out documentoAAñadir, true, tareaDondeSeEjecuta, esBancoDePrecios: true))
                    {
                        return false;
                    }
                }
                else if (!Documento.CargarFormatoMBA(ruta, out documentoAAñadir))
                {
                    return false;
                }
                // The key is checked again after the load, which can take a while. If a bank was
                // added under the same path meanwhile, the loaded copy is dropped, and true is
                // still returned.
                if (!BancosDePreciosEnMemoria.ContainsKey(ruta))
                {
                    BancosDePreciosEnMemoria.Add(ruta, documentoAAñadir);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Vacía la colección de documentos cargados en memoria
        /// </summary>
        public void VaciarBancosDePrecios()
        {
            BancosDePreciosEnMemoria.Clear();
        }

        /// <summary>
        /// Obtiene el último ancestro con la propiedad activada
        /// </summary>
        /// <param name="nombreDePropiedad"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        public IRutaDeBancoDePrecios ObtenerÚltimoAncestroConPropiedadActivada(string nombreDePropiedad, object valor)
        {
            // Reflection looks for a public property with this name whose return type equals the
            // runtime type of valor. For example, ("UtilizarRutaDeBancoDePrecios", true) looks for
            // a bool property. This object is returned when the property exists and currently
            // equals valor; otherwise null. A null valor throws at GetType.
            PropertyInfo propertyInfo = typeof(ConfiguraciónDeModelo).GetProperty(nombreDePropiedad, valor.GetType());
            if (propertyInfo == null || !Equals(propertyInfo.GetValue(this), valor))
            {
                return null;
            }
            return this;
        }
        /// <summary>
        /// Devuelve el banco de precios indicado si ya se ha cargado y se encuentra en memoria
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public Documento ObtenerBancoDePrecios(string ruta)
        {
            if (BancosDePreciosEnMemoria.ContainsKey(ruta))
            {
                return BancosDePreciosEnMemoria[ruta];
            }
            return null;
        }
        #endregion

        #region Configuración de categorías de modelos BIMs
        /// <summary>
        /// Añade a la colección de configuraciones de categorías BIM la suministrada.
        /// </summary>
        /// <param name="configuraciónAAñadir"></param>
        /// <returns><c>true</c> si se ha añadido la configuración; en caso contrario, <c>false</c>.</returns>
        public bool AñadirConfiguracionesParaMediciónDeCategoríasIfc(ConfiguraciónParaMediciónDeCategoríasIfc configuraciónAAñadir)
        {
            // Configurations are unique by Nombre. The first one added to an empty collection
            // becomes active through the setter, which also saves and raises the change event
            // before the save below runs.
            ConfiguraciónParaMediciónDeCategoríasIfc configuraciónExistente = ConfiguracionesParaMediciónDeCategoríasIfc.FirstOrDefault(cualquierConfiguración => cualquierConfiguración.Nombre.Equals(configuraciónAAñadir.Nombre));
            bool configuraciónAñadida = false;

            if (configuraciónExistente is null)
            {
                ConfiguracionesParaMediciónDeCategoríasIfc.Add(configuraciónAAñadir);
                if (ConfiguracionesParaMediciónDeCategoríasIfc.Count == 1)
                {
                    ConfiguraciónParaMediciónDeCategoríasIfcActiva = configuraciónAAñadir;
                }
                GuardarConfiguración();
                NotificarAVistaCambioEnLaPropiedad(nameof(ConfiguracionesParaMediciónDeCategoríasIfc), nameof(ConfiguraciónParaMediciónDeCategoríasIfcActiva));
                configuraciónAñadida = true;
            }
            return configuraciónAñadida;
        }
        /// <summary>
        /// Elimina una configuración que concuerde con la configuración para medición de categorías BIM suministrada de la colección de configuraciones de categorías BIM existente.
        /// </summary>
        /// <param name="configuraciónAEliminar"></param>
        /// <returns><c>true</c> si la configuración se ha eliminado; <c>false</c> si no existía ninguna configuración coincidente.</returns>
        public bool EliminarConfiguracionesParaMediciónDeCategoríasIfc(ConfiguraciónParaMediciónDeCategoríasIfc configuraciónAEliminar)
        {
            if (ConfiguracionesParaMediciónDeCategoríasIfc.Contains(configuraciónAEliminar))
            {
                ConfiguracionesParaMediciónDeCategoríasIfc.Remove(configuraciónAEliminar);
                // Removing the last configuration clears the active one. Removing any other leaves
                // the active reference unchanged.
                if (!ConfiguracionesParaMediciónDeCategoríasIfc.Any())
                {
                    ConfiguraciónParaMediciónDeCategoríasIfcActiva = null;
                }
                GuardarConfiguración();
                NotificarAVistaCambioEnLaPropiedad(nameof(ConfiguracionesParaMediciónDeCategoríasIfc), nameof(ConfiguraciónParaMediciónDeCategoríasIfcActiva));
                return true;
            }
            return false;
        }
        /// <summary>
        /// Vacía la colección de configuraciones de categorías BIM.
        /// </summary>
        public void VaciarConfiguracionesParaMediciónDeCategoríasIfc()
        {
            ConfiguracionesParaMediciónDeCategoríasIfc.Clear();
            // Assigning null through the setter saves and raises the change event when a
            // configuration was active. The explicit save below writes again in every case.
            ConfiguraciónParaMediciónDeCategoríasIfcActiva = null;
            GuardarConfiguración();
            NotificarAVistaCambioEnLaPropiedad(nameof(ConfiguracionesParaMediciónDeCategoríasIfc), nameof(ConfiguraciónParaMediciónDeCategoríasIfcActiva));
        }
        #endregion

        #region Métodos de apoyo

        /// <summary>
        /// Pega el contenido del portapapeles, si existe y cumple con las condiciones necesarias, en esta aplicación.
        /// </summary>
        /// <param name="contenidoDelPortapapeles"></param>
        public void PegarContenidoDelPortapapeles(string contenidoDelPortapapeles)
        {
            // Accepts text wrapped in braces or in brackets (&& binds tighter than ||). Brackets
            // hold a plain JSON array. With reference preservation, Json.NET also writes a list as
            // an object with $id and $values, which is why braces are accepted too. Any other text
            // is ignored without a message.
            if (contenidoDelPortapapeles.StartsWith("{") && contenidoDelPortapapeles.EndsWith("}") || contenidoDelPortapapeles.StartsWith("[") && contenidoDelPortapapeles.EndsWith("]"))
            {
                List<ReglaDeMedición> objetos;

                try
                {
                    objetos = JsonConvert.DeserializeObject<List<ReglaDeMedición>>(contenidoDelPortapapeles, new JsonSerializerSettings
                    {
                        MaxDepth = null,
                        ObjectCreationHandling = ObjectCreationHandling.Auto,
                        PreserveReferencesHandling = PreserveReferencesHandling.All,
                        ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                        TypeNameHandling = TypeNameHandling.Auto,
                        SerializationBinder = Ayudantes.VinculadorDeTiposDeMamba.Instancia,
                    });
                }
                catch
                {
                    // A parse error is shown on the status bar for 3 s, and nothing is inserted.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_ErrorAlPegarDesdePortapapeles, 3000);
                    return;
                }

                if (objetos != null)
                {
                    foreach (object objetoActual in objetos)
                    {
                        if (objetoActual is ReglaDeMedición reglaActual)
                        {
                            // Each rule is cloned and inserted at -1, which the insert clamps to
                            // index 0 for new codes. Pasting rules in the order A, B therefore
                            // leaves B before A at the top of the repository.
                            InsertarReglaDeMediciónEnRepositorio(reglaActual.Clonar(null, false, true), -1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Importa documentos de plantillas de informe desde la ruta indicada.
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public int ImportarPlantillasDeInforme(Uri ruta)
        {
            string contenidoDelArchivo = null;
            const int valorPorDefecto = 0;
            int valorContenedor = valorPorDefecto;

            if (MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref contenidoDelArchivo, ruta))
            {
                // The renames run in order over the whole text, values included. "TipoParámetro"
                // first becomes "TipoDeListadoDeParámetros", and the second replacement then turns
                // that into "TipoDeListadoDeNivelesParaActividades". Every other "Parámetros"
                // becomes "NivelesParaActividades".
                contenidoDelArchivo = contenidoDelArchivo.Replace(@"TipoParámetro", "TipoDeListadoDeParámetros");
                contenidoDelArchivo = contenidoDelArchivo.Replace(@"Parámetros", "NivelesParaActividades");

                ColecciónObservableConcurrente<PlantillaDeInforme> plantillasImportadas = JsonConvert.DeserializeObject<ColecciónObservableConcurrente<PlantillaDeInforme>>(contenidoDelArchivo, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                    SerializationBinder = Ayudantes.VinculadorDeTiposDeMamba.Instancia,
                });

                // As in the settings migration, one unversioned template causes every imported
                // template to be stamped with the calling assembly's version.
                if (plantillasImportadas.Any(cualquierPlantilla => cualquierPlantilla.Versión == null))
                {
                    foreach (PlantillaDeInforme cualquierPlantilla in plantillasImportadas)
                    {
                        cualquierPlantilla.Versión = Assembly.GetCallingAssembly().GetName().Version;
                    }
                }

                foreach (PlantillaDeInforme plantillaActual in plantillasImportadas)
                {
                    // Templates whose names already exist are skipped, so the returned count
                    // covers only new templates.
                    if (AñadirPlantillaDeInforme(plantillaActual))
                    {
                        valorContenedor++;
                    }
                }
            }

            // Templates are saved even when the file could not be read and nothing was added.
            GuardarPlantillasDeInforme();
            return valorContenedor;
        }
        /// <summary>
        /// Exporta las plantillas de informe a la ruta suministrada.
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="colecciónAExportar"></param>
        /// <returns></returns>
        public bool ExportarPlantillasDeInforme(Uri ruta, IEnumerable<PlantillaDeInforme> colecciónAExportar = null)
        {
            // The same fallback as the rule export: a null or empty selection exports every
            // template, and nothing is written when no templates exist.
            colecciónAExportar = colecciónAExportar == null || !colecciónAExportar.Any() ? PlantillasDeInforme : colecciónAExportar;

            if (colecciónAExportar.Any())
            {
                return JsonConvert.SerializeObject(colecciónAExportar, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                })
                .GuardarComoMatrizBinariaEnArchivo(ruta, false);
            }
            return false;
        }
        /// <summary>
        /// Añade una plantilla de informe a la colección <see cref="PlantillasDeInforme"/> de plantillas disponibles.
        /// </summary>
        /// <param name="nuevaPlantilla"></param>
        /// <returns><c>true</c> si la plantilla se ha añadido; en caso contrario, <c>false</c>..</returns>
        public bool AñadirPlantillaDeInforme(PlantillaDeInforme nuevaPlantilla)
        {
            // Templates are unique by Nombre, and null is refused. This method does not save;
            // ImportarPlantillasDeInforme saves afterwards.
            if (nuevaPlantilla != null && !PlantillasDeInforme.Any(cualquierPlantilla => cualquierPlantilla.Nombre.Equals(nuevaPlantilla.Nombre)))
            {
                PlantillasDeInforme.Add(nuevaPlantilla);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Clona la plantilla de informe slicitada y la añade a la lista de plantillas disponibles.
        /// </summary>
        /// <param name="plantillaAClonar"></param>
        public void DuplicarPlantillaDeInforme(PlantillaDeInforme plantillaAClonar)
        {
            if (plantillaAClonar != null)
            {
                // The clone is added without a name check and without saving.
                PlantillasDeInforme.Add(plantillaAClonar.Clonar());
            }
        }
        /// <summary>
        /// Elimina de la colección una plantilla de informe en concreto.
        /// </summary>
        /// <param name="plantillaAEliminar"></param>
        /// <param name="guardarCambios"></param>
        /// <returns></returns>
        public bool EliminarPlantillaDeInforme(PlantillaDeInforme plantillaAEliminar, bool guardarCambios = true)
        {
            if (PlantillasDeInforme.Contains(plantillaAEliminar))
            {
                PlantillasDeInforme.Remove(plantillaAEliminar);
                // Batch callers pass false and skip the save.
                if (guardarCambios)
                {
                    GuardarPlantillasDeInforme();
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Elimina de la colección varias plantillas de informe en concreto.
        /// </summary>
        /// <param name="plantillasAEliminar"></param>
        public bool EliminarPlantillaDeInforme(IList<PlantillaDeInforme> plantillasAEliminar)
        {
            // Returns true if at least one template was removed (|=), the opposite combination to
            // the batch rule and set deletes. An empty list returns false. This overload does not
            // save.
            bool procesoCorrecto = false;

            if (plantillasAEliminar.Any())
            {
                foreach (PlantillaDeInforme plantillaAEliminar in plantillasAEliminar)
                {
                    procesoCorrecto |= EliminarPlantillaDeInforme(plantillaAEliminar, false);
                }
            }
            return procesoCorrecto;
        }
        #endregion

        #region Conjuntos de selección

        /// <summary>
        /// Inserta un conjunto de selección en el repositorio de conjuntos de selección.
        /// </summary>
        /// <param name="conjuntoAAñadir"></param>
        /// <param name="posición"></param>
        /// <param name="guardarConfiguración"></param>
        /// <returns><c>true</c> si el conjunto se ha insertado en el repositorio; <c>false</c> si ya existía y se ha movido a la posición correspondiente.</returns>
        public bool InsertarConjuntoDeSelecciónEnRepositorio(ConjuntoDeSelección conjuntoAAñadir, int posición, bool guardarConfiguración = true)
        {
            // Sets are matched by Código. An existing set is removed, with an immediate save, and
            // posición moves down one when the old index is at or before it. Example: in
            // [A,B,C,D], reinserting B at 3: index 1 ≤ 3 gives 2, removal leaves [A,C,D], and
            // insertion gives [A,C,B,D].
            ConjuntoDeSelección conjuntoExistente = RepositorioDeConjuntosDeSelección.ToList().FirstOrDefault(cualquierConjunto => cualquierConjunto.Código.Equals(conjuntoAAñadir.Código));
            bool conjuntoInsertado = true;

            if (conjuntoExistente != null)
            {
                if (InstanciaÚnicaDeConfiguración.RepositorioDeConjuntosDeSelección.IndexOf(conjuntoExistente) <= posición)
                {
                    posición--;
                }
                // This call goes through the singleton, while the search above used this. The
                // method therefore expects to be called on InstanciaÚnicaDeConfiguración.
                InstanciaÚnicaDeConfiguración.EliminarConjuntoDeSelecciónDeRepositorio(conjuntoExistente, true);
                conjuntoInsertado = false;
            }

            // Unlike rule insertion, a negative posición appends at the end. A position above
            // Count also appends.
            RepositorioDeConjuntosDeSelección.Insert(posición > RepositorioDeConjuntosDeSelección.Count ? RepositorioDeConjuntosDeSelección.Count : posición < 0 ? RepositorioDeConjuntosDeSelección.Count : posición, conjuntoAAñadir);

            if (guardarConfiguración)
            {
                GuardarConfiguración();
            }
            return conjuntoInsertado;
        }
        /// <summary>
        /// Inserta varios conjuntos de selección en el repositorio de conjuntos de selección.
        /// </summary>
        /// <param name="conjuntosAAñadir"></param>
        /// <param name="posición"></param>
        public TareaAsíncrona InsertarConjuntoDeSelecciónEnRepositorio(IList<ConjuntoDeSelección> conjuntosAAñadir, int posición)
        {
            // Same task pattern as the batch rule insert, returned without being awaited. Each set
            // is cloned before insertion, and ColecciónDeObjetos receives the success flag and
            // then the bag of clones.
            TareaAsíncrona tareaDeInserciónDeConjuntosEnAplicación = new TareaAsíncrona(null, TipoDeTareaAsíncrona.Exportación, Resources.MAMBAlibrary_Tareas_ConfiguraciónDeModelo_InserciónDeConjuntosEnAplicación, mostrarBotónDeCancelación: false, iteracionesTotales: conjuntosAAñadir.Count);

            tareaDeInserciónDeConjuntosEnAplicación.Tarea = new Task(DesencadenarOperaciónDeInserciónDeConjuntos);

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaDeInserciónDeConjuntosEnAplicación);

            return tareaDeInserciónDeConjuntosEnAplicación;


            void DesencadenarOperaciónDeInserciónDeConjuntos()
            {
                bool procesoCorrecto = true;
                ConcurrentBag<ConjuntoDeSelección> conjuntosInsertados = new ConcurrentBag<ConjuntoDeSelección>();

                foreach (ConjuntoDeSelección conjuntoActual in conjuntosAAñadir)
                {
                    if (tareaDeInserciónDeConjuntosEnAplicación.SeHaSolicitadoCancelación)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                        break;
                    }

                    ConjuntoDeSelección conjuntoAInsertar = conjuntoActual.Clonar(null, false);
                    tareaDeInserciónDeConjuntosEnAplicación.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_InsertandoRegla, conjuntoActual.Código));

                    // procesoCorrecto becomes false once any clone replaced an existing set with
                    // the same code.
                    procesoCorrecto &= InsertarConjuntoDeSelecciónEnRepositorio(conjuntoAInsertar, posición++, false);
                    conjuntosInsertados.Add(conjuntoAInsertar);
                }

                GuardarConfiguración();
                tareaDeInserciónDeConjuntosEnAplicación.ColecciónDeObjetos.Add(procesoCorrecto);
                tareaDeInserciónDeConjuntosEnAplicación.ColecciónDeObjetos.Add(conjuntosInsertados);

                if (!tareaDeInserciónDeConjuntosEnAplicación.SeHaSolicitadoCancelación)
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            }
        }
        /// <summary>
        /// Elimina un conjunto de selección de la colección <see cref="RepositorioDeConjuntosDeSelección"/>.
        /// </summary>
        /// <param name="conjuntoAEliminar"></param>
        /// <param name="guardarConfiguración"></param>
        /// <returns><c>true</c> si la el conjunto se ha eliminado; <c>false</c> no existía ningún conjunto coincidente.</returns>
        public bool EliminarConjuntoDeSelecciónDeRepositorio(ConjuntoDeSelección conjuntoAEliminar, bool guardarConfiguración = true)
        {
            // When the set is present, returns the result of the collection's own Remove;
            // otherwise false. Saves only when asked.
            bool procesoCorrecto = false;

            if (RepositorioDeConjuntosDeSelección.Contains(conjuntoAEliminar))
            {
                procesoCorrecto = RepositorioDeConjuntosDeSelección.Remove(conjuntoAEliminar);
                if (guardarConfiguración)
                {
                    GuardarConfiguración();
                }
            }

            return procesoCorrecto;
        }
        /// <summary>
        /// Elimina varios conjuntos de selección que concuerden con los códigos de los conjuntos suministrados.
        /// </summary>
        /// <param name="conjuntosAEliminar"></param>
        public TareaAsíncrona EliminarConjuntoDeSelecciónDeRepositorio(IList<ConjuntoDeSelección> conjuntosAEliminar)
        {
            // Returned without being awaited. Its ColecciónDeObjetos receives one bool, which is
            // false if any set was not found.
            TareaAsíncrona tareaDeEliminaciónDeConjuntosDeAplicación = new TareaAsíncrona(null, TipoDeTareaAsíncrona.Exportación, Resources.MAMBAlibrary_Tareas_ConfiguraciónDeModelo_EliminaciónDeConjuntosDeAplicación, mostrarBotónDeCancelación: false, iteracionesTotales: conjuntosAEliminar.Count);

            tareaDeEliminaciónDeConjuntosDeAplicación.Tarea = new Task(DesencadenarOperaciónDeEliminaciónDeConjuntos);

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaDeEliminaciónDeConjuntosDeAplicación);

            return tareaDeEliminaciónDeConjuntosDeAplicación;


            void DesencadenarOperaciónDeEliminaciónDeConjuntos()
            {
                bool procesoCorrecto = true;

                foreach (ConjuntoDeSelección conjuntoActual in conjuntosAEliminar)
                {
                    if (tareaDeEliminaciónDeConjuntosDeAplicación.SeHaSolicitadoCancelación)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                        break;
                    }

                    tareaDeEliminaciónDeConjuntosDeAplicación.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_ConfiguraciónDeModelo_EliminandoConjunto, conjuntoActual.Código));

                    procesoCorrecto &= EliminarConjuntoDeSelecciónDeRepositorio(conjuntoActual, false);
                }

                GuardarConfiguración();
                tareaDeEliminaciónDeConjuntosDeAplicación.ColecciónDeObjetos.Add(procesoCorrecto);
                if (!tareaDeEliminaciónDeConjuntosDeAplicación.SeHaSolicitadoCancelación)
                {
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            }
        }

        /// <summary>
        /// Vacía la colección <see cref="RepositorioDeConjuntosDeSelección"/>.
        /// </summary>
        public void VaciarRepositorioDeConjuntosDeSelección()
        {
            // Clears all selection sets and saves immediately.
            RepositorioDeConjuntosDeSelección.Clear();
            GuardarConfiguración();
        }

        /// <summary>
        /// Exporta las configuraciones de categorías IFC a la ruta suministrada.
        /// </summary>
        /// <param name="ruta"></param>
        /// <param name="colecciónAExportar"></param>
        /// <returns></returns>
        public bool ExportarConfiguracionesIfc(Uri ruta, IEnumerable<ConfiguraciónParaMediciónDeCategoríasIfc> colecciónAExportar = null)
        {
            // A null or empty selection exports every IFC configuration. When none exist, nothing
            // is written and false is returned.
            colecciónAExportar = colecciónAExportar == null || !colecciónAExportar.Any() ? ConfiguracionesParaMediciónDeCategoríasIfc : colecciónAExportar;

            if (colecciónAExportar.Any())
            {
                return JsonConvert.SerializeObject(colecciónAExportar, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                }).GuardarComoMatrizBinariaEnArchivo(ruta, false);
            }
            return false;
        }

        /// <summary>
        /// Importa las configuraciones de medición para modelos BIM
        /// </summary>
        /// <param name="ruta"></param>
        /// <returns></returns>
        public int ImportarConfiguracionesIfc(Uri ruta)
        {
            string contenidoDelArchivo = null;
            const int valorPorDefecto = 0;
            int valorContenedor = valorPorDefecto;

            if (MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref contenidoDelArchivo, ruta))
            {
                // Type names in the file are resolved through VinculadorDeTiposDeMamba, as in the
                // other imports.
                ColecciónObservableConcurrente<ConfiguraciónParaMediciónDeCategoríasIfc> configuracionesImportadas = JsonConvert.DeserializeObject<ColecciónObservableConcurrente<ConfiguraciónParaMediciónDeCategoríasIfc>>(contenidoDelArchivo, new JsonSerializerSettings
                {
                    MaxDepth = null,
                    ObjectCreationHandling = ObjectCreationHandling.Auto,
                    PreserveReferencesHandling = PreserveReferencesHandling.All,
                    ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                    TypeNameHandling = TypeNameHandling.Auto,
                    SerializationBinder = Ayudantes.VinculadorDeTiposDeMamba.Instancia,
                });

                foreach (ConfiguraciónParaMediciónDeCategoríasIfc configuraciónImportada in configuracionesImportadas)
                {
                    // Names that already exist are skipped. Each accepted configuration is saved
                    // by AñadirConfiguracionesParaMediciónDeCategoríasIfc, and the first one into
                    // an empty collection becomes active there.
                    if (AñadirConfiguracionesParaMediciónDeCategoríasIfc(configuraciónImportada))
                    {
                        valorContenedor++;
                    }
                }
                // When configurations were added but none is active yet, the first one in the
                // collection becomes active.
                if (valorContenedor > 0 && ConfiguraciónParaMediciónDeCategoríasIfcActiva is null)
                {
                    ConfiguraciónParaMediciónDeCategoríasIfcActiva = ConfiguracionesParaMediciónDeCategoríasIfc.FirstOrDefault();
                }
            }
            return valorContenedor;
        }

        /// <summary>
        /// Recarga un alimentador
        /// </summary>
        /// <param name="alimentador"></param>
        public void RecargarAlimentador(Alimentador alimentador)
        {
            // Only feeds already present in Alimentadores are reloaded; any other argument is
            // ignored.
            if (Alimentadores.Contains(alimentador))
            {
                alimentador.Recargar();
            }
        }

        #endregion

        #endregion
    }
}
