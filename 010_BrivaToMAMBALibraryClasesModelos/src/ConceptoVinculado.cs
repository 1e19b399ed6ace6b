/*
 * Links a measurement rule to one budget concept code and turns BIM elements into measurement
 * lines for that concept. The editable property setters share a pattern. On a real change they
 * record the old value with the document's undo service, write the field, flag the document as
 * modified and notify the view. Most of them also open an undo batch and mark an existing BIM
 * measurement result as outdated. Medir expands a parametric code through the parametric links,
 * then finds or creates the concept and the decomposition that will hold it. It adds one line for
 * the element and one deduction line for each qualifying hole. The chain from this object to
 * ReglaDeMedición, walked through AncestroParaRutaDeBancoDePrecios, decides which price bank path
 * applies and whether chapter or bank routes are used.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_ConceptoVinculado_NombreDeClaseTexto))]
    public partial class ConceptoVinculado : NotificaciónAVistas, IContenedorDeFiltroBim, IRutaDeBancoDePrecios
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Owning rule. It supplies Documento and is the next link in the ancestor chain used for
        /// price bank paths and route flags.
        /// </summary>
        private ReglaDeMedición _reglaDeMedición;
        [JsonProperty("ReglaDeMedición")]
        [DisponibilidadEnExportación(TipoDeValorMamba.ReglaDeMedición, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public ReglaDeMedición ReglaDeMedición { get => _reglaDeMedición; private set => _reglaDeMedición = value; }

        /// <summary>
        /// Reads through ReglaDeMedición, so it needs the rule to be set first. It is null whenever
        /// the rule has no document, which is why most members reach the document through the
        /// null-conditional operator.
        /// </summary>
        [JsonIgnore]
        public Documento Documento => ReglaDeMedición.Documento;

        /// <summary>
        /// The private field carries the JSON key while the public property is ignored, so
        /// Newtonsoft.Json writes the field directly on load. Deserializing therefore bypasses the
        /// setter: no undo record, no modified flag and no view notification.
        /// </summary>
        [JsonProperty("código")]
        private string _código;
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Código
        {
            get => _código;
            set
            {
                // Assigning the code already stored does nothing: no undo entry, no notification.
                if (_código != value)
                {
                    // A new code is accepted when there is no document, or no concept or derived
                    // concept has that code, or the match is a decomposed concept, or it is a
                    // simple concept of type SinClasificar. Any other existing concept with that
                    // code is treated as incompatible and rejected.
                    if ((ReglaDeMedición.Documento == null) ||
                        !ReglaDeMedición.Documento.Conceptos.IntentarObtenerConceptoODerivado(value, out Concepto existente) ||
                        existente.EsDescompuesto ||
                        (existente.EsSimple && existente.Tipo == TiposDeConcepto.SinClasificar))
                    {
                        // ComenzarLote returns whether a batch was opened here. FinalizarLote is
                        // called further down only in that case, so each close is paired with its
                        // own open. Without a document the flag is false.
                        bool comienzaLoteCambioDeCódigoExistente = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_CódigoDeConceptoCambiado, _código, value)) ?? false;
                        // Recorded before the field is written, while _código still holds the old
                        // value.
                        Documento?.DeshacerRehacer.PropiedadModificada(this, () => Código, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_CódigoDeConceptoCambiado, _código, value));
                        _código = value;
                        // A result that was never measured stays NoMedido; any other state becomes
                        // Desactualizado, because the measured lines no longer match the new code.
                        if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        {
                            FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                        }
                        if (Documento != null)
                        {
                            Documento.SeHaModificado = true;
                        }
                        // EsParamétrico is derived from the code, so the view is told about both
                        // properties.
                        NotificarAVistaCambioEnLaPropiedad(nameof(Código), nameof(EsParamétrico));
                        if (comienzaLoteCambioDeCódigoExistente)
                        {
                            Documento.DeshacerRehacer.FinalizarLote();
                        }
                    }
                    else
                    {
                        // The rejected code is logged with the conflicting concept attached, shown
                        // in the status bar with a duration argument of 3000, and the field is
                        // left untouched.
                        _log.Warn(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoExistenteNoCompatible, value), Properties = { { nameof(existente), existente } } });
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoExistenteNoCompatible, value), 3000);
                        // Raising the change notification without a change makes bound views
                        // reread the kept code instead of showing the rejected text.
                        NotificarAVistaCambioEnLaPropiedad(nameof(Código));
                    }
                }
            }
        }

        [JsonIgnore]
        public bool EsParamétrico
        {
            get
            {
                // A code is parametric only when it has exactly seven characters and the seventh
                // is '$'. For example, "ABC123$" is parametric, while "ABC12$" (six characters)
                // and "ABC1234" are not.
                if (Código.Length == 7)
                {
                    return (Código[6].Equals('$'));
                }

                return false;
            }
        }

        [JsonProperty("resumenDeConcepto")]
        private string _resumenDeConcepto;
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string ResumenDeConcepto
        {
            get => _resumenDeConcepto;
            set
            {
                // Unlike the code, a new summary opens no undo batch and does not mark the BIM
                // measurement as outdated.
                if (_resumenDeConcepto != value)
                {
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => ResumenDeConcepto, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_ResumenDeConceptoCambiado, _código, value));
                    _resumenDeConcepto = value;
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }
                    NotificarAVistaCambioEnLaPropiedad(nameof(ResumenDeConcepto));
                }
            }
        }

        /// <summary>
        /// Holds ResultadoDeMedición, the measurement state that the setters downgrade to
        /// Desactualizado and that Medir sets to MedidoConErrores on failure.
        /// </summary>
        private FiltroBim _filtroBim;
        [JsonProperty("FiltroBim")]
        public FiltroBim FiltroBim { get => _filtroBim; internal set => _filtroBim = value; }

        /// <summary>
        /// Supplies what Medir reads: the expression, the multiplier, magnitudes, the option to
        /// drop zero lines and the hole deduction settings.
        /// </summary>
        private MediciónDeConceptoVinculado _mediciónDeConceptoVinculado;
        [JsonProperty("MediciónDeConceptoVinculado")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public MediciónDeConceptoVinculado MediciónDeConceptoVinculado { get => _mediciónDeConceptoVinculado; private set => _mediciónDeConceptoVinculado = value; }

        [JsonProperty("rutaDeCapítulos")]
        private MetadatosDeRuta _rutaDeCapítulos;
        [JsonIgnore]
        public MetadatosDeRuta RutaDeCapítulos
        {
            get => _rutaDeCapítulos;
            set
            {
                // The comparison is by reference, so assigning a different instance with the same
                // content still counts as a change and is recorded.
                if (!ReferenceEquals(_rutaDeCapítulos, value))
                {
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => RutaDeCapítulos, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_RutaDeCapítulosCambiado, _código, value));
                    _rutaDeCapítulos = value;
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                    {
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    }
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }
                    NotificarAVistaCambioEnLaPropiedad(nameof(RutaDeCapítulos));
                }
            }
        }

        /// <summary>
        /// Chapter routing and price bank routing exclude each other; setting one to true clears
        /// the other through its setter.
        /// </summary>
        [JsonProperty("utilizarRutaDeCapítulos")]
        private bool _utilizarRutaDeCapítulos;
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool UtilizarRutaDeCapítulos
        {
            get => _utilizarRutaDeCapítulos;
            set
            {
                // Equal values return at once. This is what stops the two route setters from
                // calling each other forever.
                if (value != _utilizarRutaDeCapítulos)
                {
                    bool comienzaLoteCambioDeUtilizarRutaDeCapítulos = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_UtilizarRutaDeCapítulosCambiado, Código, value)) ?? false;
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => UtilizarRutaDeCapítulos, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_UtilizarRutaDeCapítulosCambiado, _código, value));
                    _utilizarRutaDeCapítulos = value;
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                    {
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    }
                    // Clearing the opposite flag happens inside this batch, so both changes undo
                    // together. Clearing it only when the new value is true means that turning a
                    // flag off never touches the other one.
                    if (_utilizarRutaDeCapítulos)
                    {
                        UtilizarRutaDeBancoDePrecios = false;
                    }
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }
                    NotificarAVistaCambioEnLaPropiedad(nameof(UtilizarRutaDeCapítulos));
                    if (comienzaLoteCambioDeUtilizarRutaDeCapítulos)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }

        [JsonProperty("utilizarRutaDeBancoDePrecios")]
        private bool _utilizarRutaDeBancoDePrecios;
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool UtilizarRutaDeBancoDePrecios
        {
            get => _utilizarRutaDeBancoDePrecios;
            set
            {
                // Mirrors UtilizarRutaDeCapítulos. When the flag turns on it clears the chapter
                // flag inside the same batch.
                if (value != _utilizarRutaDeBancoDePrecios)
                {
                    bool comienzaLoteCambioDeUtilizarRutaDeBancoDePrecios = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada, Código, value)) ?? false;
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => UtilizarRutaDeBancoDePrecios, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_UtilizarRutaDeBancoDePreciosCambiada, Código, value));
                    _utilizarRutaDeBancoDePrecios = value;
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                    {
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    }
                    if (_utilizarRutaDeBancoDePrecios)
                    {
                        UtilizarRutaDeCapítulos = false;
                    }
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }
                    NotificarAVistaCambioEnLaPropiedad(nameof(UtilizarRutaDeBancoDePrecios));
                    if (comienzaLoteCambioDeUtilizarRutaDeBancoDePrecios)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }

        /// <summary>
        /// Order matters. ComprobarExistenciaDeCódigo appends one character per link in this order,
        /// and EliminarEnlaceParamétrico renumbers the links that follow a removed one.
        /// </summary>
        private ColecciónObservableConcurrente<EnlaceParamétrico> _enlacesParamétricos;
        [JsonProperty("EnlacesParamétricos")]
        public ColecciónObservableConcurrente<EnlaceParamétrico> EnlacesParamétricos { get => _enlacesParamétricos; private set => _enlacesParamétricos = value; }

        /// <summary>
        /// Produces the concept code to look up for one element. A plain code is returned as is. A
        /// parametric code is cut to its first six characters, and each link then appends the
        /// character it computes for the element. Example: "ABC123$" with links yielding 'a' then
        /// 'b' gives "ABC123ab". An empty code, or any link that cannot compute its character, logs
        /// a warning and returns false with a null code.
        /// </summary>
        private bool ComprobarExistenciaDeCódigo(ElementoBim cualquierElementoBim, out string códigoConcepto)
        {
            if (string.IsNullOrEmpty(Código))
            {
                _log.Warn(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoVinculadoSinCódigo, ReglaDeMedición.Código, cualquierElementoBim.Identificador), Properties = { { nameof(ConceptoVinculado), this }, { nameof(cualquierElementoBim), cualquierElementoBim } } });
                códigoConcepto = null;

                return false;
            }

            códigoConcepto = Código;

            if (EsParamétrico)
            {
                // EsParamétrico already guarantees seven characters here, so this always keeps the
                // first six and drops the '$'.
                códigoConcepto = Código.Substring(0, Código.Length >= 6 ? 6 : Código.Length);
                foreach (EnlaceParamétrico enlaceParamétrico in EnlacesParamétricos)
                {
                    // The first link that fails ends the loop. Characters appended before it are
                    // discarded by setting the code to null.
                    if (!enlaceParamétrico.CalcularEstadoAplicable(cualquierElementoBim, out char? códigoDeParámetro))
                    {
                        _log.Warn(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorEstadoAplicableDeDefiniciónParamétricaNoVálido, Código, ReglaDeMedición.Código, cualquierElementoBim.Identificador, enlaceParamétrico.Código, enlaceParamétrico.Definición) , Properties = { { nameof(enlaceParamétrico), enlaceParamétrico }, { nameof(cualquierElementoBim), cualquierElementoBim } } });
                        códigoConcepto = null;
                        break;
                    }
                    else
                    {
                        códigoConcepto += códigoDeParámetro!.Value.ToString();
                    }
                }
            }

            return códigoConcepto != null;
        }

        /// <summary>
        /// Searches only the document this object belongs to; with no document the result is false
        /// and null.
        /// </summary>
        private bool IntentarObtenerConceptoODerivado(string códigoConcepto, out Concepto resultado)
        {
            resultado = null;
            return Documento != null && Documento.Conceptos.IntentarObtenerConceptoODerivado(códigoConcepto, out resultado);
        }

        /// <summary>
        /// Looks in the price bank at the given path, but only after the configuration reports that
        /// bank as available.
        /// </summary>
        private bool IntentarObtenerConceptoODerivadoDeBancoDePrecios(string rutaDeBancoDePrecios, string códigoConcepto, out Concepto resultado)
        {
            resultado = null;
            return ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.BancoDePreciosDisponible(rutaDeBancoDePrecios) &&
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ObtenerBancoDePrecios(rutaDeBancoDePrecios).Conceptos.IntentarObtenerConceptoODerivado(códigoConcepto, out resultado);
        }

        private bool IntentarObtenerConceptoODerivadoPropio(string códigoConcepto, bool comportamientoDeCandadosCuandoEsParamétricoEnPropioPais, out Concepto resultado)
        {
            resultado = null;
            return false;
        }

        /// <summary>
        /// Shows the concept code, which may be null before a code is set.
        /// </summary>
        public override string ToString()
        {
            return Código;
        }

        /// <summary>
        /// Copies this link for another rule, or for the same rule when no target is given. Most of
        /// the work is finding, in the target document, the chapter node that should own the copy's
        /// chapter route. Once found, the copy constructor builds the new object.
        /// </summary>
        public ConceptoVinculado Clonar(ReglaDeMedición? clonDeReglaDeMedición = null)
        {
            // When the source rule has no document, the source route's ancestor chain is first
            // replicated into the target document's chapter structure, if there is one.
            if (ReglaDeMedición.Documento == null)
            {
                clonDeReglaDeMedición?.Documento?.EstructuraDeCapítulos.ReplicarEstructuraDeCapítulos(clonDeReglaDeMedición.Documento.EstructuraDeCapítulos.Raíz, RutaDeCapítulos.ObtenerMetadatoRecursivamenteHaciaArriba(), clonDeReglaDeMedición.Documento);
            }
            MetadatosDeRuta ancestroVolátil;
            // First choice: the target already has a node with the same code whose structure
            // matches upward, so its ancestor is used.
            if ((clonDeReglaDeMedición?.Documento != null) &&
                clonDeReglaDeMedición.Documento.EstructuraDeCapítulos.IntentarObtenerMetadato(RutaDeCapítulos.Código, out MetadatosDeRuta metadatoExistente) && 
                metadatoExistente.ComprobarEstructuraRecursivamenteHaciaArriba(RutaDeCapítulos))
            {
                ancestroVolátil = metadatoExistente.Ancestro;
            }
            else if ((clonDeReglaDeMedición?.Documento != null) && clonDeReglaDeMedición.Documento.EstructuraDeCapítulos.Existe(RutaDeCapítulos.Ancestro))
            {
                // Second choice: the target structure already contains the source route's
                // ancestor, which is looked up and used.
                clonDeReglaDeMedición.Documento.EstructuraDeCapítulos.IntentarObtenerMetadato(RutaDeCapítulos.Ancestro, out ancestroVolátil);
            }
            else if (clonDeReglaDeMedición?.Documento != null)
            {
                // Third choice: the source route's ancestor chain is replicated under the target
                // root, and the ancestor is then looked up in the result.
                clonDeReglaDeMedición.Documento.EstructuraDeCapítulos.ReplicarEstructuraDeCapítulos(clonDeReglaDeMedición.Documento.EstructuraDeCapítulos.Raíz, RutaDeCapítulos.ObtenerMetadatoRecursivamenteHaciaArriba(), clonDeReglaDeMedición.Documento);
                clonDeReglaDeMedición.Documento.EstructuraDeCapítulos.IntentarObtenerMetadato(RutaDeCapítulos.Ancestro, out ancestroVolátil);
            }
            else
            {
                // No target document: the source document's root tree is cloned and searched
                // downward for the ancestor's code. If that fails, the original ancestor object is
                // used.
                MetadatosDeRuta? metadatosRaíz = ReglaDeMedición.Documento?.EstructuraDeCapítulos.Raíz?.Clonar();
                ancestroVolátil = metadatosRaíz?.ObtenerMetadatoRecursivamenteHaciaAbajo(RutaDeCapítulos.Ancestro?.Código) ?? RutaDeCapítulos.Ancestro;
            }
            ReglaDeMedición reglaDestino = clonDeReglaDeMedición ?? ReglaDeMedición;
            // A child with the same code under the chosen ancestor is reused. Otherwise one is
            // added there, or, without an ancestor, the route itself is cloned under the null
            // ancestor.
            MetadatosDeRuta? hijoExistente = ancestroVolátil?.MetadatosAnidados.FirstOrDefault(cualquierMetadato => cualquierMetadato.Código == RutaDeCapítulos.Código);
            if (hijoExistente == null)
            {
                hijoExistente = ancestroVolátil?.AñadirMetadato(RutaDeCapítulos.Código, RutaDeCapítulos.Resumen, clonDeReglaDeMedición?.Documento) ?? RutaDeCapítulos.Clonar(ancestroVolátil);
            }
            return new ConceptoVinculado(reglaDestino, hijoExistente, this);
        }

        /// <summary>
        /// Used by Newtonsoft.Json. FiltroBim is left null and the measurement link is restored
        /// later by EstablecerVínculoConMedición.
        /// </summary>
        [JsonConstructor]
        public ConceptoVinculado()
        {
            _rutaDeBancoDePrecios = null;
            _notas = null;
            FiltroBim = null;
        }

        /// <summary>
        /// Builds a link from an existing concept. A parametric concept with parameters gets one
        /// parametric link per parameter, in parameter order, each carrying the concept's comment
        /// on parameter selection.
        /// </summary>
        public ConceptoVinculado(ReglaDeMedición reglaDeMedición, Concepto concepto, MetadatosDeRuta? ruta = null, bool utilizarRutaDeCapítulos = true)
        {
            List<EnlaceParamétrico> enlacesParamétricos = [];
            if (concepto.EsParamétrico && concepto.Parámetros.Any())
            {
                foreach (Variable variable in concepto.Parámetros)
                {
                    enlacesParamétricos.Add(new EnlaceParamétrico(this, variable, concepto.ComentarioSobreLaSelecciónDeParámetros));
                }
            }

            // Must be assigned before the default route below, because Documento reads through
            // ReglaDeMedición.
            ReglaDeMedición = reglaDeMedición;
            // Only the concept's first code is stored.
            _código = concepto.Códigos.First().Valor;
            _resumenDeConcepto = concepto.Resumen;
            // Without an explicit route, the route points at the document's root chapter. That
            // path needs a non-null document.
            _rutaDeCapítulos = ruta ?? new MetadatosDeRuta(Documento.EstructuraDeCapítulos.Raíz, Documento.Conceptos.CapítuloRaiz.Códigos.First().Valor, Documento.Conceptos.CapítuloRaiz.Resumen);
            _utilizarRutaDeCapítulos = utilizarRutaDeCapítulos;
            _enlacesParamétricos = new ColecciónObservableConcurrente<EnlaceParamétrico>(enlacesParamétricos);
            _filtroBim = new FiltroBim(this);
            // New links start with empty expression texts and a multiplier of 1.
            _mediciónDeConceptoVinculado = new MediciónDeConceptoVinculado(this, string.Empty, string.Empty, string.Empty) { Multiplicador = 1M };
            _rutaDeBancoDePrecios = null;
            _notas = null;
        }

        /// <summary>
        /// Builds a link from a raw code and summary. A null link list becomes an empty collection.
        /// </summary>
        public ConceptoVinculado(ReglaDeMedición reglaDeMedición, string códigoDeConcepto,  string resumenDeConcepto, IList<EnlaceParamétrico>? enlacesParamétricos = null, MetadatosDeRuta? ruta = null, bool utilizarRutaDeCapítulos = true )
        {
            ReglaDeMedición = reglaDeMedición;
            _código = códigoDeConcepto;
            _resumenDeConcepto = resumenDeConcepto;
            _rutaDeCapítulos = ruta ?? new MetadatosDeRuta(Documento.EstructuraDeCapítulos.Raíz, Documento.Conceptos.CapítuloRaiz.Códigos.First().Valor, Documento.Conceptos.CapítuloRaiz.Resumen);
            _utilizarRutaDeCapítulos = utilizarRutaDeCapítulos;
            _enlacesParamétricos = new ColecciónObservableConcurrente<EnlaceParamétrico>(enlacesParamétricos ?? new List<EnlaceParamétrico>());
            _filtroBim = new FiltroBim(this);
            _mediciónDeConceptoVinculado = new MediciónDeConceptoVinculado(this, string.Empty, string.Empty, string.Empty) { Multiplicador = 1M };
            _rutaDeBancoDePrecios = null;
            _notas = null;
        }

        /// <summary>
        /// Copy constructor used by Clonar. The code, summary, both route flags, bank path and
        /// notes are copied. Each parametric link, the filter and the measurement are cloned with
        /// this new object as their owner.
        /// </summary>
        public ConceptoVinculado(ReglaDeMedición reglaDeMedición, MetadatosDeRuta ruta, ConceptoVinculado otroConceptoVinculado)
        {
            ReglaDeMedición = reglaDeMedición;
            _código = otroConceptoVinculado.Código;
            _resumenDeConcepto = otroConceptoVinculado.ResumenDeConcepto;
            _rutaDeCapítulos = ruta ?? new MetadatosDeRuta(Documento.EstructuraDeCapítulos.Raíz, Documento.Conceptos.CapítuloRaiz.Códigos.First().Valor, Documento.Conceptos.CapítuloRaiz.Resumen);
            _utilizarRutaDeCapítulos = otroConceptoVinculado.UtilizarRutaDeCapítulos;
            _utilizarRutaDeBancoDePrecios = otroConceptoVinculado.UtilizarRutaDeBancoDePrecios;
            // A source without a link collection gets an empty one, so EnlacesParamétricos is
            // never null after this constructor.
            _enlacesParamétricos = otroConceptoVinculado.EnlacesParamétricos != null ? new ColecciónObservableConcurrente<EnlaceParamétrico>(otroConceptoVinculado.EnlacesParamétricos.Select(cualquierEnlace => cualquierEnlace.Clonar(this)).ToList()) : new ColecciónObservableConcurrente<EnlaceParamétrico>();
            _filtroBim = otroConceptoVinculado.FiltroBim.Clonar(this);
            _mediciónDeConceptoVinculado = otroConceptoVinculado.MediciónDeConceptoVinculado.Clonar(this);
            _rutaDeBancoDePrecios = otroConceptoVinculado.RutaDeBancoDePrecios;
            _notas = otroConceptoVinculado.Notas;
        }

        /// <summary>
        /// An empty or null path means the bank path is taken from the ancestor chain.
        /// </summary>
        [JsonProperty("rutaDeBancoDePrecios")]
        private string _rutaDeBancoDePrecios;
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string RutaDeBancoDePrecios
        {
            get => _rutaDeBancoDePrecios;
            set
            {
                // Follows the batched setter pattern. Changing the bank path marks an existing
                // measurement as outdated.
                if (value != _rutaDeBancoDePrecios)
                {
                    bool comienzaLoteCambioDeRutaDeBancoDePrecios = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_RutaDeBancoDePreciosCambiado, _rutaDeBancoDePrecios, value)) ?? false;
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => RutaDeBancoDePrecios, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_RutaDeBancoDePreciosCambiado, _rutaDeBancoDePrecios, value));
                    _rutaDeBancoDePrecios = value;
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                    {
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    }
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }
                    NotificarAVistaCambioEnLaPropiedad(nameof(RutaDeBancoDePrecios));
                    if (comienzaLoteCambioDeRutaDeBancoDePrecios)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }
        /// <summary>
        /// Ties this object into the ancestor chain that path lookup and route-flag lookup walk
        /// upward.
        /// </summary>
        [JsonIgnore]
        public IRutaDeBancoDePrecios AncestroParaRutaDeBancoDePrecios => ReglaDeMedición;

        [JsonProperty("notas")]
        private string _notas;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Notas
        {
            get => _notas;
            set
            {
                // Notes follow the same batched pattern. They are also copied into each
                // measurement line that Medir creates, which is why a change marks the measurement
                // as outdated.
                if (value != _notas)
                {
                    bool comienzaLoteCambioDeNotas = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_NotasCambiado, Código, value)) ?? false;
                    Documento?.DeshacerRehacer.PropiedadModificada(this, () => Notas, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculadoAReglaDeMedición_NotasCambiado, Código, value));
                    _notas = value;
                    if (FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                    {
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    }
                    if (Documento != null)
                    {
                        Documento.SeHaModificado = true;
                    }
                    NotificarAVistaCambioEnLaPropiedad(nameof(Notas));
                    if (comienzaLoteCambioDeNotas)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }

        /// <summary>
        /// Measures one BIM element for this link and returns whether lines were produced. Work
        /// that touches the document or views runs through contextoDeLaIU.Send, which blocks until
        /// the UI thread has run it. Computing the code, the magnitudes and the hole filters stays
        /// on the calling thread. Every failure path sets MedidoConErrores and returns false.
        /// </summary>
        public bool Medir(ElementoBim elementoBim, SynchronizationContext contextoDeLaIU)
        {
            if (ComprobarExistenciaDeCódigo(elementoBim, out string códigoConceptoComprobado))
            {
                Descomposición? descomposiciónGenerada = null;
                // Resolved once and reused both for finding the concept and for choosing the
                // decomposition.
                string? rutaDeBancoDePreciosDeAncestros = ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(elementoBim);

                // Lookup order: this document, then the inherited price bank, and then, if the
                // configuration allows it, a newly created concept.
                if (!IntentarObtenerConceptoODerivado(códigoConceptoComprobado, out Concepto conceptoDestino))
                {
                    if (string.IsNullOrEmpty(rutaDeBancoDePreciosDeAncestros) || !IntentarObtenerConceptoODerivadoDeBancoDePrecios(rutaDeBancoDePreciosDeAncestros, códigoConceptoComprobado, out conceptoDestino))
                    {
                        if (IntentarObtenerConceptoODerivadoPropio(códigoConceptoComprobado, true, out conceptoDestino))
                        {
                            
                        }
                        else if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto)
                        {
                            // Creates a concept in this document with the unit
                            // UnidadesDeConcepto.Unidad, this link's summary and a description
                            // that names the rule. It is logged at Info level and added to the
                            // document's concepts.
                            conceptoDestino = new Concepto(Documento, códigoConceptoComprobado, Documento.RótuloDeCódigosSeleccionado, false, false, UnidadesDeConcepto.Unidad, ResumenDeConcepto, "1", string.Format(Resources.MAMBAlibrary_General_ConceptoVinculadoAReglaDeMedición_DescripciónDePartidaAlzadaAutomática, ReglaDeMedición.Código));
                            _log.Info(new LogEventInfo() { Message = string.Format(string.IsNullOrEmpty(rutaDeBancoDePreciosDeAncestros) ? Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado1 : Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado2, Código, ReglaDeMedición.Código, elementoBim.Identificador, códigoConceptoComprobado, rutaDeBancoDePreciosDeAncestros, ReglaDeMedición.Código), Properties = { { nameof(elementoBim), elementoBim } } });
                            Documento.Conceptos.Añadir(conceptoDestino);
                        }
                        else
                        {
                            // No concept and no permission to create one: the element is left
                            // unmeasured.
                            FiltroBim.ResultadoDeMedición = EstadoDeMedición.MedidoConErrores;
                            _log.Warn(new LogEventInfo() { Message = string.Format(string.IsNullOrEmpty(rutaDeBancoDePreciosDeAncestros) ? Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado3 : Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorConceptoNoEncontrado4, Código, ReglaDeMedición.Código, elementoBim.Identificador, códigoConceptoComprobado, rutaDeBancoDePreciosDeAncestros), Properties = { { nameof(elementoBim), elementoBim } } });
                            return false;
                        }
                    }
                    if (conceptoDestino.Documento != Documento) //BIM- 186
                    {
                        // A concept found outside this document, for example in a price bank, is
                        // cloned into it together with the concepts it brings, so the lines always
                        // refer to this document.
                        contextoDeLaIU.Send(x => conceptoDestino = conceptoDestino.Clonar(Documento, añadirConceptosADocumento: true), null);
                    }
                }
                contextoDeLaIU.Send(c =>
                {
                    // Finds the outermost ancestor that has chapter routing on, or this object if
                    // none has it. The flag checks below start from that point.
                    IRutaDeBancoDePrecios ancestroConPropiedadActiva = ObtenerÚltimoAncestroConPropiedadActivada(nameof(UtilizarRutaDeCapítulos), true) ?? this;
                    // Bank routing wins when it is on anywhere from that point up and a bank path
                    // exists. The decomposition then comes from the chapter structure for that
                    // path and code.
                    if ((ancestroConPropiedadActiva.ObtenerÚltimoAncestroConPropiedadActivada(nameof(UtilizarRutaDeBancoDePrecios), true) != null) && !string.IsNullOrEmpty(rutaDeBancoDePreciosDeAncestros))
                    {
                        Descomposición? descomposiciónPreexistente = Documento.EstructuraDeCapítulos.ObtenerOCrearDescomposición(rutaDeBancoDePreciosDeAncestros, códigoConceptoComprobado, conceptoDestino);
                        if (descomposiciónPreexistente != null)
                        {
                            descomposiciónGenerada = descomposiciónPreexistente;
                        }
                    }
                    else if (ancestroConPropiedadActiva.ObtenerÚltimoAncestroConPropiedadActivada(nameof(UtilizarRutaDeCapítulos), true) != null)
                    {
                        // Otherwise chapter routing places the concept under this link's chapter
                        // route.
                        descomposiciónGenerada = RutaDeCapítulos.ObtenerOCrearDescomposición(conceptoDestino);
                    }
                    else
                    {
                        // With neither route, an existing decomposition whose child shares a code
                        // with the concept is reused. The search looks first under the concept's
                        // first chapter parent, then under the root chapter. If none is found, a
                        // new one with quantity and factor 1 is inserted under the root chapter.
                        Concepto existente = conceptoDestino.ConceptosPadre.FirstOrDefault(cualquierPadre => cualquierPadre.EsCapítulo);
                        Descomposición? descomposiciónDeCapítuloExistente = existente?.Descomposición.First(cualquierDescomposición => cualquierDescomposición.ConceptoHijo.Códigos.Any(cualquierCódigo => conceptoDestino.Códigos.Any(cualquierOtroCódigo => cualquierCódigo.Valor.Equals(cualquierOtroCódigo.Valor)))) ?? ReglaDeMedición.Documento.Conceptos.CapítuloRaiz.Descomposición.FirstOrDefault(cualquierDescomposición => cualquierDescomposición.ConceptoHijo.Códigos.Any(cualquierCódigo => conceptoDestino.Códigos.Any(cualquierOtroCódigo => cualquierCódigo.Valor.Equals(cualquierOtroCódigo.Valor))));
                        descomposiciónGenerada = descomposiciónDeCapítuloExistente;
                        if (descomposiciónGenerada == null)
                        {
                            descomposiciónGenerada = new Descomposición(Documento.Conceptos.CapítuloRaiz, conceptoDestino, 1, 1, string.Empty);
                            Documento.Conceptos.CapítuloRaiz.InsertarDescomposición(descomposiciónGenerada);
                        }
                    }
                }, null);
                // A false result from ObtenerMagnitudes falls through to the shared error ending.
                if (MediciónDeConceptoVinculado.ObtenerMagnitudes(elementoBim, out decimal? magnitudUnidadSuperior, out decimal? magnitudProyección, out decimal? magnitudVolumen))
                {
                    // The line's multiplier is the link's multiplier times the model's. It is
                    // rounded to DecimalesDeMultiplicador, or to 9 when that setting is negative.
                    // The midpoint mode comes from configuration. Example: 0.5 × 0.25 = 0.125 with
                    // 2 decimals gives 0.12 with ToEven and 0.13 with AwayFromZero.
                    Medición medición = new(descomposiciónGenerada!, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeMedición.LíneaNormal, elementoBim.Tipo, elementoBim.ComentarioDeEjemplar, elementoBim.ComentarioDeTipo, Notas, MediciónDeConceptoVinculado.Expresión, Math.Round(MediciónDeConceptoVinculado.Multiplicador * elementoBim.Modelo.Multiplicador, Documento.DatosGenerales.DecimalesDeMultiplicador < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMultiplicador, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), 1, new ColecciónObservableConcurrente<decimal?>(){ magnitudUnidadSuperior, magnitudProyección, magnitudVolumen }, elementoBim.Nivel, elementoBim.Fase ?? string.Empty, elementoBim.OpciónDeDiseño ?? string.Empty, elementoBim.UnidadRegistral ?? string.Empty, elementoBim.NombreDeEspacio ?? string.Empty, new ColecciónObservableConcurrente<ElementoBim>() { elementoBim }, elementoBim.Modelo, false);
                    // A null partial result means the expression could not be evaluated. Nothing
                    // is added and the measurement is marked as failed.
                    if(medición.MediciónParcial == null)
                    {
                        _log.Warn(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_ConceptoVinculadoAReglaDeMedición_ErrorExpresiónNoEvaluable, this.Código, this.ReglaDeMedición.Código, elementoBim.Identificador, medición.Expresión), Properties = { { nameof(medición), medición }, { nameof(elementoBim), elementoBim } } });
                        FiltroBim.ResultadoDeMedición = EstadoDeMedición.MedidoConErrores;
                        return false;
                    }
                    // Zero-valued lines are dropped only when EliminarLíneasDeMediciónSinValor is
                    // on; otherwise every line is kept.
                    if (!MediciónDeConceptoVinculado.EliminarLíneasDeMediciónSinValor || medición.MediciónParcial != decimal.Zero)
                    {
                        contextoDeLaIU.Send(c =>
                        {
                            descomposiciónGenerada?.AñadirMediciónAutomática(medición, ReglaDeMedición);
                        }, null);
                    }
                    // Hole deductions run only when a minimum amount to deduct is configured.
                    if (MediciónDeConceptoVinculado.DeducciónDeHuecos.CuantíaMínimaADeducir != null)
                    {
                        // Hole magnitudes are later scaled by this multiplier, so the threshold is
                        // divided by it first. A null or zero multiplier divides by 1. Example:
                        // minimum 2 and multiplier 4 give a per-hole threshold of 0.5. Holes must
                        // also meet the deduction filter's conditions.
                        MediciónDeConceptoVinculado.HayMultiplicadorEnMagnitudes(out decimal? multiplicadorParaAplicarAMagnitudes);
                        foreach (ElementoBim cualquierHuecoBim in elementoBim.ObtenerHuecos().Where(cualquierHuecoBim => cualquierHuecoBim.CumpleUmbralMínimoParaDeducciónDeHuecos(descomposiciónGenerada!.ConceptoHijo.Unidad, MediciónDeConceptoVinculado.DeducciónDeHuecos.CuantíaMínimaADeducir / (multiplicadorParaAplicarAMagnitudes is null or 0M ? 1 : multiplicadorParaAplicarAMagnitudes)) && cualquierHuecoBim.CumpleCondiciones(MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.Condiciones, true)).ToList()) // IMPORTANTE: Crear la lista para cerrarla.
                        {
                            // Magnitudes are rounded to DecimalesDeMagnitudes, or to 9 when that
                            // setting is negative. Each non-null one is then scaled by the
                            // multiplier; null entries stay null.
                            List<decimal?> magnitudesSigno = cualquierHuecoBim.ObtenerMagnitudesParaDeducción(descomposiciónGenerada!.ConceptoHijo.Unidad, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero).ToList();
                            if (multiplicadorParaAplicarAMagnitudes.HasValue)
                            {
                                for(int i = 0; i < magnitudesSigno.Count; i++)
                                {
                                    if(magnitudesSigno.ElementAt(i) != null)
                                    {
                                        magnitudesSigno[i] = magnitudesSigno.ElementAt(i) * multiplicadorParaAplicarAMagnitudes.Value;
                                    }
                                }
                            }
                            // The deduction line passes -1 where the element's line passed 1. It
                            // takes its comments from the hole's first ancestor and its note from
                            // the deduction resource text, and it identifies the hole by its
                            // identifier.
                            Medición mediciónDeDeducción = new(descomposiciónGenerada!, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeMedición.LíneaNormal, cualquierHuecoBim.Tipo, cualquierHuecoBim.ObtenerAncestros().FirstOrDefault()?.ComentarioDeEjemplar ?? string.Empty, cualquierHuecoBim.ObtenerAncestros().FirstOrDefault()?.ComentarioDeTipo ?? string.Empty, Resources.MAMBAlibrary_General_CualquierClase_DeducciónDeHuecos, cualquierHuecoBim.ObtenerExpresiónParaDeducción(magnitudesSigno, descomposiciónGenerada!.ConceptoHijo.Unidad), Math.Round(MediciónDeConceptoVinculado.Multiplicador * elementoBim.Modelo.Multiplicador, Documento.DatosGenerales.DecimalesDeMultiplicador < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMultiplicador, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), -1, new ColecciónObservableConcurrente<decimal?>(magnitudesSigno), elementoBim.Nivel, elementoBim.Fase ?? string.Empty, elementoBim.OpciónDeDiseño ?? string.Empty, elementoBim.UnidadRegistral ?? string.Empty, cualquierHuecoBim.NombreDeEspacio ?? string.Empty, new ColecciónObservableConcurrente<string>() { cualquierHuecoBim.Identificador }, elementoBim.Modelo, false);
                            if (!MediciónDeConceptoVinculado.EliminarLíneasDeMediciónSinValor || mediciónDeDeducción.MediciónParcial != decimal.Zero)
                            {
                                contextoDeLaIU.Send(c =>
                                {
                                    descomposiciónGenerada!.AñadirMediciónAutomática(mediciónDeDeducción, ReglaDeMedición);
                                }, null);
                            }
                        }
                    }
                    // Success is reported even when every line was dropped for being zero.
                    return true;
                }
            }
            FiltroBim.ResultadoDeMedición = EstadoDeMedición.MedidoConErrores;
            return false;
        }

        /// <summary>
        /// Walks from this object up through AncestroParaRutaDeBancoDePrecios until it reaches
        /// null. It then scans from the outermost ancestor back toward this object and returns the
        /// first one whose property with the given name equals the value. The outermost match
        /// therefore wins. Types without that property are skipped, and null means no match.
        /// </summary>
        public IRutaDeBancoDePrecios? ObtenerÚltimoAncestroConPropiedadActivada(string nombreDePropiedad, object valor)
        {
            List<IRutaDeBancoDePrecios> ancestros = [];
            IRutaDeBancoDePrecios? ancestro = this;
            do
            {
                ancestros.Add(ancestro);
                ancestro = ancestro.AncestroParaRutaDeBancoDePrecios;
            } while (ancestro != null);
            for (int i = ancestros.Count - 1; i >= 0; i--)
            {
                // The property is found by name through reflection, and values are compared with
                // object.Equals, so a boxed true matches a bool property that holds true.
                if (ancestros[i].GetType().GetProperty(nombreDePropiedad) is { } propiedad && Equals(propiedad.GetValue(ancestros[i]), valor))
                {
                    return ancestros[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns this link's own bank path when it is not empty. Otherwise the rule answers, and
        /// it may in turn ask its own ancestors.
        /// </summary>
        public string? ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(ElementoBim? elementoBim = null)
        {
            if (string.IsNullOrEmpty(RutaDeBancoDePrecios))
            {
                return AncestroParaRutaDeBancoDePrecios.ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(elementoBim);
            }
            return RutaDeBancoDePrecios;
        }

        /// <summary>
        /// Pushes a measurement state to the hole deduction filter inside one undo batch, so the
        /// changes that notification makes can be undone as one step.
        /// </summary>
        public void AsignarEstadoDeMediciónADeduccionesDeHueco(EstadoDeMedición nuevoEstado)
        {
            bool comienzaLoteAAsignarEstadosDeMediciónADeducciones = Documento?.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_ReglaDeMedición_ConceptosVinculadosAsignaciónDeEstados) ?? false;

            MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.NotificarResultadoDeMedición(nuevoEstado);

            if (comienzaLoteAAsignarEstadosDeMediciónADeducciones)
            {
                Documento!.DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Vincula la medición de este concepto vinculado con él, y la crea vacía si el archivo leído no la tenía.
        /// </summary>
        public void EstablecerVínculoConMedición()
        {
            // Files without a stored measurement get the same default the constructors use. An
            // existing one is pointed back at this object as its owner.
            if (_mediciónDeConceptoVinculado is null)
                _mediciónDeConceptoVinculado = new MediciónDeConceptoVinculado(this, string.Empty, string.Empty, string.Empty) { Multiplicador = 1M };
            else
                _mediciónDeConceptoVinculado.ConceptoVinculado = this;
        }

        /// <summary>
        /// A new link always starts with code "A" and is added at the end. It is recorded as an
        /// added element for undo, after it is actually added.
        /// </summary>
        public EnlaceParamétrico AñadirEnlaceParamétrico()
        {
            EnlaceParamétrico nuevoEnlace = new EnlaceParamétrico(this, "A", string.Empty);
            EnlacesParamétricos.Add(nuevoEnlace);
            Documento?.DeshacerRehacer.AñadirElemento(EnlacesParamétricos, nuevoEnlace, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculado_AñadidoEnlaceParamétrico, nuevoEnlace.Código, Código));
            if(Documento != null)
            {
                Documento.SeHaModificado = true;
            }

            return nuevoEnlace;
        }

        /// <summary>
        /// Returns false, and changes nothing, when the link is not in the collection.
        /// </summary>
        public bool EliminarEnlaceParamétrico(EnlaceParamétrico enlaceAEliminar)
        {
            bool resultado = false;
            if (EnlacesParamétricos.Contains(enlaceAEliminar))
            {
                bool comienzaLoteEliminarEnlaceParamétrico = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculado_EliminadoEnlaceParamétrico, enlaceAEliminar.Código, this.Código)) ?? false;
                // The index is taken before removal so that only the links after it are
                // renumbered.
                int indiceParaEliminar = EnlacesParamétricos.IndexOf(enlaceAEliminar);
                Documento?.DeshacerRehacer.EliminarElemento(EnlacesParamétricos, enlaceAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculado_EliminadoEnlaceParamétrico, enlaceAEliminar.Código, this.Código));
                EnlacesParamétricos.Remove(enlaceAEliminar);
                // Every following link moves its character code down by one. A code that lands on
                // 'E' is moved down once more, so 'E' is skipped. Example: with A, B, C, D, F,
                // removing B gives B, C, D, and F becomes E and then D.
                for (int i = indiceParaEliminar; i < EnlacesParamétricos.Count; i++)
                {
                    EnlacesParamétricos[i].Código--;
                    if (EnlacesParamétricos[i].Código == 'E')
                    {
                        EnlacesParamétricos[i].Código--;
                    }
                }
                if (Documento != null)
                {
                    Documento.SeHaModificado = true;
                }
                resultado = true;

                if (comienzaLoteEliminarEnlaceParamétrico)
                {
                    Documento!.DeshacerRehacer.FinalizarLote();
                }
            }
            return resultado;
        }

        /// <summary>
        /// Removes several links as one undo batch and returns whether at least one was removed.
        /// Entries that are not parametric links cast to null, fail the membership check and are
        /// not counted.
        /// </summary>
        public bool EliminarEnlaceParamétrico(IList enlacesAEliminar)
        {
            // The batch description is first built with a count of 0, because the real count is
            // only known after the loop.
            bool comienzaLoteEliminarEnlacesParamétricos = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculado_EliminaciónDeEnlaces, 0, this.Código)) ?? false;
            int eliminados = 0;
            // VaciarEnlacesParamétricos passes the live collection itself. Going backward keeps
            // the remaining indices valid as items disappear from it.
            for (int i = enlacesAEliminar.Count - 1; i >= 0; i--) //IMPORTANTE en eliminación desde el final al comienzo.
            {
                if (EliminarEnlaceParamétrico(enlacesAEliminar[i] as EnlaceParamétrico))
                {
                    eliminados++;
                }
            }

            if (comienzaLoteEliminarEnlacesParamétricos)
            {
                Documento!.DeshacerRehacer.FinalizarLote();
                // After closing, if the top of the undo stack is still the batch carrying the
                // placeholder text, its description is rewritten with the real count. For example,
                // three removals give a count of 3.
                if (Documento.DeshacerRehacer.PilaDeshacer.FirstOrDefault() is BrivaTo.MAMBA.Memento.Clases.Modelos.LoteDeEventos tempLote && tempLote.DescripciónDelEvento.Equals(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculado_EliminaciónDeEnlaces, 0, this.Código)))
                {
                    tempLote.DescripciónDelEvento = string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculado_EliminaciónDeEnlaces, eliminados, this.Código);
                }
            }

            return eliminados > 0;
        }

        public void VaciarEnlacesParamétricos()
        {
            bool comienzaLoteVaciadoDeEnlaces = Documento?.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_ConceptoVinculado_VaciadoDeEnlaces, this.Código)) ?? false;

            // Reuses the list removal on the collection itself, nested inside this outer batch.
            EliminarEnlaceParamétrico(EnlacesParamétricos);

            if (comienzaLoteVaciadoDeEnlaces)
            {
                Documento!.DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Exposes the code stored under the key "códigoDeConcepto", for data that still carries
        /// it.
        /// </summary>
        [Obsolete("Desde versión 21.3.4. Usar 'Código'")]
        [JsonIgnore]
        public string CódigoDeConcepto => códigoDeConcepto;
        [Obsolete("Desde versión 21.3.4.")]
        internal void FijarCódigoDeConceptoAlCódigoActual()
        {
            // Copies that stored value into the current code field directly, so no undo entry,
            // notification or modified flag results.
            _código = códigoDeConcepto;
        }
        /// <summary>
        /// No code shown here assigns this field; it holds only what was read from the
        /// "códigoDeConcepto" key.
        /// </summary>
        [JsonProperty("códigoDeConcepto")]
        private readonly string? códigoDeConcepto;
    }
}
