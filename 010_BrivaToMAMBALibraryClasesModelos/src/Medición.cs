/*
 * Models one measurement line that belongs to a decomposition and can also carry certified values,
 * BIM metadata, levels, tags and export fields. Most of its state lives in backing fields, many of
 * them tagged with JSON names for persistence, while the public properties apply the editing
 * rules. Each editable setter follows the same sequence: it skips unchanged values and locked
 * parents, records an undo memento while the field still holds the old value, assigns the field,
 * marks the owning document as modified, notifies views, and raises EventoDePropiedadModificada
 * with the old and new values. Changes to the expression and the multiplier also recompute the
 * partial measurement and refresh the visual controls.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase para definir las mediciones que forman parte de certificaciones.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_NombreDeClaseTexto))]
    public partial class Medición : NotificaciónAVistas, ICertificable
    {
        #region "Variables generales"

        #region "Eventos"

        /// <summary>
        /// Evento que se lanza cuando el valor de una propiedad del objeto cambia.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDePropiedadModificada;

        /// <summary>
        /// Evento que se lanza cuando un valor dentro de la lista <see cref="ValorCertificado"/> ha cambiado.
        /// </summary>
        [Browsable(false)]
        public event EventHandler<ArgumentosDeValorCertificadoCambiado> EventoDeValorCertificadoCambiado;
        #endregion

        /// <summary>
        /// Propagador de la <inheritdoc cref="DescomposiciónAsociada"/>.
        /// </summary>
        [JsonProperty("descomposiciónAsociada")]
        private Descomposición descomposiciónAsociada;

        /// <summary>
        /// Propagador de <see cref="Desbloqueado"/>.
        /// </summary>
        [JsonProperty("desbloqueado")]
        private bool desbloqueado;

        /// <summary>
        /// Propagador de <see cref="TipoDeMedición"/>.
        /// </summary>
        [JsonProperty("tipoDeMedición")]
        private TipoDeMedición tipoDeMedición;

        /// <summary>
        /// Propagador de <see cref="Notas"/>.
        /// </summary>
        [JsonProperty("notas")]
        private string notas;

        /// <summary>
        /// Propagador de <see cref="Expresión"/>.
        /// </summary>
        [JsonProperty("expresión")]
        private string expresión;

        /// <summary>
        /// Propagador de <see cref="Multiplicador"/>.
        /// </summary>
        [JsonProperty("multiplicador")]
        private decimal multiplicador;

        /// <summary>
        /// Propagador de <see cref="Magnitudes"/>.
        /// </summary>
        private ColecciónObservableConcurrente<decimal?> magnitudes;

        /// <summary>
        /// Propagador de <see cref="Unidades"/>.
        /// </summary>
        [JsonProperty("unidades")]
        private decimal? unidades;

        /// <summary>
        /// Propagador de <see cref="MediciónParcial"/>.
        /// </summary>
        [JsonProperty("mediciónParcial")]
        private decimal? mediciónParcial;

        /// <summary>
        /// Propagador de <see cref="ModeloBim"/>.
        /// </summary>
        [JsonProperty("modeloBim")]
        private MetadatosDeModeloBim modeloBim;

        /// <summary>
        /// Propagador de <see cref="Congelada"/>.
        /// </summary>
        [JsonProperty("congelada")]
        private bool congelada;

        /// <summary>
        /// Propagador de <see cref="TipoDelElementoBim"/>.
        /// </summary>
        [JsonProperty("tipoDelElementoBim")]
        private string tipoDelElementoBim;

        /// <summary>
        /// Propagador de <see cref="Nivel"/>.
        /// </summary>
        [JsonProperty("nivel")]
        private string nivel;

        /// <summary>
        /// Propagador de <see cref="CotaDeNivel"/>.
        /// </summary>
        [JsonProperty("cotaDeNivel")]
        private decimal cotaDeNivel;

        /// <summary>
        /// Propagador de <see cref="CódigoDeHabitación"/>.
        /// </summary>
        [JsonProperty("códigoDeHabitación")]
        private string códigoDeHabitación;

        /// <summary>
        /// Propagador de <see cref="EtiquetasAutomáticas"/>.
        /// </summary>
        private ColecciónObservableConcurrente<string> etiquetasAutomáticas;

        /// <summary>
        /// Propagador de <see cref="EtiquetasAdicionales"/>.
        /// </summary>
        private ColecciónObservableConcurrente<string> etiquetasAdicionales;

        /// <summary>
        /// Propagador de <see cref="GeneradaManualmente"/>.
        /// </summary>
        [JsonProperty("generadaManualmente")]
        private bool generadaManualmente;

        /// <summary>
        /// Propagador de <see cref="ReglasDeMedición"/>.
        /// </summary>
        private IList<ReglaDeMedición> listaDeReglasDeMedición;

        #region "Propagadores en tiempo real"

        /// <summary>
        /// Propagador de <see cref="ValorTotal"/>.
        /// </summary>
        [JsonIgnore]
        private decimal valorTotalCalculadoPropagado;

        /// <summary>
        /// Propagador de <see cref="ValorPendiente"/>.
        /// </summary>
        [JsonIgnore]
        private decimal valorPendientePagado;

        /// <summary>
        /// Propagador de <see cref="ValorPendientePorcentaje"/>.
        /// </summary>
        [JsonIgnore]
        private decimal valorPendientePorcentajePagado;

        /// <summary>
        /// Propagador de <see cref="ValorCertificadoPorcentaje"/>.
        /// </summary>
        [JsonIgnore]
        private decimal valorCertificadoPorcentajePagado;

        /// <summary>
        /// Propagador de <see cref="ValorTotalCertificado"/>.
        /// </summary>
        [JsonIgnore]
        private decimal valorTotalCertificadoPagado;

        /// <summary>
        /// Propagador de <see cref="ListaDeValoresCertificados"/>
        /// </summary>
        private ColecciónObservableConcurrente<ValorCertificado> listaDeValoresCertificados;

        /// <summary>
        /// Lists of identifiers for the BIM elements and BIM openings linked to this measurement;
        /// unlike most neighbouring fields they carry no JsonProperty name.
        /// </summary>
        private ColecciónObservableConcurrente<string> identificadoresDeElementosBim, identificadoresDeHuecosBim;

        /// <summary>
        /// Certification figures kept in memory: the partial and cumulative certified percentage,
        /// the partial and cumulative certified quantity, and the previous cumulative percentage.
        /// </summary>
        private decimal porcentajeCertificadoParcial, porcentajeCertificadoAOrigen, cuantíaCertificadaParcial, cuantíaCertificadaAOrigen, porcentajeCertificadoAOrigenAnterior;
        #endregion
        #endregion

        #region "Variables certificaciones"

        /// <summary>
        /// Propagador de <see cref="ComentarioEjemplar"/>.
        /// </summary>
        [JsonProperty("comentarioDeEjemplar")]
        private string comentarioEjemplar;

        /// <summary>
        /// Propagador de <see cref="ComentarioTipo"/>.
        /// </summary>
        [JsonProperty("comentarioDeTipo")]
        private string comentarioTipo;

        /// <summary>
        /// Propagador de <see cref="Fase"/>.
        /// </summary>
        [JsonProperty("fase")]
        private string fase;

        /// <summary>
        /// Propagador de <see cref="OpciónDeDiseño"/>.
        /// </summary>
        [JsonProperty("opciónDeDiseño")]
        private string opciónDeDiseño;

        #endregion

        #region "Variables para exportación"

        /// <summary>
        /// Propagador de <see cref="UnidadRegistral"/>.
        /// </summary>
        [JsonProperty("unidadRegistral")]
        private string unidadRegistral;
        #endregion

        #region "Variables estáticas"

        /// <summary>
        /// Registrador de eventos de la clase.
        /// </summary>
        private static readonly Logger registrador = LogManager.GetCurrentClassLogger();

        // Piezas del registro ~M del formato FIEBDC-3 que escribe GenerarRegistroTipoM.
        private const string Medición_GenerarRegistroTipoM_SaltoDeLíneaTipoM = "~M|";
        /// <summary>
        /// A single hash marks a chapter and a double hash marks the root chapter when a code is
        /// written into the ~M record.
        /// </summary>
        private const string Medición_GenerarRegistroTipoM_IdentificadorCapítulo = "#";
        private const string Medición_GenerarRegistroTipoM_IdentificadorCapítuloRaiz = "##";
        private const string Medición_GenerarRegistroTipoM_SeparadorCONPositionYRendimiento = "|";
        /// <summary>
        /// Escaped-bar and backslash separators differ from the plain bar ones; the choice of
        /// constant decides where each field falls in the written ~M record.
        /// </summary>
        private const string Medición_GenerarRegistroTipoM_SeparadorPositionYRendimiento = "\\|";
        private const string Medición_GenerarRegistroTipoM_Separador4 = "|";
        private const string Medición_GenerarRegistroTipoM_SeparadorRendimientoYExpresión = "\\";
        /// <summary>
        /// Several BIM element identifiers are joined with a hash inside a single field of the
        /// record.
        /// </summary>
        private const string Medición_GenerarRegistroTipoM_SeparadorEntreIdentificadoresDeElementoBim = "#";
        private const string Medición_GenerarRegistroTipoM_SeparadorExpresiónYResultado = "\\";
        private const string Medición_GenerarRegistroTipoM_SeparadorResultadoYLongitud = "\\";
        private const string Medición_GenerarRegistroTipoM_SeparadorLongitudYLatitud = "\\";
        private const string Medición_GenerarRegistroTipoM_SeparadorLatitudYAltura = "\\";
        private const string Medición_GenerarRegistroTipoM_SeparadorAlturayConcepto = "\\|";
        /// <summary>
        /// Closes a ~M record with a bar followed by a Windows line break, so each record sits on
        /// its own line.
        /// </summary>
        private const string Medición_GenerarRegistroTipoM_SaltoDeLínea = "|\r\n";
        /// <summary>
        /// Evaluates to the text "Medición" through nameof and is used as the error label when
        /// workbook data fails to serialize.
        /// </summary>
        private const string Medición_SerializarDatosDeLibro_ExcepciónError = nameof(Medición);

        /// <summary>
        /// Nombres de las funciones del evaluador, que no cuentan como variables al validar una expresión.
        /// </summary>
        private static readonly IList<string> nombresDeFuncionesDelEvaluador = BrivaTo.MAMBA.Parser.Clases.Modelos.Operadores.GenerarOperadores().Where(operador => operador.Símbolo.Length > 1).Select(operador => operador.Símbolo).ToList();

        /// <summary>
        /// Lista de propiedades a excluir de los mementos de cambio entre documentos de MAMBA.
        /// </summary>
        [JsonIgnore]
        private static readonly IList<string> propiedadesIgnoradasParaMementos =
            DeshacerRehacer.ListaDePropiedadesIgnoradasParaMementos;
        #endregion

        #region "Propiedades"

        #region "Principales"

        /// <summary>
        /// Obtiene la descomposición asociada a la medición.
        /// </summary>
        [DisponibilidadEnExportación(
            TipoDeValorMamba.Descomposiciones)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_DescomposiciónAsociadaTexto))]
        [JsonIgnore]
        [Browsable(false)]
        public Descomposición DescomposiciónAsociada
        {
            // Read-only with no setter, so the link to the decomposition can only be set through
            // the backing field, which is also what JSON fills.
            get => descomposiciónAsociada;
        }

        /// <summary>
        /// Obtiene el documento al que pertenece la medición.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public Documento Documento
        {
            // Resolves the owning document on each read rather than storing it. Every setter below
            // dereferences the result, so a measurement with neither a decomposition nor certified
            // values cannot be edited without a null failure.
            get
            {
                // The decomposition is the first source, and the null-conditional lets a
                // measurement that has no decomposition fall through.
                Documento documento = DescomposiciónAsociada?.Documento;
                // Only when the decomposition gives no document is the certification side
                // consulted.
                if (documento == null)
                {
                    // Falls back to the certification of the first certified value; with an empty
                    // list FirstOrDefault gives null and the result stays null.
                    documento = this.ValoresCertificados
                        .FirstOrDefault()?.Certificación.Documento;
                }

                // Null means neither path led to a document.
                return documento;
            }
        }

        /// <summary>
        /// Establece o devuelve si la medición está desbloqueada.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_DesbloqueadoTexto))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_DesbloqueadoCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_DesbloqueadoDescripción))]
        [Display(Order = 1)]
        [DisponibilidadEnExportación(
            TipoDeValorMamba.Texto)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [Browsable(true)]
        public bool Desbloqueado
        {
            // Unlike the other setters, this one does not require the parent concept to be
            // unlocked; it only compares the new value with the current one.
            get => desbloqueado;
            set
            {
                // Assigning the same value does nothing, so no memento, notification or event is
                // produced.
                if (value != desbloqueado)
                {
                    // Kept so the event can report both the value before the change and the new
                    // value.
                    bool valorAnterior = desbloqueado;
                    // The memento text and the execution mode are chosen from the old value. When
                    // going from unlocked to locked, the text uses the "Bloqueada" resource and
                    // the memento runs as PropiedadesInversas; otherwise it uses "Desbloqueada"
                    // and runs as Normal.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this,
                        () => Desbloqueado, string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_DesbloqueadoCambiado,
                            desbloqueado ?
                                Resources.MAMBAlibrary_General_Medición_Bloqueada :
                                Resources.MAMBAlibrary_General_Medición_Desbloqueada,
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                        desbloqueado ?
                            TipoDeEjecuciónDeDeshacerRehacer.PropiedadesInversas :
                            TipoDeEjecuciónDeDeshacerRehacer.Normal);
                    // Assigned only after the memento call, so that call still sees the previous
                    // state.
                    desbloqueado = value;
                    // Marks the document dirty so that the change counts as unsaved.
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Desbloqueado));
                    // The null-conditional invoke means no exception is thrown when nothing is
                    // subscribed.
                    this.EventoDePropiedadModificada?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.Desbloqueado), typeof(bool), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Establece o devuelve el tipo de medición.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_TipoDeMediciónTexto))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_TipoDeMediciónCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_TipoDeMediciónDescripción))]
        [Display(Order = 11)]
        [DisponibilidadEnExportación(
            TipoDeValorMamba.TipoDeMedición)]
        [Browsable(true)]
        [JsonIgnore]
        public TipoDeMedición TipoDeMedición
        {
            // Returns the stored type directly; other getters such as Notas and Multiplicador
            // branch on it.
            get => tipoDeMedición;
            set
            {
                // A change is silently ignored when the parent concept is locked, and no memento
                // or event is produced.
                if (tipoDeMedición != value && DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    // The previous type is captured before the field is overwritten.
                    TipoDeMedición valorAnterior = tipoDeMedición;
                    // The memento message shows the old type and the new type as an integer cast.
                    // For a chapter child the memento is registered as IgnorarLaEjecución rather
                    // than Normal.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this,
                        () => TipoDeMedición, string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_TipoDeMediciónCambiada,
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            tipoDeMedición, (int)value),
                        DescomposiciónAsociada.ConceptoHijo.EsCapítulo ?
                            TipoDeEjecuciónDeDeshacerRehacer.IgnorarLaEjecución :
                            TipoDeEjecuciónDeDeshacerRehacer.Normal);
                    // Assigned after the memento, in the same order as the other setters.
                    tipoDeMedición = value;
                    // Flags the document as having unsaved changes.
                    this.Documento.SeHaModificado = true;
                    // Lets bound views redraw the type.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.TipoDeMedición));
                    // Listeners receive typeof(TipoDeMedición) together with the old and new
                    // values.
                    this.EventoDePropiedadModificada?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.TipoDeMedición), typeof(TipoDeMedición), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Establece o devuelve las notas de las mediciones.
        /// </summary>
        [DisponibilidadEnExportación(
            TipoDeValorMamba.Texto)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_NotasTexto))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_NotasCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_NotasDescripción))]
        [Display(Order = 12)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        public string Notas
        {
            // Notes are exposed only for the LíneaNormal and Expresión types and read as null for
            // every other type, even though the stored text is kept.
            get =>
                this.TipoDeMedición == TipoDeMedición.LíneaNormal ||
                this.TipoDeMedición == TipoDeMedición.Expresión ?
                    this.notas :
                    null;
            // Compares against the raw field rather than the getter, so text hidden by the type
            // can still be replaced.
            set
            {
                // Ignored when nothing changes or when the parent concept is locked.
                if (notas != value &&
                    DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    // The old text is saved for the modification event.
                    string valorAnterior = notas;
                    // The memento message formats the partial measurement with the "N" format and
                    // the document's measurement decimals. For example, with 2 decimals a partial
                    // of 12.5 is shown with two decimals, and a null partial shows as zero through
                    // GetValueOrDefault.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this,
                        () => Notas, string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_NotasCambiado,
                            MediciónParcial.GetValueOrDefault().ToString(
                                "N" + this.Documento.DatosGenerales.DecimalesDeMediciones),
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                        DescomposiciónAsociada.ConceptoHijo.EsCapítulo ?
                            TipoDeEjecuciónDeDeshacerRehacer.IgnorarLaEjecución :
                            TipoDeEjecuciónDeDeshacerRehacer.Normal);
                    // Written after the memento, before the notifications.
                    notas = value;
                    // Sets the document's unsaved-changes flag.
                    this.Documento.SeHaModificado = true;
                    // Notifies views under the name Notas.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Notas));
                    // The event passes typeof(string) and the old and new notes.
                    this.EventoDePropiedadModificada?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.Notas), typeof(string), valorAnterior, value));
                }
            }
        }
        #endregion

        #region "Expresión"

        /// <summary>
        /// Establece o devuelve la expresión de la medición combinada en formato XYZ.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_ExpresiónTexto))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_ExpresiónCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_ExpresiónDescripción))]
        [Display(Order = 13)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(
            TipoDeValorMamba.Texto)]
        [Browsable(true)]
        [JsonIgnore]
        public string Expresión
        {
            // When no explicit expression is stored, the getter builds a default expression from
            // the magnitudes that are present.
            get
            {
                // A LíneaNormal measurement has no expression and reads as null.
                if (this.TipoDeMedición == TipoDeMedición.LíneaNormal ||
                    this.TipoDeMedición == TipoDeMedición.LíneaNormal)
                {
                    return null;
                }

                // An empty or null stored expression triggers the default expression built below.
                if (string.IsNullOrEmpty(expresión))
                {
                    // Starts from an empty string that the following steps extend.
                    string expresionAMostrar = string.Empty;
                    // The leading "0+" keeps the result a valid sum even when no magnitude is
                    // present.
                    expresionAMostrar += "0+";
                    // X is added only when there is at least one magnitude slot and Longitud has a
                    // value.
                    if (this.Magnitudes.Count >= 1)
                    {
                        if (this.Longitud != null)
                        {
                            expresionAMostrar += "X+";
                        }
                    }

                    // Y needs at least two slots and a non-null Latitud.
                    if (this.Magnitudes.Count >= 2)
                    {
                        if (this.Latitud != null)
                        {
                            expresionAMostrar += "Y+";
                        }
                    }

                    // Z needs at least three slots and a non-null Altura.
                    if (this.Magnitudes.Count >= 3)
                    {
                        if (this.Altura != null)
                        {
                            expresionAMostrar += "Z+";
                        }
                    }

                    // The string always starts with "0+", so this branch is always taken and drops
                    // the trailing plus sign.
                    if (expresionAMostrar.Length > 0)
                    {
                        // Example: with three slots where Longitud and Latitud are set and Altura
                        // is null, "0+X+Y+" becomes "0+X+Y". With no magnitudes it becomes "0".
                        return expresionAMostrar.Substring(0, expresionAMostrar.Length - 1);
                    }

                    return expresionAMostrar;
                }

                // An expression that has been set is returned exactly as stored.
                return expresión;
            }
            set
            {
                // Normalises the input before comparing: null becomes empty, letters become lower
                // case and spaces are removed. For example, "2 * X + Y" is stored as "2*x+y".
                string valor = value?.ToLower().Replace(" ", string.Empty) ?? string.Empty;
                // Requires both the measurement and its parent concept to be unlocked, and skips
                // values that equal the stored expression after normalisation.
                if (this.Desbloqueado &&
                    expresión != valor &&
                    DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    // The raw stored value is saved, which may be null, not the displayed default.
                    string valorAnterior = expresión;
                    // The memento message shows the raw old and new expressions. For a chapter
                    // child the memento is set to IgnorarLaEjecución.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this,
                        () => Expresión, string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_ExpresiónCambiada,
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            expresión, valor),
                        DescomposiciónAsociada.ConceptoHijo.EsCapítulo ?
                            TipoDeEjecuciónDeDeshacerRehacer.IgnorarLaEjecución :
                            TipoDeEjecuciónDeDeshacerRehacer.Normal);
                    // The field must be assigned before ActualizarMediciónParcial runs, so that
                    // the recalculation uses the new expression.
                    expresión = valor;
                    // Recomputes the partial measurement from the new expression before views are
                    // told about the change.
                    ActualizarMediciónParcial();
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Expresión));
                    // Asks the document's refresh controller to redraw the visual controls,
                    // because the derived values may have changed.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                    // Reports the normalised value, not the text that was passed in.
                    this.EventoDePropiedadModificada?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(this.Expresión),
                        typeof(string), valorAnterior, valor));
                }
            }
        }

        /// <summary>
        /// Establece o devuelve el multiplicador de la medición.
        /// </summary>
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_MultiplicadorCategoría))]
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_MultiplicadorTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Medición_MultiplicadorDescripción))]
        [Display(Order = 14)]
        [DisponibilidadEnExportación(
            TipoDeValorMamba.Magnitudes)]
        [JsonIgnore]
        [RefreshProperties(RefreshProperties.Repaint)]
        public decimal Multiplicador
        {
            // The multiplier applies only to the LíneaNormal and Expresión types; every other type
            // reads a fixed 1, so it leaves products unchanged.
            get =>
                this.TipoDeMedición == TipoDeMedición.LíneaNormal ||
                this.TipoDeMedición == TipoDeMedición.Expresión ?
                    this.multiplicador :
                    1;
            // Like Notas, compares against the stored field rather than the value the getter
            // shows.
            set
            {
                // Skipped when the value is unchanged or the parent concept is locked.
                if (multiplicador != value &&
                    DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    // The old multiplier is kept for the event arguments.
                    decimal valorAnterior = multiplicador;
                    // The memento message shows the old and new multipliers. For a chapter child
                    // the memento is registered as IgnorarLaEjecución.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this,
                        () => Multiplicador, string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_MultiplicadorCambiado,
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            multiplicador, value),
                        DescomposiciónAsociada.ConceptoHijo.EsCapítulo ?
                            TipoDeEjecuciónDeDeshacerRehacer.IgnorarLaEjecución :
                            TipoDeEjecuciónDeDeshacerRehacer.Normal);
                    // Assigned before recalculation so that ActualizarMediciónParcial reads the
                    // new factor.
                    multiplicador = value;
                    // Updates the partial measurement to reflect the new multiplier.
                    ActualizarMediciónParcial();
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Multiplicador));
                    // Redraws the visual controls after the partial measurement has been updated.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                    // The event carries typeof(decimal) and the old and new multipliers.
                    this.EventoDePropiedadModificada?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.Multiplicador), typeof(decimal), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Las magnitudes de la medición.
        /// </summary>
        [Browsable(false)]
        [JsonProperty(nameof(Magnitudes))]
        public ColecciónObservableConcurrente<decimal?> Magnitudes
        {
            // Returns the collection itself, so callers can change its items without going through
            // an undo memento. The Expresión getter reads its Count to decide how many of X, Y and
            // Z to include.
            get => magnitudes;
            // Replacing the whole collection is only possible from inside the class, for example
            // during JSON loading under the name Magnitudes.
            private set => magnitudes = value;
        }
        #endregion
        #endregion
    }
}
