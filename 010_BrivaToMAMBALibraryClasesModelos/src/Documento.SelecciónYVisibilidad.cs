/*
 * Keeps the document's selection and view state and turns changes to it into view notifications,
 * BIM selection updates and undo records. The root decomposition tree is built lazily from the
 * root chapter on first read and cached in a locked collection. Assigning ObjetoSeleccionado is
 * the main path: it derives the selected concept and the entity flag, pushes the matching items to
 * the BIM selection, runs the parametric setup for the concept, and then recomputes the two
 * parametric-line flags. Label and price-route setters record undo steps before they write the
 * field and mark the document as modified. Tab visibility flags only notify the view.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using static BrivaTo.MAMBA.Utilities.Recursos.Resources;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BrivaTo.MAMBA.Library.Clases.Modelos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que representa un Documento
    /// </summary>
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición,
        IRutaDeBancoDePrecios
    {
        #region Propiedades

        /// <summary>
        /// Descomposición raíz
        /// </summary>
        [JsonIgnore]
        public ColecciónObservableConcurrente<Descomposición> DescomposiciónRaiz
        {
            get
            {
                // Any authorization value other than "App" makes the getter return null without
                // touching the cache, so callers must handle a null tree.
                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso != "App")
                {
                    return null;
                }

                // The lock covers both the emptiness check and the add. Two concurrent first reads
                // cannot both see an empty collection, so the root node is added at most once per
                // fill.
                lock (this.descomposiciones)
                {
                    if (!this.descomposiciones.Any())
                    {
                        // Prefers the concept collection's designated root chapter and falls back
                        // to the first concept flagged as root. If neither exists, nothing is
                        // added and an empty collection is returned, so a later read tries again.
                        var capítuloRaiz = Conceptos.CapítuloRaiz ?? Conceptos.ColecciónObservable.FirstOrDefault(p => p.EsRaiz);
                        if (capítuloRaiz != null)
                        {
                            this.descomposiciones.Add(
                                new Descomposición(null, capítuloRaiz, 1, 1, string.Empty, true));

                            // The refresh runs only when the root node was just created; reads of
                            // an already built tree do not refresh the controls.
                            this.ControladorDeRefresco.RefrescarControlesVisuales(true);
                        }
                    }
                    return this.descomposiciones;
                }
            }
        }

        /// <summary>
        /// Concepto seleccionado en el árbol de descomposición en el gráfico
        /// </summary>
        [JsonIgnore]
        public Concepto ConceptoSeleccionado
        {
            get => this.conceptoActual;
            set
            {
                // Compared with !=, so assigning the same instance again raises no property-change
                // notification.
                if (this.conceptoActual != value)
                {
                    this.conceptoActual = value;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ConceptoSeleccionado));
                }
            }
        }

        /// <summary>
        /// Propiedad que indica si puede añadirse una línea paramétrica al concepto seleccionado
        /// </summary>
        [JsonIgnore]
        public bool PuedeAñadirseUnaLíneaParamétricaAlConceptoSeleccionado
        {
            // Not computed on read; the ObjetoSeleccionado setter stores it each time the
            // selection changes.
            get => this.indicadorDeEstado1;
            set
            {
                if (this.indicadorDeEstado1 != value)
                {
                    this.indicadorDeEstado1 = value;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(PuedeAñadirseUnaLíneaParamétricaAlConceptoSeleccionado));
                }
            }
        }

        /// <summary>
        /// Propiedad que indica si puede eliminarse una línea paramétrica del concepto seleccionado
        /// </summary>
        [JsonIgnore]
        public bool PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado
        {
            // Like the add flag, stored by the ObjetoSeleccionado setter. It also requires the
            // selected concept to have at least one parametric line.
            get => this.indicadorDeEstado2;
            set
            {
                if (this.indicadorDeEstado2 != value)
                {
                    this.indicadorDeEstado2 = value;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado));
                }
            }
        }

        /// <summary>
        /// Objeto seleccionado en el árbol de descomposición en el gráfico.
        /// Puede ser un concepto o una descomposición.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<Object> ObjetoSeleccionado
        {
            get
            {
                // With a null or empty stored list, each read builds a new one-element list
                // holding DatosGenerales, so the view shows the general data and callers get a
                // fresh list each time.
                if (this.listaDeObjetos != null && this.listaDeObjetos.Any())
                {
                    return this.listaDeObjetos;
                }
                else
                {
                    IList<Object> objetoASeleccionar = new List<Object>(1)
                    {
                        // Sin selección se muestran las propiedades generales.
                        this.DatosGenerales
                    };
                    return objetoASeleccionar;
                }
            }
            set
            {
                // The old list is captured before it is replaced, so it can be sent as the
                // previous value in the modification event.
                var objetoSeleccionado = this.listaDeObjetos;
                // Assigning null when nothing was selected does nothing.
                if (value != null || objetoSeleccionado != null)
                {
                    // Compared as sets with Except in both directions. Reordering or duplicating
                    // the same items counts as no change: replacing [a, b] with [b, a] leaves both
                    // symmetric differences empty, so nothing is stored or notified.
                    if (objetoSeleccionado == null && value != null ||
                        (value == null && objetoSeleccionado != null ||
                        (objetoSeleccionado.Except(value)).Union(value.Except(objetoSeleccionado)).Any()))
                    {
                        // A copy of the incoming sequence is stored, so later changes to the
                        // caller's collection do not alter the selection.
                        this.listaDeObjetos = value?.ToList();

                        if (this.listaDeObjetos != null && this.listaDeObjetos.Any())
                        {
                            // The branch is chosen only by the type of the first element; each
                            // branch then uses OfType for its own type. For [descomposición d1,
                            // concepto c1], the concept becomes d1's child concept, and c1 is left
                            // out of the BIM selection.
                            if (this.listaDeObjetos.First() is Descomposición descomposiciónSeleccionada)
                            {
                                this.ConceptoSeleccionado = descomposiciónSeleccionada.ConceptoHijo;

                                this.HayUnaEntidadSeleccionada = false;

                                // A HashSet gathers each selected decomposition's nested
                                // decompositions, so overlapping subtrees are passed to the BIM
                                // selection only once.
                                var modelosBimSeleccionados = new HashSet<Descomposición>();
                                foreach (var descomposición in this.listaDeObjetos.OfType<Descomposición>())
                                {
                                    descomposición.ObtenerDescomposicionesAnidadasRecursivamente(ref modelosBimSeleccionados, true);
                                }

                                this.AlmacénDeElementosBim.Selección.ModificarSelección(
                                    modelosBimSeleccionados,
                                    true, false, true);
                            }
                            else if (this.listaDeObjetos.First() is Concepto conceptoSeleccionado)
                            {
                                // In this branch the concept is the first selected concept, while
                                // the BIM selection takes the decompositions of all selected
                                // concepts.
                                this.ConceptoSeleccionado = conceptoSeleccionado;

                                this.HayUnaEntidadSeleccionada = false;

                                this.AlmacénDeElementosBim.Selección.ModificarSelección(
                                    this.listaDeObjetos.OfType<Concepto>().SelectMany(p => p.Descomposición),
                                    true, false, true);
                            }
                            else if (this.listaDeObjetos.First() is Entidad)
                            {
                                // Selecting entities clears the selected concept and raises
                                // HayUnaEntidadSeleccionada. This is the only branch that sets
                                // that flag to true.
                                this.ConceptoSeleccionado = null;

                                this.HayUnaEntidadSeleccionada = true;

                                // Walks up from each concept linked to the selected entities and
                                // collects every ancestor once. The root concept is excluded
                                // before its decompositions are selected.
                                var ascendientesRecursivos = new HashSet<Concepto>();
                                foreach (var entidad in this.listaDeObjetos.OfType<Entidad>().SelectMany(p => p.Conceptos))
                                {
                                    entidad.ObtenerAscendientesRecursivamente(ref ascendientesRecursivos);
                                }

                                this.AlmacénDeElementosBim.Selección.ModificarSelección(
                                    ascendientesRecursivos.Where(p => !p.EsRaiz).SelectMany(p => p.Descomposición),
                                    true, false, true);
                            }
                            else if (this.listaDeObjetos.First() is Medición)
                            {
                                // Measurements and certifications clear the selected concept and
                                // go straight to the BIM selection as they are.
                                this.ConceptoSeleccionado = null;

                                this.HayUnaEntidadSeleccionada = false;

                                this.AlmacénDeElementosBim.Selección.ModificarSelección(
                                    this.listaDeObjetos.OfType<Medición>(),
                                    true, false, true);
                            }
                            else if (this.listaDeObjetos.First() is Certificación)
                            {
                                this.ConceptoSeleccionado = null;

                                this.HayUnaEntidadSeleccionada = false;

                                this.AlmacénDeElementosBim.Selección.ModificarSelección(
                                    this.listaDeObjetos.OfType<Certificación>(),
                                    true, false, true);
                            }
                            else
                            {
                                // Any other first-element type, such as the general data, clears
                                // the concept and the entity flag and leaves the BIM selection as
                                // it was.
                                this.ConceptoSeleccionado = null;
                                this.HayUnaEntidadSeleccionada = false;
                            }

                            // Evaluación paramétrica.
                            if (this.ConceptoSeleccionado is Concepto c
                                && c.EsParamétrico
                                && c.ConceptoDerivado is null)
                            {
                                // Runs only for a parametric concept with no derived concept. The
                                // parametric statements are generated first; the parameter count
                                // then decides the next step.
                                c.GenerarSentenciasParamétricas();
                                if (!c.Parámetros.Any())
                                {
                                    // With no parameters, the parametric definition is processed
                                    // with a null argument.
                                    c.ProcesarDefiniciónParamétrica(null);
                                }
                                else
                                {
                                    // With parameters, the first valid parametric configuration is
                                    // assigned recursively, starting from index 0.
                                    c.AsignarPrimeraConfiguraciónParamétricaVálidaRecursivamente(0, true);
                                }
                            }
                        }
                        else
                        {
                            // An empty or null selection clears the concept and the entity flag
                            // and sets the BIM selection from an empty string.
                            this.ConceptoSeleccionado = null;
                            this.HayUnaEntidadSeleccionada = false;
                            this.AlmacénDeElementosBim.Selección.ModificarSelección(
                                string.Empty,
                                true, false, true);
                        }

                        // Computed after ConceptoSeleccionado has been settled by the branches
                        // above; evaluating it earlier would use the previous concept. Adding
                        // needs a selected concept that is unlocked and parametric.
                        this.PuedeAñadirseUnaLíneaParamétricaAlConceptoSeleccionado = this.ConceptoSeleccionado != null && this.ConceptoSeleccionado.Desbloqueado && this.ConceptoSeleccionado.EsParamétrico;

                        this.PuedeEliminarseUnaLíneaParamétricaDelConceptoSeleccionado = this.ConceptoSeleccionado != null
                            && this.ConceptoSeleccionado.Desbloqueado
                            && this.ConceptoSeleccionado.EsParamétrico
                            && this.ConceptoSeleccionado.LíneasParamétricas.Any();

                        // Sent with the previously stored list as the old value and the new copy
                        // as the new value, before the view notifications.
                        this.EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.ObjetoSeleccionado),
                            typeof(IEnumerable<Object>),
                            objetoSeleccionado,
                            this.listaDeObjetos));

                        this.NotificarAVistaCambioEnLaPropiedad(nameof(ObjetoSeleccionado));

                        // Also notifies the selected concept's Descomposición property, so views
                        // bound to that concept's decomposition refresh after the selection moves.
                        this.ConceptoSeleccionado?.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.Descomposición));
                    }
                }
            }
        }

        /// <summary>
        /// Rótulo de identificación seleccionado
        /// </summary>
        [JsonIgnore]
        public RótuloDeIdentificación RótuloDeIdentificaciónSeleccionado
        {
            get => this.rótuloDeIdentificaciónSeleccionado;
            set
            {
                // Compared with !=, so reassigning the same label records nothing and leaves the
                // document unmodified.
                if (this.rótuloDeIdentificaciónSeleccionado != value)
                {
                    var rótuloOriginal = this.rótuloDeIdentificaciónSeleccionado;
                    // The undo step is recorded before the field changes, so it captures the old
                    // label. Its description shows the old and new label values, using the
                    // null-code text when either side is null.
                    DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.RótuloDeIdentificaciónSeleccionado,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Documento_RótuloDeIdentificaciónSeleccionadoCambiado,
                            rótuloOriginal == null ? Resources.MAMBAlibrary_General_Código_Nulo : rótuloOriginal.Valor,
                            value == null ? Resources.MAMBAlibrary_General_Código_Nulo : value.Valor));

                    this.rótuloDeIdentificaciónSeleccionado = value;

                    // Changing the selected label marks the document as modified, unlike the
                    // selection and visibility properties.
                    this.SeHaModificado = true;

                    this.EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(
                        nameof(this.RótuloDeIdentificaciónSeleccionado),
                        typeof(RótuloDeIdentificación),
                        rótuloOriginal,
                        this.rótuloDeIdentificaciónSeleccionado));

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(RótuloDeIdentificaciónSeleccionado));
                    // Refreshes the visual controls with false; the root tree's first build uses
                    // true.
                    this.ControladorDeRefresco.RefrescarControlesVisuales(false);
                }
            }
        }

        /// <summary>
        /// Selected code label. It follows the same undo, modified-flag and notification sequence
        /// as the identification label but raises no modification event.
        /// </summary>
        [JsonIgnore]
        public RótuloDeCódigo RótuloDeCódigosSeleccionado
        {
            get => this.rótuloDeCódigoSeleccionado;
            set
            {
                if (this.rótuloDeCódigoSeleccionado != value)
                {
                    var rótuloOriginal = this.rótuloDeCódigoSeleccionado;
                    DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.RótuloDeCódigosSeleccionado,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Documento_RótuloDeCódigoSeleccionadoCambiado,
                            rótuloOriginal == null ? Resources.MAMBAlibrary_General_Código_Nulo : rótuloOriginal.Valor,
                            value == null ? Resources.MAMBAlibrary_General_Código_Nulo : value.Valor));

                    this.rótuloDeCódigoSeleccionado = value;

                    this.SeHaModificado = true;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(RótuloDeCódigosSeleccionado));
                    // Also notifies the concepts' observable collection, so lists bound to it
                    // re-render.
                    Conceptos.NotificarAVistaCambioEnLaPropiedad(nameof(Conceptos.ColecciónObservable));
                    // The visual controls refresh only when editing in the concepts tree is
                    // enabled in the model configuration.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                    {
                        this.ControladorDeRefresco.RefrescarControlesVisuales(false);
                    }
                }
            }
        }

        /// <summary>
        /// Written only by the ObjetoSeleccionado setter, and true only when the first selected
        /// object is an entity.
        /// </summary>
        [JsonIgnore]
        public bool HayUnaEntidadSeleccionada
        {
            get => this.indicadorDeEstado3;
            set
            {
                if (this.indicadorDeEstado3 != value)
                {
                    this.indicadorDeEstado3 = value;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(HayUnaEntidadSeleccionada));
                }
            }
        }

        #region Propiedades de gestión de la visibilidad de las pestañas del documento.

        /// <summary>
        /// Tab visibility flags. Each has its own backing field, notifies only on an actual change,
        /// and is excluded from JSON; none records undo or marks the document as modified.
        /// </summary>
        [JsonIgnore]
        public bool ÁrbolDeDescomposiciónVisible
        {
            get => this.indicadorDeEstado4;
            set
            {
                if (this.indicadorDeEstado4 != value)
                {
                    this.indicadorDeEstado4 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ÁrbolDeDescomposiciónVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ListadoDeConceptosVisible
        {
            get => this.indicadorDeEstado5;
            set
            {
                if (this.indicadorDeEstado5 != value)
                {
                    this.indicadorDeEstado5 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ListadoDeConceptosVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ListadoDeEntidadesVisible
        {
            get => this.indicadorDeEstado6;
            set
            {
                if (this.indicadorDeEstado6 != value)
                {
                    this.indicadorDeEstado6 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ListadoDeEntidadesVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ListadoDeMedicionesVisible
        {
            get => this.indicadorDeEstado7;
            set
            {
                if (this.indicadorDeEstado7 != value)
                {
                    this.indicadorDeEstado7 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ListadoDeMedicionesVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ReglasDeMediciónVisible
        {
            get => this.indicadorDeEstado8;
            set
            {
                if (this.indicadorDeEstado8 != value)
                {
                    this.indicadorDeEstado8 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ReglasDeMediciónVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ConjuntosDeSelecciónVisible
        {
            get => this.indicadorDeEstado9;
            set
            {
                if (this.indicadorDeEstado9 != value)
                {
                    this.indicadorDeEstado9 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ConjuntosDeSelecciónVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ModelosBIMVisible
        {
            get => this.indicadorDeEstado10;
            set
            {
                if (this.indicadorDeEstado10 != value)
                {
                    this.indicadorDeEstado10 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ModelosBIMVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ListadoDeCertificacionesVisible
        {
            get => this.indicadorDeEstado11;
            set
            {
                if (this.indicadorDeEstado11 != value)
                {
                    this.indicadorDeEstado11 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ListadoDeCertificacionesVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool VistaDeImpresiónVisible
        {
            get => this.indicadorDeEstado12;
            set
            {
                if (this.indicadorDeEstado12 != value)
                {
                    this.indicadorDeEstado12 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(VistaDeImpresiónVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ListadoDeActividadesVisible
        {
            get => this.indicadorDeEstado13;
            set
            {
                if (this.indicadorDeEstado13 != value)
                {
                    this.indicadorDeEstado13 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ListadoDeActividadesVisible));
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes.
        /// </summary>
        [JsonIgnore]
        public bool ListadoDeIncidenciasVisible
        {
            get => this.indicadorDeEstado14;
            set
            {
                if (this.indicadorDeEstado14 != value)
                {
                    this.indicadorDeEstado14 = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(ListadoDeIncidenciasVisible));
                }
            }
        }
        #endregion

        /// <summary>
        /// Propiedad que centraliza el refresco de los controles visuales.
        /// </summary>
        [JsonIgnore]
        public ControladorDeRefresco ControladorDeRefresco
        {
            // Read by the root tree getter and the label setters to refresh the visual controls.
            get;
            private set;
        }

        /// <summary>
        /// Configuración de columnas del listado de mediciones.
        /// </summary>
        [JsonIgnore]
        public DiseñoColumnasMedición DiseñoMediciones { get; private set; }

        /// <summary>
        /// Explicit IReglasDeMedición implementation that returns this document.
        /// </summary>
        [JsonIgnore]
        Documento IReglasDeMedición.Documento => this;

        /// <summary>
        /// Reglas de medición del documento
        /// </summary>
        [JsonProperty("ReglasDeMedición"), NombreAMostrar(nameof(MAMBAlibrary_Atributos_Documento_ReglasDeMediciónTexto))]
        public ColecciónObservableConcurrente<ReglaDeMedición> ReglasDeMedición { get; set; }


        /// <summary>
        /// Recopilación de conjuntos de selección
        /// </summary>
        [NombreAMostrar(nameof(MAMBAlibrary_Atributos_Documento_ConjuntosDeSelecciónTexto))]
        [JsonProperty("ConjuntosDeSelección")]
        public ColecciónObservableConcurrente<ConjuntoDeSelección> ConjuntosDeSelección { get; set; }

        /// <summary>
        /// Propiedad que indica si se debe utilizar la ruta de la unidad de obra en la obtención del precio de
        /// cada unidad de obra
        /// </summary>
        [NombreAMostrar(nameof(MAMBAlibrary_Atributos_Documento_UtilizarRutaDeCapítulosTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public bool UtilizarRutaDeCapítulos
        {
            // Chapter routing and price-bank routing are mutually exclusive: turning one on turns
            // the other off, while both may be off.
            get => this.utilizarRutaDeCapítulos;
            set
            {
                if (value != this.utilizarRutaDeCapítulos)
                {
                    // Opens an undo batch, so this change and any change to
                    // UtilizarRutaDeBancoDePrecios made below are undone together.
                    var openedGroup = DeshacerRehacer.ComenzarLote(string.Format(
                            Resources.MAMBAlibrary_Mementor_Documento_UtilizarRutaDeCapítulosCambiada,
                            value));

                    DeshacerRehacer.PropiedadModificada(this, () => this.UtilizarRutaDeCapítulos, string.Format(Resources.MAMBAlibrary_Mementor_Documento_UtilizarRutaDeCapítulosCambiada, value));

                    this.utilizarRutaDeCapítulos = value;


                    if (this.utilizarRutaDeCapítulos)
                    {
                        // This call runs the other property's setter, which records its own undo
                        // step inside this batch. Setting that property to false does not call
                        // back here, so the pair does not recurse. Example: chapter routing
                        // false→true while bank routing is true leaves chapter true and bank
                        // false.
                        this.UtilizarRutaDeBancoDePrecios = false;
                    }

                    this.SeHaModificado = true;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.UtilizarRutaDeCapítulos));

                    // Only a call that reports having opened the batch closes it, so the call made
                    // from the other property's setter does not end the outer batch early.
                    if (openedGroup)
                    {
                        DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }

        [JsonIgnore]
        [NombreAMostrar(nameof(MAMBAlibrary_Atributos_Documento_UtilizarRutaDeBancoDePreciosTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public bool UtilizarRutaDeBancoDePrecios
        {
            get => this.utilizarRutaDeBancoDePrecios;
            set
            {
                // Mirrors UtilizarRutaDeCapítulos: a batched undo record, then chapter routing is
                // cleared when this is turned on.
                if (value != this.utilizarRutaDeBancoDePrecios)
                {
                    var openedGroup = DeshacerRehacer.ComenzarLote(string.Format(
                            Resources.MAMBAlibrary_Mementor_Documento_UtilizarRutaDeBancoDePreciosCambiado,
                            value));

                    DeshacerRehacer.PropiedadModificada(this, () => this.UtilizarRutaDeBancoDePrecios, string.Format(Resources.MAMBAlibrary_Mementor_Documento_UtilizarRutaDeBancoDePreciosCambiado, value));

                    this.utilizarRutaDeBancoDePrecios = value;

                    if (this.utilizarRutaDeBancoDePrecios)
                    {
                        // Setting chapter routing to false does not reach back into this setter,
                        // so the mutual reset stops after one step.
                        this.UtilizarRutaDeCapítulos = false;
                    }

                    this.SeHaModificado = true;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.UtilizarRutaDeBancoDePrecios));

                    // The batch is closed only when this call reports having opened it.
                    if (openedGroup)
                    {
                        DeshacerRehacer.FinalizarLote();
                    }
                }
            }
        }

        [JsonIgnore]
        public string RutaDeBancoDePrecios
        {
            get => this.rutaDeBancoDePrecios;
            set
            {
                // A plain undo record without a batch; any change, including to null, marks the
                // document as modified.
                if (value != this.rutaDeBancoDePrecios)
                {
                    DeshacerRehacer.PropiedadModificada(this, () => this.RutaDeBancoDePrecios, string.Format(Resources.MAMBAlibrary_Mementor_Documento_RutaDeBancoDePreciosCambiada, value));

                    this.rutaDeBancoDePrecios = value;

                    this.SeHaModificado = true;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(RutaDeBancoDePrecios));
                }
            }
        }

        /// <summary>
        /// The price-bank route ancestor is always the model configuration singleton.
        /// </summary>
        [JsonIgnore]
        public IRutaDeBancoDePrecios AncestroParaRutaDeBancoDePrecios => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración;

        /// <summary>
        /// Propiedad que mantiene la plantilla del documento activa.
        /// </summary>
        [JsonIgnore]
        public PlantillaDeInforme PlantillaDeDocumentoActiva
        {
            get => this.plantillaDeInforme;
            set
            {
                // Unlike the label setters, this records no undo step and does not mark the
                // document as modified.
                if (value != this.plantillaDeInforme)
                {
                    var plantillaOriginal = this.plantillaDeInforme;
                    this.plantillaDeInforme = value;

                    // The event's sender is the configuration singleton, not this document;
                    // handlers that look at the sender see the configuration.
                    this.EventoDeObjetoModificado?.Invoke(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración, new ArgumentosDelEventoDeObjetoModificado(
                        nameof(this.PlantillaDeDocumentoActiva),
                        typeof(PlantillaDeInforme),
                        plantillaOriginal,
                        this.plantillaDeInforme));

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.PlantillaDeDocumentoActiva));
                }
            }

        }
        #endregion
    }
}
