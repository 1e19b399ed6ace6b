using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Resources = BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que modela un <see cref="Concepto"/> que formará parte de un <see cref="Documento"/> que recibe y expone los valores de las sentencias paramétricas que lo conforman.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_NombreDeClaseTexto))]
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen, ICustomTypeDescriptor
    {
        #region Eventos

        /// <summary>
        /// Evento que se popula cuando un concepto cambia su tipo de concepto. <br />
        /// El evento popula un <see cref="ArgumentosDelEventoDeObjetoModificado"/> cuyo emisor está siempre tipado a <see cref="Concepto" />.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeCambioDeTipo;

        /// <summary>
        /// Evento que se popula cuando se cambia el estado de bloqueo del concepto. <br />
        /// El evento popula un <see cref="ArgumentosDelEventoDeObjetoModificado"/>, y el emisor es el objeto concepto que dispara el evento.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeCambioDeEstadoDeBloqueo;

        /// <summary>
        /// Evento que se popula cuando se actualiza un concepto derivado
        /// a partir de este concepto. <br />
        /// <para>
        /// Este evento popula un <see cref="ArgumentosDelEventoDeObjetoModificado"/>, y el emisor es el objeto concepto
        /// que dispara el evento.
        /// </para>
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeActualizaciónDeConceptoDerivado;

        /// <summary>
        /// Evento que se popula cuando se cambia el valor de un par de información técnica.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeCambioDeValorDeParDeDatosDeInformaciónTécnica;

        /// <summary>
        /// Evento que se popula cuando se cambia la entidad receptora de un concepto.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeCambioDeEntidad;

        /// <summary>
        /// Evento que se popula cuando se ha modificado este concepto.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeConceptoModificado;

        #endregion

        #region Campos

        /// <summary>
        /// One logger per class, named after the declaring type's full name.
        /// </summary>
        private static readonly NLog.Logger InstanciaDeMonitorización =
            NLog.LogManager.GetLogger(
                MethodBase.GetCurrentMethod().DeclaringType.FullName);
        private Documento _Documento;
        [JsonProperty("desbloqueado")] private bool _Desbloqueado;

        [JsonProperty("esCapítulo")] private bool _EsCapítulo;

        [JsonProperty("esRaiz")] private bool _EsRaiz;

        /// <summary>
        /// Set of concepts that contain this one; EsDescompuesto depends on every parent being a
        /// chapter, so with no parents it holds trivially.
        /// </summary>
        private ConcurrentHashSet<Concepto> _ConceptosPadre;

        /// <summary>
        /// Lista de descriptores de propiedades personalizados de esta clase.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        private static readonly ConcurrentBag<DescriptorDePropiedadPersonalizado> _DescriptoresDePropiedades = new ConcurrentBag<DescriptorDePropiedadPersonalizado>(typeof(Concepto).GetProperties().Select(cualquierInformaciónDePropiedad => new DescriptorDePropiedadPersonalizado(null, cualquierInformaciónDePropiedad.Name, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DisplayNameAttribute)) as DisplayNameAttribute)?.DisplayName, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DescriptionAttribute)) as DescriptionAttribute)?.Description, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(CategoryAttribute)) as CategoryAttribute)?.Category, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(BrowsableAttribute)) as BrowsableAttribute)?.Browsable ?? false, cualquierInformaciónDePropiedad.CanWrite && !(cualquierInformaciónDePropiedad.GetSetMethod() is null), (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute)) as System.ComponentModel.DataAnnotations.DisplayAttribute)?.Order ?? int.MaxValue, cualquierInformaciónDePropiedad.PropertyType, (cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(AlturaVariableAttribute)) as AlturaVariableAttribute)?.RequiereAlturaVariable ?? false, cualquierInformaciónDePropiedad.GetCustomAttribute(typeof(DisponibilidadEnExportaciónAttribute)) as DisponibilidadEnExportaciónAttribute, null)));

        /// <summary>
        /// Codes of the concept.
        /// </summary>
        private ColecciónObservableConcurrente<Código> _Códigos;

        [JsonProperty("resumen")] private string _Resumen;

        [JsonProperty("unidad")] private string _Unidad;

        [JsonProperty("tipo")] private string _Tipo;

        private ColecciónObservableConcurrente<Precio> _Precios;

        [JsonProperty("descripción")] private string _Descripción;

        private ColecciónObservableConcurrente<Descomposición> _Descomposición;

        private ColecciónObservableConcurrente<ParDeInformaciónTécnica> _ParesDeInformaciónTécnica;

        private ObjetoExpansible _Expansor;

        [JsonIgnore]
        private ColecciónObservableConcurrente<Ubicación> _Ubicaciones;

        [JsonProperty("entidad")] private Entidad _Entidad;

        private ColecciónObservableConcurrente<Clave> _Claves;

        private ColecciónObservableConcurrente<LíneaParamétrica> _LíneasParamétricas;

        /// <summary>
        /// Backing set for parametric sentences; being a HashSet, duplicate sentences are kept
        /// once.
        /// </summary>
        private HashSet<SentenciaParamétrica> _ConjuntoDeSentenciasParamétricas;

        [JsonIgnore]
        private string _AncestrosYDescendientes;

        private ColecciónObservableConcurrente<Variable> _Variables;

        [JsonIgnore] private Concepto _Padre;

        [JsonProperty("etiqueta")]
        private string _Etiqueta;

        private ColecciónObservableConcurrente<SecciónDePliego> _Secciones;

        private ColecciónObservableConcurrente<Uri> _RutasDeImágenesDePianos;

        private ColecciónObservableConcurrente<DocumentoAdjunto> _DocumentosAdjuntos;

        private string _ComentarioSobreLaSelecciónDeParámetros;

        private Concepto _ConceptoDerivado;

        /// <summary>
        /// Grupo (icono) con el que se registran en el historial de deshacer/rehacer las modificaciones del concepto.
        /// </summary>
        private const string DESHACER_REHACER_CONCEPTO = "Concepto";

        // Tipos de concepto con significado propio en el modelo.
        private const string TRaíz = "Raíz";
        private const string TSimple = "Simple";
        private const string TCapítulo = "Capítulo";

        /// <summary>
        /// Tipo de los conceptos que se incorporan como capítulo.
        /// </summary>
        private const string TIPO_DE_CONCEPTO_POR_DEFECTO_PARA_INCORPORAR_CAPÍTULO = TCapítulo;

        /// <summary>
        /// Valor del rótulo de códigos que se usa por defecto para los conceptos simples.
        /// </summary>
        private const string RÓTULO_DE_CÓDIGO_POR_DEFECTO_PARA_CONCEPTOS_SIMPLES = TSimple;

        /// <summary>
        /// Still read from JSON under the old name "líneasParamétricas", so files written with the
        /// older format keep loading.
        /// </summary>
        [Obsolete("Desde versión 21.7.1. Usar 'LíneasParamétricas'", false)]
        [JsonProperty("líneasParamétricas")]
        internal ColecciónObservableConcurrente<LíneaParamétrica> _LíneasParamétricasObsoletas;

        /// <summary>
        /// Obtiene el documento al que pertenece este concepto.
        /// </summary>
        [JsonProperty(PropertyName = "Documento", Order = int.MaxValue)]
        [Browsable(false)]
        public Documento Documento
        {
            // The document is reached through this reference by every setter that flags changes or
            // records undo steps.
            get => _Documento;
            set => _Documento = value;
        }

        /// <summary>
        /// Obtiene o establece el valor booleano que indica si el concepto está desbloqueado.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public bool Desbloqueado
        {
            get => _Desbloqueado;
            set
            {
                // Assigning the current value returns before any undo entry, change flag or event,
                // so repeated assignments leave no trace.
                if (_Desbloqueado == value) return;

                // The undo record is taken before the field changes, so the recorder sees the
                // previous value through this getter; moving it after the assignment would record
                // the new value as the old one.
                this.Documento.DeshacerRehacer.PropiedadModificada(
                    this,
                    () => this.Desbloqueado,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Concepto_DesbloqueadoCambiado,
                        value
                            ? Resources.MAMBAlibrary_General_Concepto_Desbloqueado
                            : Resources.MAMBAlibrary_General_Concepto_Bloqueado,
                        EsCapítulo
                            ? Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Capítulo
                                .ToLower()
                            : Resources.MAMBAlibrary_Atributos_Concepto_NombreDeClaseTexto.ToLower(),
                        this.ValorDeCódigoAsociadoARótuloSeleccionado),
                    value
                        ? AccionesDeMemento.Desbloquear
                        : AccionesDeMemento.Bloquear);
                _Desbloqueado = value;
                // Requires Documento to be set; a concept without a document throws here and in
                // the undo call above.
                this.Documento.SeHaModificado = true;
                this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Desbloqueado));
                // The event name passed is that of the lock-change event, but it is raised through
                // EventoDeConceptoModificado; EventoDeCambioDeEstadoDeBloqueo itself is not
                // invoked here. The old value is taken as the negation of the new one, which holds
                // because equal assignments return early.
                this.EventoDeConceptoModificado?.Invoke(
                    this,
                    new ArgumentosDelEventoDeObjetoModificado(
                        nameof(this.EventoDeCambioDeEstadoDeBloqueo),
                        typeof(Concepto),
                        !value,
                        value));
            }
        }

        /// <summary>
        /// Indica si este concepto es paramétrico.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EsParamétricoTexto))]
        public bool EsParamétrico => !EsCapítulo && this.LíneasParamétricas.Any();

        /// <summary>
        /// Indica si este concepto es simple.
        /// </summary>
        [Browsable(false)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EsSimpleTexto))]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public bool EsSimple => !EsCapítulo && (!(EsParamétrico || this.Descomposición.Any(_ => _.Importe > 0)) || this.SentenciasParamétricas.Any(_ => string.IsNullOrEmpty(_.Valor)));

        /// <summary>
        /// Indica si este concepto es auxliar.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EsAuxiliarTexto))]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [Browsable(false)]
        public bool EsAuxiliar => !EsSimple && !EsCapítulo && !EsDescompuesto;

        /// <summary>
        /// Indica si este concepto es descompuesto.
        /// </summary>
        [Browsable(false)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EsDescompuestoTexto))]
        [JsonIgnore]
        public bool EsDescompuesto =>
            !EsSimple && !EsCapítulo && this.ConceptosPadre.All(_ => _.EsCapítulo);

        /// <summary>
        /// Indica si este concepto es un capítulo.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EsCapítuloTexto))]
        public bool EsCapítulo
        {
            get => _EsCapítulo;
            set
            {
                // A locked concept cannot switch between chapter and ordinary concept; the
                // assignment is ignored silently, with no event and no change flag.
                if (_EsCapítulo == value || !_Desbloqueado) return;

                // Kept so the event reports the previous state after the field has been
                // overwritten.
                var valorModificacionAnterior = _EsCapítulo;

                _EsCapítulo = value;

                // Becoming a chapter clears type and unit directly through the fields, so no undo
                // entry, view notification or event is raised for them; turning the flag off again
                // does not restore them.
                if (_EsCapítulo)
                {
                    _Tipo = "";
                    _Unidad = "";
                }

                // Every effective change marks the owning document as modified, which requires
                // Documento to be non-null.
                this.Documento.SeHaModificado = true;
                this.NotificarAVistaCambioEnLaPropiedad(nameof(this.EsCapítulo));
                this.EventoDeConceptoModificado?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(
                        nameof(this.EsCapítulo),
                        typeof(Concepto),
                        valorModificacionAnterior,
                        _EsCapítulo));
            }
        }

        /// <summary>
        /// Indica si este concepto es raíz del documento al que pertenece.
        /// </summary>
        [Browsable(false)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EsRaizTexto))]
        [JsonIgnore]
        public bool EsRaiz
        {
            get => _EsRaiz;
            set
            {
                // Unlike EsCapítulo, this setter ignores the lock state, so a locked concept can
                // still be made root or non-root.
                if (_EsRaiz == value) return;

                var valorModificacionAnterior = _EsRaiz;

                _EsRaiz = value;

                // Marking as root clears type and unit in the same way as a chapter, bypassing the
                // property setters and their notifications.
                if (_EsRaiz)
                {
                    _Tipo = "";
                    _Unidad = "";
                }

                this.Documento.SeHaModificado = true;
                this.NotificarAVistaCambioEnLaPropiedad(nameof(this.EsRaiz));
                this.EventoDeConceptoModificado?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(nameof(this.EsRaiz),
                        typeof(Concepto),
                        valorModificacionAnterior,
                        _EsRaiz));
            }
        }

        /// <summary>
        /// Obtiene el conjunto de conceptos padre de este concepto.
        /// Forma parte del mecanismo para evitar las descomposiciones huérfanas.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public ConcurrentHashSet<Concepto> ConceptosPadre
        {
            get => _ConceptosPadre;
            private set => _ConceptosPadre = value;
        }

        #endregion
    }
}
