using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Parser.Clases;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
using static BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que almacena y aplica los datos de medición asociados a los elementos BIM.
    /// </summary>
    [NombreAMostrar(nameof(MAMBAlibrary_Atributos_ReglaDeMedición_NombreDeClaseTexto))]
    public class ReglaDeMedición
        : NotificaciónAVistas, IRutaDeBancoDePrecios, IContenedorDeFiltroBim
    {
        IReglasDeMedición _Ancestro;
        [JsonProperty("código")]
        private string _Código;
        [JsonProperty("nombre")]
        private string _Nombre;
        [JsonProperty("claves")]
        private string _Claves;
        private FiltroBim _FiltroBim;
        private ColecciónObservableConcurrente<ConceptoVinculado> _ConceptosVinculados;
        [JsonProperty("utilizarRutaDeCapítulos")]
        private bool _UtilizarRutaDeCapítulos;
        [JsonProperty("utilizarRutaDeBancoDePrecios")]
        private bool _UtilizarRutaDeBancoDePrecios;
        [JsonProperty("rutaDeBancoDePrecios")]
        private string _RutaDeBancoDePrecios;
        [JsonProperty("versión")]
        private Version _Versión;
        [JsonProperty("activada")]
        private bool _Activada;
        private ColecciónObservableConcurrente<CondiciónDeFiltroBim> _Condiciones;

        #region Constructores
        /// <summary>
        /// Constructor utilizado al deserializar una regla de medición.
        /// </summary>
        [JsonConstructor]
        public ReglaDeMedición()
        {
            Ancestro = null;
            _Código = string.Empty;
            _Nombre = string.Empty;
            _Claves = string.Empty;
            FiltroBim = null;
            ConceptosVinculados = new ColecciónObservableConcurrente<ConceptoVinculado>();
            _RutaDeBancoDePrecios = null;
            _Activada = true;
        }

        /// <summary>
        /// Crea una nueva regla de medición vacía.
        /// </summary>
        /// <param name="ancestro">Ancestro de la nueva regla de medición.</param>
        /// <param name="código">Código de la nueva regla de medición.</param>
        /// <param name="nombre">Nombre de la nueva regla de medición.</param>
        public ReglaDeMedición(IReglasDeMedición ancestro, string código, string nombre)
        {
            Ancestro = ancestro;
            _Código = código;
            _Nombre = nombre;
            _Claves = string.Empty;
            FiltroBim = new FiltroBim(this);
            ConceptosVinculados = new ColecciónObservableConcurrente<ConceptoVinculado>();
            _RutaDeBancoDePrecios = null;
            // The version comes from the assembly that calls the constructor, not this one.
            _Versión = Assembly.GetCallingAssembly().GetName().Version;
            _Activada = true;
            // The handlers must be attached by hand here, because OnDeserialized runs only on the
            // JSON path.
            ProcessCollections(default(StreamingContext));
        }

        /// <summary>
        /// Crea una nueva regla de medición a partir de los datos de otra.
        /// </summary>
        /// <param name="ancestro">Ancestro de la nueva regla de medición.</param>
        /// <param name="código">Código de la nueva regla de medición.</param>
        /// <param name="otraRegla">Regla de medición de la que se copian los datos.</param>
        public ReglaDeMedición(IReglasDeMedición ancestro, string código, ReglaDeMedición otraRegla)
        {
            Ancestro = ancestro;
            _Código = código;
            _Nombre = otraRegla.Nombre;
            _Claves = otraRegla.Claves;
            // FiltroBim and each linked concept are cloned with this as owner, so the copy shares
            // no children with otherRegla. Activada is always reset to true, and
            // UtilizarRutaDeCapítulos is not copied.
            FiltroBim = otraRegla.FiltroBim.Clonar(this);
            ConceptosVinculados = new ColecciónObservableConcurrente<ConceptoVinculado>(otraRegla.ConceptosVinculados.Select(conceptoVinculadoActual => conceptoVinculadoActual.Clonar(this)));
            _RutaDeBancoDePrecios = otraRegla.RutaDeBancoDePrecios;
            _UtilizarRutaDeBancoDePrecios = otraRegla.UtilizarRutaDeBancoDePrecios;
            _Versión = Assembly.GetCallingAssembly().GetName().Version;
            _Activada = true;
            ProcessCollections(default(StreamingContext));
        }
        #endregion Constructores

        #region Propiedades

        /// <summary>
        /// Devuelve el documento asociado a este objeto.
        /// </summary>
        [JsonIgnore]
        public Documento Documento => Ancestro?.Documento;
        /// <summary>
        /// Obtiene el elemento ancestro en la estructura de este elemento.
        /// </summary>
        [JsonProperty("Ancestro")]
        public IReglasDeMedición Ancestro
        {
            get => _Ancestro;
            private set => _Ancestro = value;
        }
        /// <summary>
        /// Obtiene o establece el valor de código de esta regla de medición. De aquí se extraen
        /// los niveles del capítulo.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto,
            TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Código
        {
            get => _Código;
            set
            {
                // A code must be non-empty and unique. Uniqueness is checked within the document,
                // or within the configuration repository when there is no document. A rejected
                // value is ignored silently, with no exception and no notification.
                ColecciónObservableConcurrente<ReglaDeMedición> todasLasReglasDeMedición = Documento == null ? ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RepositorioDeReglasDeMedición : Documento.ReglasDeMedición;
                if (_Código != value && !string.IsNullOrEmpty(value) && !todasLasReglasDeMedición.Any(cualquierRegla => cualquierRegla.Código.Equals(value)))
                {
                    // The undo record is taken before the field changes, so it captures the old
                    // value.
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => Código, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_CódigoCambiado, _Nombre, value));
                    _Código = value;
                    if (Documento != null)
                        Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Código));
                }
            }
        }
        /// <summary>
        /// Obtiene o establece el nombre asociado a esta regla de medición.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto,
            TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Nombre
        {
            get => _Nombre;
            set
            {
                if (_Nombre != value)
                {
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => Nombre, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_NombreCambiado, _Nombre, value));
                    _Nombre = value;
                    if (Documento != null)
                        Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Nombre));
                }
            }
        }
        /// <summary>
        /// Cadena de caracteres que denotan una serie de parámetros de ElementoBim que van a ser
        /// tenidos en cuenta para aplicar un mayor número de decimales en la totalización de
        /// líneas de medición que inicientemente manejarán menos. Los parámetros se denotan por
        /// el nombre de sus claves, separados por una coma.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto,
            TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Claves
        {
            get => _Claves;
            set
            {
                if (_Claves != value)
                {
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => Claves, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ClavesCambiada, _Nombre, value));
                    _Claves = value;
                    if (Documento != null)
                        Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Claves));
                }
            }
        }
        /// <summary>
        /// Condiciones que han de verificarse para poder aplicar la regla de medición a un elemento
        /// BIM. Cada condición va a denotar una comparación del elemento BIM con un valor.
        /// </summary>
        [JsonProperty("FiltroBim")]
        public FiltroBim FiltroBim
        {
            get => _FiltroBim;
            internal set => _FiltroBim = value;
        }
        /// <summary>
        /// Conceptos a aplicar si la comprobación de condiciones resulta satisfactoria.
        /// </summary>
        [JsonProperty("ConceptosVinculados")]
        public ColecciónObservableConcurrente<ConceptoVinculado> ConceptosVinculados
        {
            get => _ConceptosVinculados;
            private set => _ConceptosVinculados = value;
        }
        /// <summary>
        /// Indica si los datos de precios que contiene el banco de precios correspondiente en la
        /// jerarquía han de ser utilizados para aplicar los precios asociados a los valores de
        /// código.
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool UtilizarRutaDeCapítulos
        {
            get => _UtilizarRutaDeCapítulos;
            set
            {
                if (value != _UtilizarRutaDeCapítulos)
                {
                    // The two route flags turn each other off. The batch groups this change and
                    // the nested change to UtilizarRutaDeBancoDePrecios into one undo step.
                    // loteCreado is false when a batch is already open, so only the outermost
                    // setter closes it.
                    bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeCapítulosCambiada, Código, value));

                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => UtilizarRutaDeCapítulos, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeCapítulosCambiada, _Código, value));
                    _UtilizarRutaDeCapítulos = value;
                    // A measurement already taken is marked Desactualizado. A NoMedido
                    // result is left unchanged.
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    // Setting the other flag re-enters its setter. That recursion stops because
                    // the other setter sets this flag to false only when its own value is true,
                    // and this flag is then already true.
                    if (_UtilizarRutaDeCapítulos)
                        UtilizarRutaDeBancoDePrecios = false;

                    if (Documento != null)
                        Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(UtilizarRutaDeCapítulos));

                    if (loteCreado)
                        Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }
        /// <summary>
        /// Indica si los datos de precios que contiene el banco de precios indicado como fuente de
        /// datos de esta lista de reglas de medición han de ser utilizados para aplicar los
        /// precios asociados a los valores de código.
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool UtilizarRutaDeBancoDePrecios
        {
            get => _UtilizarRutaDeBancoDePrecios;
            set
            {
                if (value != _UtilizarRutaDeBancoDePrecios)
                {
                    // This mirrors UtilizarRutaDeCapítulos: the two flags are mutually exclusive
                    // and are undone together.
                    bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada, Código, value));

                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => UtilizarRutaDeBancoDePrecios, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada, Código, value));
                    _UtilizarRutaDeBancoDePrecios = value;
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    if (_UtilizarRutaDeBancoDePrecios)
                        UtilizarRutaDeCapítulos = false;

                    if (Documento != null)
                        Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(UtilizarRutaDeBancoDePrecios));

                    if (loteCreado)
                        Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }
        /// <summary>
        /// Ruta del banco de precios que se desea utilizar para asociar precios a los códigos de
        /// los conceptos vinculados. Si esta ruta está vacía, se utilizará la heredada de las
        /// opciones de construcción.
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string RutaDeBancoDePrecios
        {
            get => _RutaDeBancoDePrecios;
            set
            {
                if (value != _RutaDeBancoDePrecios)
                {
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => RutaDeBancoDePrecios, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_RutaDeBancoDePreciosCambiada, value));
                    _RutaDeBancoDePrecios = value;
                    if (Documento != null)
                        Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(RutaDeBancoDePrecios));
                }
            }
        }
        /// <summary>
        /// Ancestro que sirve de referencia para determinar la ruta del banco de precios a
        /// utilizar.
        /// </summary>
        [JsonIgnore]
        public IRutaDeBancoDePrecios AncestroParaRutaDeBancoDePrecios => Documento;
        /// <summary>
        /// Obtiene una lista de cadenas de caracteres que representan los códigos de los
        /// conceptos vinculados a esta regla de medición. El uso de HashSet en lugar de
        /// IEnumerable se establece para aumentar el rendimiento al utilizar las funciones
        /// propias de esta instancia de clase.
        /// </summary>
        [JsonIgnore]
        public HashSet<string> CódigosDeConceptosVinculados => new HashSet<string>(ConceptosVinculados.Select(cualquierConceptoVinculado => cualquierConceptoVinculado.Código));
        /// <summary>
        /// Obtiene los códigos de los conceptos vinculados como una única cadena de caracteres
        /// separados entre sí por una coma y un espacio.
        /// </summary>
        [JsonIgnore]
        public string CadenaDeCódigosDeConceptosVinculados => string.Join(", ", CódigosDeConceptosVinculados);
        /// <summary>
        /// Indica the el número de elementos BIM que cumplen esta regla de medición.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public int NúmeroElementosBimQueCumplenLasCondiciones
        {
            get
            {
                // With no document there is no element store, so the count is 0.
                if (!(Documento is Documento documentoAActualizar))
                    return 0;
                return documentoAActualizar.AlmacénDeElementosBim.ObtenerElementosPorRegla(this).Count();
            }
        }
        /// <summary>
        /// Versión de esta regla de medición.
        /// </summary>
        [JsonIgnore]
        public Version Versión
        {
            get => _Versión;
            set
            {
                if (value != _Versión)
                {
                    _Versión = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Versión));
                }
            }
        }
        /// <summary>
        /// Indica si la regla de medición actual debe de ser tenida en cuenta o no; si no debe
        /// de ser tenida en cuenta, no se podrán generar datos de medición.
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool Activada
        {
            get => _Activada;
            set
            {
                if (value != _Activada)
                {
                    bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(string.Format(value ? MAMBAlibrary_Mementor_ReglaDeMedición_Activada : MAMBAlibrary_Mementor_ReglaDeMedición_Desactivada, Código));

                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => Activada, string.Format(value ? MAMBAlibrary_Mementor_ReglaDeMedición_Activada : MAMBAlibrary_Mementor_ReglaDeMedición_Desactivada, Código));
                    _Activada = value;
                    if (Documento != null)
                        Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Activada));

                    if (loteCreado)
                        Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }
        /// <summary>
        /// Condiciones de la regla de medición en el formato de versiones anteriores.
        /// </summary>
        [JsonProperty("Condiciones")]
        [Obsolete("Desde versión 21.3.4. Usar 'FiltroBim.Condiciones'", false)]
        public ColecciónObservableConcurrente<CondiciónDeFiltroBim> Condiciones
        {
            get => _Condiciones;
            internal set => _Condiciones = value;
        }
        #endregion Propiedades

        #region Métodos de carga
        /// <summary>
        /// Invocado al deserializar este objeto. Procesa las colecciones asociadas.
        /// </summary>
        /// <param name="ctx">Contexto de la deserialización.</param>
        [OnDeserialized]
        void ProcessCollections(StreamingContext ctx)
        {
            // Any later Add or Remove subscribes or unsubscribes the item, so every linked concept
            // always carries exactly one PropertyChanged handler.
            ConceptosVinculados.CollectionChanged += ConceptosVinculados_CollectionChanged;
            foreach (var elementoDeConceptoActual in ConceptosVinculados)
                elementoDeConceptoActual.PropertyChanged += ElementoDeConceptoActual_PropertyChanged;
        }

        /// <summary>
        /// Invocado al añadirse o eliminarse un elemento en una de las colecciones de la regla
        /// de medición.
        /// </summary>
        /// <param name="sender">Objeto invocador del evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void ConceptosVinculados_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any structural change to the linked concepts invalidates the rule's measurement
            // result.
            FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
            if (sender == ConceptosVinculados)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                    foreach (ConceptoVinculado conceptoVinculadoActual in e.NewItems)
                        if (conceptoVinculadoActual != null)
                            conceptoVinculadoActual.PropertyChanged += ElementoDeConceptoActual_PropertyChanged;
                        else;
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                    foreach (ConceptoVinculado conceptoVinculadoActual in e.OldItems)
                        if (conceptoVinculadoActual != null)
                            conceptoVinculadoActual.PropertyChanged -= ElementoDeConceptoActual_PropertyChanged;
                        else;
                else;
                NotificarAVistaCambioEnLaPropiedad(nameof(ConceptosVinculados), nameof(CadenaDeCódigosDeConceptosVinculados));
            }
            else;
        }

        /// <summary>
        /// Invocado en caso de que un elemento de una de las colecciones de esta regla de
        /// medición haya asignado uno de sus propiedades.
        /// </summary>
        /// <param name="sender">Objeto invocador del evento.</param>
        /// <param name="e">Argumentos del evento.</param>
        private void ElementoDeConceptoActual_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only code changes are relevant, because they alter
            // CadenaDeCódigosDeConceptosVinculados.
            if (e.PropertyName.Equals(nameof(ConceptoVinculado.Código)))
                NotificarAVistaCambioEnLaPropiedad(nameof(ConceptosVinculados), nameof(CadenaDeCódigosDeConceptosVinculados));
            else;
        }
        #endregion Métodos de carga

        #region Métodos de realización de operaciones sobre la colección
        /// <summary>
        /// Clona un elemento de este tipo.
        /// </summary>
        /// <param name="ancestro">Ancestro a asignar al nuevo clon. Si está vacío, se asignará el
        /// mismo del elemento a clonar.</param>
        /// <param name="mantenerAncestro">Indica si el ancestro asignado a este elemento se
        /// asigna a su clon de ser tomado nulo el ancestro antes dado.</param>
        /// <param name="comprobarCódigos">Indica si el código actual sufre modificaciones para
        /// no haber en colisión con otras reglas de medición.</param>
        /// <returns>Devuelve el nuevo clon.</returns>
        public ReglaDeMedición Clonar(IReglasDeMedición ancestro = null, bool mantenerAncestro = true, bool comprobarCódigos = true)
        {
            string códigoReglaDeMedición = _Código;
            if (string.IsNullOrEmpty(códigoReglaDeMedición))
                códigoReglaDeMedición = string.Format(MAMBAlibrary_Atributos_ReglaDeMedición_ÍndiceGenérico, (Documento?.ReglasDeMedición.Count ?? 0) + 1);
            if (comprobarCódigos)
            {
                // RightToLeft makes the match the last run of digits in the code, so in "A12B034"
                // it yields "034".
                string caracteresNuméricosAlfinalDelStringReglaDeMedición = Regex.Match(códigoReglaDeMedición, @"[0-9]+", RegexOptions.RightToLeft).Value;
                ColecciónObservableConcurrente<ReglaDeMedición> todasLasReglasDeMedición;
                // Without keeping the ancestor, the clone has no document, so codes are checked
                // against the shared repository, the same source the Código setter uses when
                // Documento is null.
                if (!mantenerAncestro)
                    todasLasReglasDeMedición = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RepositorioDeReglasDeMedición;
                else
                    todasLasReglasDeMedición = (ancestro ?? Ancestro)?.ReglasDeMedición;
                // Only a trailing run of exactly three digits is renumbered, keeping the
                // three-digit form: with "R007" taken, the loop tries "R007", "R008" and so on
                // until it reaches a free code. The Replace swaps every occurrence of those
                // digits, not just the trailing ones.
                if (!string.IsNullOrEmpty(caracteresNuméricosAlfinalDelStringReglaDeMedición) && caracteresNuméricosAlfinalDelStringReglaDeMedición.Length == 3)
                {
                    int códigoNuméricoFinalDeReglaDeMedición = int.Parse(caracteresNuméricosAlfinalDelStringReglaDeMedición);
                    while (todasLasReglasDeMedición != null && todasLasReglasDeMedición.Any(cualquierRegla => cualquierRegla.Código.Equals(códigoReglaDeMedición.Replace(caracteresNuméricosAlfinalDelStringReglaDeMedición, códigoNuméricoFinalDeReglaDeMedición.ToString("000")))))
                        ++códigoNuméricoFinalDeReglaDeMedición;
                    códigoReglaDeMedición = códigoReglaDeMedición.Replace(caracteresNuméricosAlfinalDelStringReglaDeMedición, códigoNuméricoFinalDeReglaDeMedición.ToString("000"));
                }
                else
                    while (todasLasReglasDeMedición != null && todasLasReglasDeMedición.Any(cualquierRegla => cualquierRegla.Código.Equals(códigoReglaDeMedición)))
                        códigoReglaDeMedición = (códigoReglaDeMedición.Length <= 1 ? string.Empty : códigoReglaDeMedición.Substring(0, códigoReglaDeMedición.Length - 1)) + (char)(códigoReglaDeMedición[códigoReglaDeMedición.Length - 1] + 1);
            }
            IReglasDeMedición ancestroDelClon;
            if (!mantenerAncestro)
                ancestroDelClon = null;
            else
                ancestroDelClon = ancestro ?? Ancestro;
            // The copy constructor clones the filter and the concepts and gives the clone a fresh
            // version.
            return new ReglaDeMedición(ancestroDelClon, códigoReglaDeMedición, this);
        }
        /// <summary>
        /// Devuelve la cadena de caracteres asociada a la propiedad Código de este objeto.
        /// </summary>
        /// <returns>Propiedad Código</returns>
        public override string ToString() => Código;

        /// <summary>
        /// Añade un elemento a la colleción de ConceptosVinculados.
        /// </summary>
        public void AñadirConceptoVinculado()
        {
            string códigoÚnicoDeNuevoConcepto = 常量.No_aplica;
            // The description uses the placeholder code because the concept does not exist yet.
            bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido, códigoÚnicoDeNuevoConcepto, Código));
            ConceptoVinculado nuevoConceptoVinculado = new ConceptoVinculado(this, códigoÚnicoDeNuevoConcepto, string.Empty, null);
            ConceptosVinculados.Add(nuevoConceptoVinculado);
            // The item is added first and recorded afterwards, the reverse of the removal path.
            Documento?.DeshacerRehacer.AñadirElemento(ConceptosVinculados, nuevoConceptoVinculado, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido, nuevoConceptoVinculado.Código, Código));
            if (Documento != null)
            {
                Documento.SeHaModificado = true;
                if (loteCreado)
                    Documento.DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Crea un concepto vinculado a partir de un concepto y lo añade en una determinada
        /// posición de la colección.
        /// </summary>
        /// <param name="concepto">Concepto a partir del cual se crea el concepto vinculado.</param>
        /// <param name="posición">Posición en la que se añadirá el concepto vinculado.</param>
        /// <returns>Concepto vinculado creado.</returns>
        public ConceptoVinculado InsertarConceptoVinculado(Concepto concepto, int posición)
        {
            bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido, concepto.ValorDeCódigoAsociadoARótuloSeleccionado, Código));
            ConceptoVinculado nuevoConceptoVinculado = new ConceptoVinculado(this, concepto);
            // An out-of-range position, negative or beyond Count, appends at the end. For example,
            // -1 with 3 items inserts at index 3.
            posición = !ConceptosVinculados.Any() ? 0 : posición < 0 || posición > ConceptosVinculados.Count ? ConceptosVinculados.Count : posición;
            ConceptosVinculados.Insert(posición, nuevoConceptoVinculado);
            Documento?.DeshacerRehacer.AñadirElemento(ConceptosVinculados, nuevoConceptoVinculado, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido, concepto.ValorDeCódigoAsociadoARótuloSeleccionado, Código));
            if (Documento != null)
            {
                Documento.SeHaModificado = true;
                if (loteCreado)
                    Documento.DeshacerRehacer.FinalizarLote();
            }
            return nuevoConceptoVinculado;
        }

        /// <summary>
        /// Permite añadir un concepto vinculado ya creado en una determinada posición de la
        /// colección.
        /// </summary>
        /// <param name="conceptoVinculadoAAñadir">Concepto vunculado que será añadido.</param>
        /// <param name="posición">Posición en la que se añadirá el concepto vinculado.</param>
        /// <returns>Indica si el concepto vinculado se ha añadido.</returns>
        public bool InsertarConceptoVinculado(ConceptoVinculado conceptoVinculadoAAñadir, int posición)
        {
            // Only a concept already owned by this rule is accepted. Otherwise nothing changes and
            // false is returned.
            if (conceptoVinculadoAAñadir.ReglaDeMedición == this)
            {
                bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido, conceptoVinculadoAAñadir.Código, Código));
                bool añadidoCorrectamente = true;
                // This differs from the overload taking a Concepto: a negative position clamps to
                // 0 here instead of appending.
                posición = posición < 0 ? 0 : posición >= ConceptosVinculados.Count ? ConceptosVinculados.Count : posición;
                ConceptosVinculados.Insert(posición, conceptoVinculadoAAñadir);
                Documento?.DeshacerRehacer.AñadirElemento(ConceptosVinculados, conceptoVinculadoAAñadir, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoAñadido, conceptoVinculadoAAñadir.Código, Código));
                if (Documento != null)
                {
                    Documento.SeHaModificado = true;
                    if (loteCreado)
                        Documento.DeshacerRehacer.FinalizarLote();
                }
                return añadidoCorrectamente;
            }
            else
                return false;
        }

        /// <summary>
        /// Duplica el concepto vinculado actualizando el código único del clon.
        /// </summary>
        /// <param name="conceptoADuplicar">Concepto vinculado que se ha de duplicar.</param>
        public void DuplicarConceptoVinculado(ConceptoVinculado conceptoADuplicar)
        {
            if (ConceptosVinculados.Contains(conceptoADuplicar))
                InsertarConceptoVinculado(conceptoADuplicar.Clonar(this), ConceptosVinculados.IndexOf(conceptoADuplicar) + 1);
        }

        /// <summary>
        /// Elimina el elemento de la colección actual.
        /// </summary>
        /// <param name="conceptoVinculadoAEliminar">Elemento a eliminar.</param>
        public bool EliminarConceptoVinculado(ConceptoVinculado conceptoVinculadoAEliminar)
        {
            if (ConceptosVinculados.Contains(conceptoVinculadoAEliminar))
            {
                // Removal is recorded before the item leaves the collection, presumably so its
                // position can still be read.
                Documento?.DeshacerRehacer.EliminarElemento(ConceptosVinculados, conceptoVinculadoAEliminar, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptoVinculadoEliminado, conceptoVinculadoAEliminar.Código, _Nombre));
                ConceptosVinculados.Remove(conceptoVinculadoAEliminar);
                if (Documento != null)
                    Documento.SeHaModificado = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Elimina el elemento de la colección actual.
        /// </summary>
        /// <param name="conceptosVinculadosAEliminar">Elemento a eliminar.</param>
        public bool EliminarConceptoVinculado(IList conceptosVinculadosAEliminar)
        {
            bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosEliminados, conceptosVinculadosAEliminar.Count == 1 ? string.Empty : 常量.s, conceptosVinculadosAEliminar.Count, Código));
            bool eliminado = false;
            // Iterating backwards keeps the indices valid if the list passed in is
            // ConceptosVinculados itself, for example when a view's selection is bound to it. The
            // method returns true if at least one item was removed.
            for (int índice = conceptosVinculadosAEliminar.Count - 1; índice >= 0; índice--)
                eliminado |= EliminarConceptoVinculado((ConceptoVinculado)conceptosVinculadosAEliminar[índice]);
            if (loteCreado)
                Documento.DeshacerRehacer.FinalizarLote();
            return eliminado;
        }

        /// <summary>
        /// Vacía la lista de elementos de la colección actual.
        /// </summary>
        public bool VaciarConceptosVinculados()
        {
            // With no document nothing is cleared, even though the list could be emptied without
            // undo.
            if (Documento != null)
            {
                Documento.DeshacerRehacer.Lote(() =>
                {
                    for (int índice = ConceptosVinculados.Count - 1; índice >= 0; índice--)
                    {
                        ConceptoVinculado conceptoParaEliminar = ConceptosVinculados[índice];
                        Documento.DeshacerRehacer.EliminarElemento(ConceptosVinculados, conceptoParaEliminar, string.Empty, string.Empty);
                        ConceptosVinculados.Remove(conceptoParaEliminar);
                    }
                    Documento.SeHaModificado = true;
                }, string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosVaciados, Código));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mueve un concepto vinculado de su posición interna a otra.
        /// </summary>
        /// <param name="conceptoAMover">Concepto vinculado que haya de moverse.</param>
        /// <param name="índice">Nuevo índice del concepto vinculado.</param>
        public void MoverConceptoVinculado(ConceptoVinculado conceptoAMover, int índice)
        {
            // Moves happen only inside a document. When the concept is already at the target
            // index, nothing is recorded.
            if (Documento != null && ConceptosVinculados.IndexOf(conceptoAMover) != índice)
            {
                bool loteCreado = Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ConceptoVinculadoMovido, conceptoAMover.Código, Código, índice));
                Documento.DeshacerRehacer.CambiarÍndiceDeElemento(ConceptosVinculados, conceptoAMover, string.Format(MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ConceptoVinculadoMovido, conceptoAMover.Código, Código, índice));
                ConceptosVinculados.Move(ConceptosVinculados.IndexOf(conceptoAMover), índice);
                Documento.SeHaModificado = true;
                if (loteCreado)
                    Documento.DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Mueve un rango de conceptos vinculados de su posición interna a otra.
        /// </summary>
        /// <param name="conceptosAMover">Concepto vinculado que haya de moverse.</param>
        /// <param name="índice">Nuevo índice del concepto vinculado.</param>
        public void MoverConceptoVinculado(IEnumerable<ConceptoVinculado> conceptosAMover, int índice)
        {
            if (Documento != null)
            {
                bool loteCreado = Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_CondiciónDeFiltroBim_ConceptosVinculadosMovidos, conceptosAMover.Count(), Código, índice));
                // Moving from the last item to the first, each one to the same index, leaves the
                // group in its original order starting at índice. When the group lies before
                // índice, it is moved from the first item to the last, keeping its order ending at
                // índice.
                if (conceptosAMover.Any() && ConceptosVinculados.IndexOf(conceptosAMover.First()) < índice)
                    for (int índiceActual = 0; índiceActual < conceptosAMover.Count(); índiceActual++)
                        MoverConceptoVinculado(conceptosAMover.ElementAt(índiceActual), índice);
                else
                    for (int índiceActual = conceptosAMover.Count() - 1; índiceActual >= 0; índiceActual--)
                        MoverConceptoVinculado(conceptosAMover.ElementAt(índiceActual), índice);
                if (loteCreado)
                    Documento.DeshacerRehacer.FinalizarLote();
            }
        }
        #endregion Métodos de realización de operaciones sobre la colección

        #region Métodos de medición

        /// <summary>
        /// Obtiene las rutas de los bancos de precios que se han de solicitar a la ReferenciaBim
        /// correspondiente en LSB si se ha de proceder a medir el elemento BIM especificado.
        /// </summary>
        /// <param name="elementoBim">Elemento BIM del que se desean saber las rutas de bancos de
        /// precios utilizables.</param>
        /// <returns>Lista de una o varias rutas de bancos de precios.</returns>
        public HashSet<string> ObtenerRutasDeBancosDePreciosRequeridos(ElementoBim elementoBim)
        {
            HashSet<string> rutasDeBancosDePrecios = new HashSet<string>();
            foreach (ConceptoVinculado conceptoVinculadoActual in ConceptosVinculados)
                rutasDeBancosDePrecios.Add(conceptoVinculadoActual.ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(elementoBim));
            return rutasDeBancosDePrecios;
        }

        /// <summary>
        /// Obtiene una lista con las líneas de información tratada generadas a partir de los
        /// conceptos vinculados de esta regla de medición sobre el elemento BIM especificado.
        /// </summary>
        /// <param name="elementoBim">Elemento BIM a comprobar que cumple todas las condiciones.</param>
        public bool GenerarMedición(ElementoBim elementoBim, SynchronizationContext contextoDeLaIU)
        {
            if (Documento != null)
            {
                bool loteCreado = Documento.DeshacerRehacer.ComenzarLote(string.Format(MAMBAlibrary_Mementor_ReglaDeMedición_MedicionesGeneradas, _Nombre));
                bool medidoCorrectamente = true;
                // Each concept measures only when the element meets that concept's own filter
                // conditions. A single failure makes the result false, but the remaining concepts
                // are still measured.
                if (ConceptosVinculados.Any())
                    foreach (ConceptoVinculado conceptoVinculadoActual in ConceptosVinculados)
                        if (elementoBim.CumpleCondiciones(conceptoVinculadoActual.FiltroBim.Condiciones, false) && !conceptoVinculadoActual.Medir(elementoBim, contextoDeLaIU))
                            medidoCorrectamente = false;
                if (loteCreado)
                    Documento.DeshacerRehacer.FinalizarLote();
                return medidoCorrectamente;
            }
            else
                return false;
        }

        /// <summary>
        /// Invocado al haberse establecido el nuevo estado de medición en el filtro bim. Asigna
        /// el mismo tipo de estado a todas las líneas de medición hijas de la línea de
        /// medición actual.
        /// </summary>
        /// <param name="nuevoEstado">Estado de medición a asignar.</param>
        public void AsignarEstadoDeMediciónAConceptosVinculados(EstadoDeMedición nuevoEstado)
        {
            bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeEstados);
            foreach (ConceptoVinculado conceptoVinculadoActual in ConceptosVinculados)
            {
                conceptoVinculadoActual.FiltroBim.ResultadoDeMedición = nuevoEstado;
                conceptoVinculadoActual.AsignarEstadoDeMediciónADeduccionesDeHueco(nuevoEstado);
            }
            if (loteCreado)
                Documento.DeshacerRehacer.FinalizarLote();
        }
        #endregion Métodos de medición

        #region Métodos de extensión de la regla de medición

        /// <summary>
        /// Devuelve el ancestro escogido de entre los ancestros disponibles para la propiedad especificada.
        /// </summary>
        /// <param name="nombreDePropiedad">Nombre de la propiedad a comprobar.</param>
        /// <param name="valor">El valor que debe de tener la propiedad a comprobar.</param>
        /// <returns>Instancia de IRutaDeBancoDePrecios que gestiona la propiedad.</returns>
        public IRutaDeBancoDePrecios ObtenerÚltimoAncestroConPropiedadActivada(string nombreDePropiedad, object valor)
        {
            List<IRutaDeBancoDePrecios> ancestros = new List<IRutaDeBancoDePrecios>();
            IRutaDeBancoDePrecios ancestroActual = this;
            do
            {
                ancestros.Add(ancestroActual);
                ancestroActual = ancestroActual.AncestroParaRutaDeBancoDePrecios;
            }
            while (ancestroActual != null);
            // The search starts from the end of the chain, the root ancestor, so the highest
            // ancestor whose property equals valor wins, not the nearest one.
            for (int índice = ancestros.Count - 1; índice >= 0; --índice)
            {
                // The property is looked up by name and by the runtime type of valor, so valor
                // must not be null.
                PropertyInfo propiedadComprobada = ancestros[índice].GetType().GetProperty(nombreDePropiedad, valor.GetType());
                if (propiedadComprobada != null && Equals(propiedadComprobada.GetValue(ancestros[índice]), valor))
                    return ancestros[índice];
            }
            return null;
        }

        /// <summary>
        /// Obtiene de forma recursiva la ruta del banco de precios de esta regla de medición
        /// partiendo de sí misma si posee valor y que va ascendiendo por la jerarquía hasta
        /// el documento. Si ninguna de las instancias de IRutaDeBancoDePrecios
        /// que ocupan la jerarquía aporta un valor, se obtendrá que contiene datos
        /// predeterminadas.
        /// </summary>
        /// <param name="elementoBim">Elemento BIM del que se desea extraer la ruta.</param>
        /// <returns>Cadena de caracteres con la ruta obtenida de bancos de precios.</returns>
        public string ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(ElementoBim elementoBim = null)
        {
            // The precedence is: this rule's own route, then the element's model, then the
            // document. An empty route counts as unset.
            return !string.IsNullOrEmpty(RutaDeBancoDePrecios) ? RutaDeBancoDePrecios : elementoBim?.Modelo?.ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(elementoBim) ?? AncestroParaRutaDeBancoDePrecios.ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente();
        }

        /// <summary>
        /// Invocado en caso de haberse modificado las rutas de capítulos del árbol en cualquiera de
        /// sus ramas.
        /// </summary>
        /// <param name="nuevoMetadatosDeRuta">Nuevo ancestro a asignar a todos los conceptos vinculados.</param>
        public void AsignarMetadatosDeRutaAConceptosVinculados(MetadatosDeRuta nuevoMetadatosDeRuta = null)
        {
            bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeRutas);
            foreach (ConceptoVinculado conceptoVinculadoActual in ConceptosVinculados)
            {
                MetadatosDeRuta metadatoDestino;
                // With no new metadata, each concept is re-resolved by its chapter code in the
                // document, falling back to the root. This path assumes Documento is not null.
                if (nuevoMetadatosDeRuta == null)
                    metadatoDestino = Documento.EstructuraDeCapítulos.IntentarObtenerMetadato(conceptoVinculadoActual.RutaDeCapítulos.Código, out MetadatosDeRuta metadatoObtenido) ? metadatoObtenido : Documento.EstructuraDeCapítulos.Raíz;
                else
                    metadatoDestino = nuevoMetadatosDeRuta;
                conceptoVinculadoActual.RutaDeCapítulos = metadatoDestino;
            }
            if (loteCreado)
                Documento.DeshacerRehacer.FinalizarLote();
        }

        /// <summary>
        /// Invocado en caso de haberse modificado las rutas de capítulos del árbol en cualquiera de
        /// sus ramas.
        /// </summary>
        /// <param name="metadatoEliminado">Metadato que se ha eliminado.</param>
        public void ActualizarRutaDeConceptosVinculadosPorEliminaciónDeMetadatos(MetadatosDeRuta metadatoEliminado)
        {
            bool loteCreado = Documento != null && Documento.DeshacerRehacer.ComenzarLote(MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosActualizaciónDeRutas);
            foreach (ConceptoVinculado conceptoVinculadoActual in ConceptosVinculados)
            {
                HashSet<MetadatosDeRuta> metadatosAsociadosAEliminar = new HashSet<MetadatosDeRuta>();
                // The set of removed nodes is recomputed for every concept, though it depends only
                // on metadatoEliminado.
                metadatoEliminado.ObtenerMetadatoRecursivamenteHaciaAbajo(ref metadatosAsociadosAEliminar);
                if (metadatosAsociadosAEliminar.Contains(conceptoVinculadoActual.RutaDeCapítulos))
                {
                    MetadatosDeRuta ancestroActual = conceptoVinculadoActual.RutaDeCapítulos;
                    // Each affected concept moves up to its nearest surviving ancestor, or null if
                    // none survives.
                    while (ancestroActual != null && metadatosAsociadosAEliminar.Contains(ancestroActual))
                        ancestroActual = ancestroActual.Ancestro;
                    conceptoVinculadoActual.RutaDeCapítulos = ancestroActual;
                }
            }
            if (loteCreado)
                Documento.DeshacerRehacer.FinalizarLote();
        }
        #endregion Métodos de extensión de la regla de medición
    }
}
