/*
 * Holds one linked concept's measurement: three magnitude texts, an expression that combines them
 * and a multiplier, and turns them into numbers for a BIM element. The magnitude, expression,
 * multiplier and line-removal setters each open an undo batch on the rule's ancestor document when
 * one exists and record the change before assigning it. They then outdate the BIM filter result
 * unless it was never measured, flag the document as modified and notify views. Magnitude setters
 * may also rebuild the expression inside the same batch. ObtenerMagnitudes reads each magnitude as
 * a plain number or, through _ProcesarExpresión, as a formula over the element's numeric
 * parameters.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Parser.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using NLog;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// The JSON serializer writes the private fields marked JsonProperty and ignores the public
    /// properties, so loading a measurement never runs the setters' undo, outdating or notification
    /// logic.
    /// </summary>
    public class MediciónDeConceptoVinculado : NotificaciónAVistas
    {
        #region Propiedades

        /// <summary>
        /// Owner of this measurement. Every setter and every evaluation step dereferences it,
        /// through its document, its measurement rule and its BIM filter, so it must be set before
        /// any public property is assigned.
        /// </summary>
        [JsonProperty("ConceptoVinculado")]
        public ConceptoVinculado ConceptoVinculado { get; internal set; }

        /// <summary>
        /// Starts as true in every constructor. While it is false the Expresión setter drops new
        /// values, including the ones the magnitude setters try to rebuild.
        /// </summary>
        [JsonProperty("desbloqueado")]
        private bool _desbloqueado;
        [JsonIgnore]
        public bool Desbloqueado
        {
            get
            {
                return _desbloqueado;
            }
            set
            {
                // Assigning the current value does nothing, so it produces no undo entry and no
                // view notification.
                if (value != _desbloqueado)
                {
                    // Recorded without a batch. The message wording is chosen from the old flag,
                    // so going from true to false picks the "Bloqueada" text, which names the
                    // state being entered.
                    this.ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Desbloqueado,
                        string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_DesbloqueadoCambiado, _desbloqueado ? Utilities.Recursos.Resources.MAMBAlibrary_General_Medición_Bloqueada : Utilities.Recursos.Resources.MAMBAlibrary_General_Medición_Desbloqueada, this.ConceptoVinculado.Código));
                    _desbloqueado = value;
                    // Without an ancestor on the rule the change is kept, but no document is
                    // flagged as modified.
                    if (this.ConceptoVinculado.ReglaDeMedición.Ancestro != null)
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Desbloqueado));
                }
            }
        }

        /// <summary>
        /// Free text for the first magnitude: either a plain number or a formula over element
        /// parameter names, which ObtenerMagnitudes reads.
        /// </summary>
        [JsonProperty("longitud")]
        private string _longitud;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Longitud
        {
            get
            {
                return _longitud;
            }
            set
            {
                if (_longitud != value)
                {
                    // The batch counts only when the rule has an ancestor document and
                    // ComenzarLote returns true. The same flag decides whether FinalizarLote runs
                    // at the end, so this magnitude's undo entry and any expression rebuilt below
                    // are undone together.
                    bool lote = this.ConceptoVinculado.ReglaDeMedición.Ancestro != null &&
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LongitudCambiada, Enums.OrigenDeModificación.MamBIM);

                    // Kept so that the rebuild test below can tell whether this magnitude was
                    // empty before the change.
                    var previousValue = _longitud;
                    // Called before the field is assigned, so the recorded entry still reads the
                    // old value through the property.
                    this.ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Longitud,
                        Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LongitudCambiada,
                        Enums.OrigenDeModificación.MamBIM);
                    _longitud = value;
                    // Because && binds tighter than ||, the expression is rebuilt when it is
                    // empty, when the measurement is unlocked and this magnitude was empty before,
                    // or when the new value is empty. Example: unlocked, expression "(latitud)",
                    // and Longitud goes from null to "2", so the expression becomes
                    // "(longitud+latitud)". Clearing Latitud afterwards rebuilds it as
                    // "(longitud)". The assignment goes through the Expresión setter, so it takes
                    // effect only while Desbloqueado is true.
                    if (string.IsNullOrEmpty(_expresión) || (this.Desbloqueado && string.IsNullOrEmpty(previousValue) || string.IsNullOrEmpty(_longitud)))
                        this.Expresión = this.ObtenerExpresiónAPartirDeParámetrosAsignados();
                    // A result already computed for the BIM filter becomes stale once an input
                    // changes; a filter that was never measured keeps its state.
                    if (this.ConceptoVinculado.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        this.ConceptoVinculado.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    if (this.ConceptoVinculado.ReglaDeMedición.Ancestro != null)
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Longitud));
                    // Closes only the batch that this setter opened itself.
                    if (lote) this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        [JsonProperty("latitud")]
        private string _latitud;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Latitud
        {
            get
            {
                return _latitud;
            }
            set
            {
                // Follows the same steps as Longitud: batch, undo record, assignment, possible
                // expression rebuild, outdating, modified flag, notification.
                if (_latitud != value)
                {
                    bool lote = this.ConceptoVinculado.ReglaDeMedición.Ancestro != null &&
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LatitudCambiada, Enums.OrigenDeModificación.MamBIM);

                    var previousValue = _latitud;
                    this.ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Latitud,
                        Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_LatitudCambiada,
                        Enums.OrigenDeModificación.MamBIM);
                    _latitud = value;
                    // Same rebuild rule as Longitud, tested against the latitude values.
                    if (string.IsNullOrEmpty(_expresión) || (this.Desbloqueado && string.IsNullOrEmpty(previousValue) || string.IsNullOrEmpty(_latitud)))
                        this.Expresión = this.ObtenerExpresiónAPartirDeParámetrosAsignados();
                    if (this.ConceptoVinculado.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        this.ConceptoVinculado.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    if (this.ConceptoVinculado.ReglaDeMedición.Ancestro != null)
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Latitud));
                    if (lote) this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        [JsonProperty("altura")]
        private string _altura;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Altura
        {
            get
            {
                return _altura;
            }
            set
            {
                // Same steps as Longitud and Latitud, applied to the third magnitude.
                if (_altura != value)
                {
                    bool lote = this.ConceptoVinculado.ReglaDeMedición.Ancestro != null &&
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.ComenzarLote(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_AlturaCambiada, Enums.OrigenDeModificación.MamBIM);

                    var previousValue = _altura;
                    this.ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Altura,
                        Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_AlturaCambiada,
                        Enums.OrigenDeModificación.MamBIM);
                    _altura = value;
                    if (string.IsNullOrEmpty(_expresión) || (this.Desbloqueado && string.IsNullOrEmpty(previousValue) || string.IsNullOrEmpty(_altura)))
                        this.Expresión = ObtenerExpresiónAPartirDeParámetrosAsignados();
                    if (this.ConceptoVinculado.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        this.ConceptoVinculado.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    if (this.ConceptoVinculado.ReglaDeMedición.Ancestro != null)
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Altura));
                    if (lote) this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// Stored lowercase. The identifiers longitud, latitud and altura inside it decide which
        /// magnitudes ObtenerMagnitudes requires and which ones _ProcesarExpresión evaluates.
        /// </summary>
        [JsonProperty("expresión")]
        private string _expresión;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public string Expresión
        {
            get
            {
                // Filled lazily from the magnitudes that are set, so a read never returns an empty
                // string; with no magnitudes set it returns "0". This write bypasses the setter,
                // so it records no undo and ignores Desbloqueado.
                if (string.IsNullOrEmpty(_expresión))
                    _expresión = this.ObtenerExpresiónAPartirDeParámetrosAsignados();
                return _expresión;
            }
            set
            {
                // Strips the "[NUÉVO] " marker, lowercases the text and turns null into an empty
                // string. For example, "[NUÉVO] (Longitud+Altura)" becomes "(longitud+altura)",
                // which matches the lowercase identifiers searched for elsewhere in this class.
                var nuevaExpresión = value?.Replace("[NUÉVO] ", "").ToLower() ?? string.Empty;
                // Compares against the field rather than the getter, so the check itself triggers
                // no lazy build. While the measurement is locked every assignment is dropped.
                if (this.Desbloqueado && this._expresión != nuevaExpresión)
                {
                    // Unlike the magnitude setters, this batch and undo entry are tagged as a user
                    // change, and their message carries the concept code and the new expression.
                    bool lote = this.ConceptoVinculado.ReglaDeMedición.Ancestro != null &&
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_ExpresiónCambiada, this.ConceptoVinculado.Código, nuevaExpresión), Enums.OrigenDeModificación.Usuario);
                    
                    this.ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Expresión,
                        string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_ExpresiónCambiada, this.ConceptoVinculado.Código, nuevaExpresión),
                        Enums.OrigenDeModificación.Usuario);
                    this._expresión = nuevaExpresión;
                    if (this.ConceptoVinculado.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        this.ConceptoVinculado.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    if (this.ConceptoVinculado.ReglaDeMedición.Ancestro != null)
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Expresión));
                    if (lote) this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// Set to 1 by the two non-copy constructors and carried over by the copy constructor.
        /// Nothing in this class uses it when computing magnitudes, so a change only outdates the
        /// filter result.
        /// </summary>
        [JsonProperty("multiplicador")]
        private decimal _multiplicador;
        [DisponibilidadEnExportación(TipoDeValorMamba.Rendimiento, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public decimal Multiplicador
        {
            get { return _multiplicador; }
            set
            {
                if (value != _multiplicador)
                {
                    // Same batch, record and assign sequence as the magnitudes, but with no
                    // expression rebuild.
                    bool lote = this.ConceptoVinculado.ReglaDeMedición.Ancestro != null && 
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_MultiplicadorCambiado, this.ConceptoVinculado.Código), Enums.OrigenDeModificación.MamBIM);
                    this.ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Multiplicador,
                        string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_MultiplicadorCambiado, this.ConceptoVinculado.Código),
                        Enums.OrigenDeModificación.MamBIM);
                    this._multiplicador = value;
                    if (this.ConceptoVinculado.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        this.ConceptoVinculado.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    if (this.ConceptoVinculado.ReglaDeMedición.Ancestro != null)
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Multiplicador));
                    if (lote) this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }

        /// <summary>
        /// The parameter constructor never sets it, so there it starts false; the copy constructor
        /// carries it over.
        /// </summary>
        [JsonProperty("eliminarLíneasDeMediciónSinValor")]
        private bool _eliminarLíneasDeMediciónSinValor;
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public bool EliminarLíneasDeMediciónSinValor
        {
            get
            {
                return _eliminarLíneasDeMediciónSinValor;
            }
            set
            {
                if (value != _eliminarLíneasDeMediciónSinValor)
                {
                    // The new value is formatted into both messages. The undo entry is recorded
                    // without an origin argument, whereas the batch is tagged as a user change.
                    bool lote = this.ConceptoVinculado.ReglaDeMedición.Ancestro != null &&
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_EliminarLínrasDeMediciónSinValorCambiada, this.ConceptoVinculado.Código, value), Enums.OrigenDeModificación.Usuario);
                    this.ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.EliminarLíneasDeMediciónSinValor,
                        string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_MediciónDeConceptoVinculado_EliminarLínrasDeMediciónSinValorCambiada, this.ConceptoVinculado.Código, value));
                    this._eliminarLíneasDeMediciónSinValor = value;
                    if (this.ConceptoVinculado.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
                        this.ConceptoVinculado.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    if (this.ConceptoVinculado.ReglaDeMedición.Ancestro != null)
                        this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.EliminarLíneasDeMediciónSinValor));
                    if (lote) this.ConceptoVinculado.ReglaDeMedición.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                }
            }
        }     
        
        /// <summary>
        /// Created on first read with this measurement as its owner, so the getter never returns
        /// null. The internal setter replaces it without undo tracking.
        /// </summary>
        [JsonProperty("deducciónDeHuecos")]
        private DeducciónDeHuecos _deducciónDeHuecos;
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public DeducciónDeHuecos DeducciónDeHuecos
        {
            get
            {
                if (this._deducciónDeHuecos == null)
                    this._deducciónDeHuecos = new DeducciónDeHuecos(this);
                return this._deducciónDeHuecos;
            }
            internal set
            {
                this._deducciónDeHuecos = value;
            }
        }

        #endregion

        #region Variables estáticas

        /// <summary>
        /// Shared logger. Each warning in this class attaches the BIM element through
        /// SetElementoBim.
        /// </summary>
        private static readonly Logger _Logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region Métodos

        /// <summary>
        /// Evaluates one magnitude formula for an element. It returns true with a null value when
        /// the expression does not use this magnitude. It returns false for an empty formula, a
        /// non-numeric parameter or an evaluation error, and true with the value otherwise.
        /// Parameter references become the letters a, b, c… across three passes, and each value is
        /// rounded before it enters the evaluator's dictionary. Example: "espesor * 2", with a
        /// numeric espesor of 0.25 and no parameter named 2, becomes "a* 2" with a = 0.25 and
        /// evaluates to 0.5.
        /// </summary>
        private bool _ProcesarExpresión(string expresión, string patronIdentificación, ElementoBim elementoBim, out decimal? valor)
        {
            EvaluadorDeExpresiones evaluadorDeExpresiones = new EvaluadorDeExpresiones { MultiplicaciónImplícita = false };
            valor = null;
            // Tests the whole expression, not the formula. A magnitude that the expression does
            // not mention yields null without being parsed, and ObtenerMagnitudes then skips its
            // rounding.
            if (!this.Expresión.Contains(patronIdentificación))
                return true;

            // Reached only when the expression uses this magnitude, so an empty formula is logged
            // and reported as a failure.
            if (string.IsNullOrEmpty(expresión))
            {
                _Logger.Warn(new LogEventInfo { Message = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorFaltaParámetro1, this.ConceptoVinculado.Código, this.ConceptoVinculado.ReglaDeMedición.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador, patronIdentificación, this.Expresión) }.SetElementoBim(elementoBim));
                return false;
            }

            // Working copy of the formula; each recognised parameter reference in it is replaced
            // by a letter.
            string magnitudEvaluable = expresión;
            // Each substitution takes the current letter and then advances it, so across all three
            // passes the first value is a, the second is b, and so on.
            char nombreVariableEvaluación = 'a';

            // First pass: "group [parameter]" references, meaning a run of word characters, dots,
            // spaces or parentheses followed by a bracketed name.
            foreach (Match match in Regex.Matches(magnitudEvaluable, @"[(\w. )]+\[(\w. )+\]"))
            {
                #region Búsqueda parámetros aislados (ej. '(Grupo de parámetros).(Parámetro))

                // The group name is the run of lowercase ASCII letters and spaces just before '[',
                // and the parameter name is the text after '['. Both must be non-empty. A pair
                // that is not found on the element stays in the text for the later passes.
                string nombreGrupoDeParámetros = Regex.Match(match.Value, @"([a-z]|\s*)+(?=(\s*)\[)")?.Value.Trim();
                string nombreDefinicionDeParámetro = Regex.Match(match.Value, @"(?<=(\w*)\[)[(\w. )]+")?.Value.Trim();
                if (!string.IsNullOrEmpty(nombreGrupoDeParámetros) && !string.IsNullOrEmpty(nombreDefinicionDeParámetro))
                {
                    // Both the definition name and the group name must match exactly; the first
                    // such parameter is used.
                    var parámetroBim = elementoBim.ParámetrosBim.FirstOrDefault(p => p.Definición.Nombre == nombreDefinicionDeParámetro && p.GrupoDeParámetrosBim.Nombre == nombreGrupoDeParámetros);
                    if (parámetroBim != null)
                    {
                        if (parámetroBim.EsNúmero)
                        {
                            // Rounded to DecimalesDeMagnitudes places, or 9 when that setting is
                            // negative. Ties break to even or away from zero according to the
                            // model configuration: 2.345 at 2 places gives 2.34 with ToEven and
                            // 2.35 with AwayFromZero.
                            evaluadorDeExpresiones.DiccionarioDeValores.Add(
                                nombreVariableEvaluación.ToString(),
                                Math.Round(
                                    parámetroBim.ValorComoNúmero.GetValueOrDefault(),
                                    this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                            // Replaces every occurrence of the matched text, so a repeated
                            // reference ends up as the same letter in the formula.
                            magnitudEvaluable = magnitudEvaluable.Replace(match.Value, (nombreVariableEvaluación++).ToString());
                        }
                        else
                        {
                            // A bracketed reference to a non-numeric parameter stops the whole
                            // evaluation with a warning.
                            _Logger.Warn(new LogEventInfo { Message = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorConversiónDeParámetro, this.ConceptoVinculado.Código, this.ConceptoVinculado.ReglaDeMedición.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador, parámetroBim.Definición.Nombre, this.Expresión, patronIdentificación) }.SetElementoBim(elementoBim));
                            return false;
                        }
                    }
                }
                #endregion
            }

            // Second pass: each run of word characters, dots and spaces, taken from the text as it
            // stood when the pass started, is trimmed and looked up as a parameter name across all
            // groups. Letters already substituted and plain numbers are looked up the same way.
            foreach (Match match in Regex.Matches(magnitudEvaluable, @"[\w. ]+"))
            {
                #region Búsqueda Parámetros en nivel global (ej. 'Parámetro)

                string nombreDefinicionDeParámetro = Regex.Match(match.Value, @"[\w. ]+")?.Value.Trim();
                if (!string.IsNullOrEmpty(nombreDefinicionDeParámetro))
                {
                    var parámetroBim = elementoBim.ParámetrosBim.FirstOrDefault(p => p.Definición.Nombre == nombreDefinicionDeParámetro);
                    if (parámetroBim != null)
                    {
                        if (parámetroBim.EsNúmero)
                        {
                            evaluadorDeExpresiones.DiccionarioDeValores.Add(
                                nombreVariableEvaluación.ToString(),
                                Math.Round(
                                    parámetroBim.ValorComoNúmero.GetValueOrDefault(),
                                    this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                            magnitudEvaluable = magnitudEvaluable.Replace(match.Value, (nombreVariableEvaluación++).ToString());
                        }
                        else
                        {
                            _Logger.Warn(new LogEventInfo { Message = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorConversiónDeParámetro, this.ConceptoVinculado.Código, this.ConceptoVinculado.ReglaDeMedición.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador, parámetroBim.Definición.Nombre, this.Expresión, patronIdentificación) }.SetElementoBim(elementoBim));
                            return false;
                        }
                    }
                }

                #endregion
            }
            // Third pass: every element parameter with a non-empty name, longest name first, is
            // replaced wherever its name still appears as a substring. Going longest first stops a
            // name that contains a shorter one from being broken up by the shorter one's
            // replacement.
            foreach (var parámetro in elementoBim.ParámetrosBim.OrderByDescending(p => p.Definición.Nombre.Length).Where(p => p.Definición.Nombre.Length > 0))
            {
                #region Búsqueda parámetros por nombre.

                // A one-letter name that equals a letter already assigned is skipped, so a
                // parameter named "a" does not replace the letter that stands for an earlier
                // substitution.
                if (magnitudEvaluable.Contains(parámetro.Definición.Nombre) && (parámetro.Definición.Nombre.Length > 1 || !evaluadorDeExpresiones.DiccionarioDeValores.Keys.Contains(parámetro.Definición.Nombre)))
                {
                    // A numeric parameter counts as a namesake when its GUID, its id or its name
                    // agrees.
                    var parámetrosNuméricosConEsteNombre = elementoBim.ParámetrosNuméricos.Where(pN => pN.Definición.Guid == parámetro.Definición.Guid || pN.Definición.Id == parámetro.Definición.Id || pN.Definición.Nombre == parámetro.Definición.Nombre);
                    // A parameter that is not itself numeric is still used when it has no numeric
                    // namesake or more than one; with exactly one it is skipped. A parameter that
                    // is used must have a numeric value, or the evaluation fails.
                    if (parámetro.EsNúmero || parámetrosNuméricosConEsteNombre.Count() != 1)
                    {
                        if (parámetro.ValorComoNúmero.HasValue)
                        {
                            evaluadorDeExpresiones.DiccionarioDeValores.Add(
                                nombreVariableEvaluación.ToString(),
                                Math.Round(
                                    parámetro.ValorComoNúmero.GetValueOrDefault(),
                                    this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                            // Unlike the first two passes, this replaces the bare name rather than
                            // a regex match.
                            magnitudEvaluable = magnitudEvaluable.Replace(parámetro.Definición.Nombre, (nombreVariableEvaluación++).ToString());
                        }
                        else
                        {
                            _Logger.Warn(new LogEventInfo { Message = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorConversiónDeParámetro, this.ConceptoVinculado.Código, this.ConceptoVinculado.ReglaDeMedición.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador, parámetro.Definición.Nombre, this.Expresión, patronIdentificación) }.SetElementoBim(elementoBim));
                            return false;
                        }
                    }
                }

                #endregion
            }
            try
            {
                // Before evaluating, strips any lowercase group prefix still standing in front of
                // '['. An exception from the evaluator is logged and leaves valor null.
                valor = evaluadorDeExpresiones.Evaluar(Regex.Replace(magnitudEvaluable, @"([a-z]|\s*)+(?=(\s*)\[)", "")); 
            }
            catch
            {
                _Logger.Warn(new LogEventInfo { Message = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorEvaluandoExpresión, this.ConceptoVinculado.Código, this.ConceptoVinculado.ReglaDeMedición.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador, expresión, patronIdentificación) }.SetElementoBim(elementoBim));
            }
            // True only when the evaluator produced a value.
            return valor != null;
        }

        #region Métodos públicos

        /// <summary>
        /// Copies onto the given concept or, when none is passed, onto the current one, through the
        /// copy constructor.
        /// </summary>
        public MediciónDeConceptoVinculado Clonar(ConceptoVinculado conceptoVinculado = null)
            => new MediciónDeConceptoVinculado(conceptoVinculado ?? this.ConceptoVinculado, this);

        /// <summary>
        /// Computes the three magnitudes for an element. Each one is parsed directly by EsNúmero or
        /// evaluated by _ProcesarExpresión and then rounded. The first failing magnitude stops the
        /// rest and makes the method return false. Example: with expression "(longitud+altura)",
        /// Longitud "3.5" and Altura "alto * 2", and a numeric parameter alto of 1.2, the method
        /// yields longitud 3.5 and altura 2.4.
        /// </summary>
        public bool ObtenerMagnitudes(ElementoBim elementoBim, out decimal? longitud, out decimal? latitud, out decimal? altura)
        {
            // These zeros are what callers receive when the method returns early with true.
            longitud = 0;
            latitud = 0;
            altura = 0;

            if (string.IsNullOrEmpty(this.Expresión))
                return true;

            // Identifiers are searched for in the lowercase expression. If any of them names an
            // empty magnitude, the whole call fails with a warning before anything is evaluated.
            var identificadores = Regex.Matches(this.Expresión, @"(longitud|latitud|altura)").Cast<Match>().Select(m => m.Value);
            if (identificadores.Any(i =>
                (i.Equals("longitud") && string.IsNullOrEmpty(this.Longitud)) ||
                (i.Equals("latitud") && string.IsNullOrEmpty(this.Latitud)) ||
                (i.Equals("altura") && string.IsNullOrEmpty(this.Altura))))
            {
                _Logger.Warn(new LogEventInfo { Message = string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Logger_MediciónDeConceptoVinculado_ErrorFaltaParámetro2, this.ConceptoVinculado.Código, this.ConceptoVinculado.ReglaDeMedición.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador, this._expresión) }.SetElementoBim(elementoBim));
                return false;
            }

            // A plain number skips formula handling. Otherwise the value comes from
            // _ProcesarExpresión, which leaves it null when the expression does not use that
            // magnitude.
            if (!this.Longitud.EsNúmero(out longitud) && !_ProcesarExpresión(Longitud, "longitud", elementoBim, out longitud))
                return false;
            if (!this.Latitud.EsNúmero(out latitud) && !_ProcesarExpresión(Latitud, "latitud", elementoBim, out latitud))
                return false;
            if (!this.Altura.EsNúmero(out altura) && !_ProcesarExpresión(Altura, "altura", elementoBim, out altura))
                return false;

            // Only values that were actually produced are rounded, using the same decimals and
            // midpoint rule as parameter values.
            if (longitud.HasValue)
                longitud = Math.Round(longitud.Value, this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
            if (latitud.HasValue)
                latitud = Math.Round(latitud.Value, this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
            if (altura.HasValue)
                altura = Math.Round(altura.Value, this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.ConceptoVinculado.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

            return true;
        }

        /// <summary>
        /// Builds "(" followed by a "+"-joined list of the identifiers whose magnitudes are set, in
        /// the order longitud, latitud, altura. For example, Longitud and Altura set gives
        /// "(longitud+altura)".
        /// </summary>
        public string ObtenerExpresiónAPartirDeParámetrosAsignados()
        {
            var sbExpresión = new StringBuilder();

            sbExpresión.Append("(");

            if (!string.IsNullOrEmpty(this.Longitud))
                sbExpresión.Append("longitud+");
            if (!string.IsNullOrEmpty(this.Latitud))
                sbExpresión.Append("latitud+");
            if (!string.IsNullOrEmpty(this.Altura))
                sbExpresión.Append("altura+");

            // Cutting the last character removes the trailing "+". When nothing was appended it
            // removes the lone "(", which leaves an empty string, adds no ")" and falls through to
            // "0".
            string expresión = sbExpresión.ToString();
            if (expresión.Length > 0)
                expresión = expresión.Substring(0, expresión.Length - 1);
            if (expresión.Length > 0)
                expresión += ")";
            if (string.IsNullOrEmpty(expresión))
                expresión = "0";

            return expresión;
        }

        /// <summary>
        /// Looks in each magnitude for a number written just before a '*', or a sign right after
        /// ']' and before '*', and returns it as a common factor. A magnitude that contains '/'
        /// anywhere yields the reciprocal instead. Magnitudes with no such number are ignored.
        /// Examples: "2*largo" and "2*ancho" give 2; "4 * largo / alto" gives 0.25; "2*largo" with
        /// "3*ancho" gives null and false.
        /// </summary>
        public bool HayMultiplicadorEnMagnitudes(out decimal? multiplicador)
        {
            multiplicador = null;

            if (!string.IsNullOrEmpty(this.Longitud))
            {
                var longitudMatch = Regex.Match(this.Longitud, @"([+-]?([0-9]*[.])?[0-9]+\s*|(?<=\]\s*)([+-]\s*))(?=\s*\*\s*)");
                // "+" is removed before parsing with AllowDecimalPoint in the invariant culture,
                // so "+2" parses as 2 regardless of the user's locale.
                if (longitudMatch != null && decimal.TryParse(longitudMatch.Value.Trim().Replace("+", ""), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal multiplicadorLongitud))
                    multiplicador = Regex.IsMatch(this.Longitud, @"((?=\s*)(?=[/])(?=\s*))") ? decimal.One / multiplicadorLongitud : multiplicadorLongitud;
            }
            if (!string.IsNullOrEmpty(this.Latitud))
            {
                var latitudMatch = Regex.Match(this.Latitud, @"([+-]?([0-9]*[.])?[0-9]+\s*|(?<=\]\s*)([+-]\s*))(?=\s*\*\s*)");
                if (latitudMatch != null && decimal.TryParse(latitudMatch.Value.Trim().Replace("+", ""), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal multiplicadorLatitud))
                {
                    // Latitud supplies the factor when Longitud gave none. A factor that differs
                    // from Longitud's clears the result and returns false at once.
                    if (!multiplicador.HasValue)
                        multiplicador = Regex.IsMatch(this.Latitud, @"((?=\s*)(?=[/])(?=\s*))") ? decimal.One / multiplicadorLatitud : multiplicadorLatitud;
                    else if (multiplicador.Value != (Regex.IsMatch(this.Latitud, @"((?=\s*)(?=[/])(?=\s*))") ? decimal.One / multiplicadorLatitud : multiplicadorLatitud))
                    {
                        multiplicador = null;
                        return false;
                    }
                }
            }
            if (!string.IsNullOrEmpty(this.Altura))
            {
                var alturaMatch = Regex.Match(this.Altura, @"([+-]?([0-9]*[.])?[0-9]+\s*|(?<=\]\s*)([+-]\s*))(?=\s*\*\s*)");
                if (alturaMatch != null && decimal.TryParse(alturaMatch.Value.Trim().Replace("+", ""), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal multiplicadorAltura))
                {
                    // For Altura a disagreement also clears the factor, which makes the final
                    // check return false.
                    if (!multiplicador.HasValue)
                        multiplicador = Regex.IsMatch(this.Altura, @"((?=\s*)(?=[/])(?=\s*))") ? decimal.One / multiplicadorAltura : multiplicadorAltura;
                    else if (multiplicador.Value != (Regex.IsMatch(this.Altura, @"((?=\s*)(?=[/])(?=\s*))") ? decimal.One / multiplicadorAltura : multiplicadorAltura))
                        multiplicador = null;
                }
            }

            return multiplicador != null;
        }

        #endregion

        #endregion

        #region Constructores

        /// <summary>
        /// Used by the JSON serializer. ConceptoVinculado is left unset here, and the fields are
        /// assigned directly because the setters dereference it.
        /// </summary>
        [JsonConstructor]
        public MediciónDeConceptoVinculado()
        {
            // Default state: unlocked, multiplier 1, no magnitudes, an expression built on first
            // read and a hole deduction created on first read.
            _desbloqueado = true;
            _longitud = null;
            _latitud = null;
            _altura = null;
            _expresión = null;
            _multiplicador = 1;
            this._deducciónDeHuecos = null;
        }

        /// <summary>
        /// Fields are set directly, so no undo entry or modified flag is produced. A null
        /// expression is filled from the given magnitudes on first read, and the hole deduction
        /// receives cuantíaMínimaDeducción.
        /// </summary>
        public MediciónDeConceptoVinculado(ConceptoVinculado conceptoVinculado, string longitud, string latitud, string altura, decimal? cuantíaMínimaDeducción = null, string expresión = null)
        {
            this.ConceptoVinculado = conceptoVinculado;
            _desbloqueado = true;
            _multiplicador = decimal.One;
            _longitud = longitud;
            _latitud = latitud;
            _altura = altura;
            _expresión = expresión;
            this._deducciónDeHuecos = new DeducciónDeHuecos(this, cuantíaMínimaDeducción);
        }

        /// <summary>
        /// Copies another measurement under a new owner, again without undo tracking.
        /// </summary>
        public MediciónDeConceptoVinculado(ConceptoVinculado conceptoVinculado, MediciónDeConceptoVinculado otraMediciónDeConceptoVinculado)
        {
            this.ConceptoVinculado = conceptoVinculado;
            // Reset to true rather than copied from the source.
            _desbloqueado = true;
            _multiplicador = otraMediciónDeConceptoVinculado.Multiplicador;
            _longitud = otraMediciónDeConceptoVinculado.Longitud;
            _latitud = otraMediciónDeConceptoVinculado.Latitud;
            _altura = otraMediciónDeConceptoVinculado.Altura;
            // Read through the getter, so an empty source expression arrives here already built
            // from the source's magnitudes.
            _expresión = otraMediciónDeConceptoVinculado.Expresión;
            // Cloned with this instance as its owner. Reading the property first creates the
            // source's deduction if it had none.
            this._deducciónDeHuecos = otraMediciónDeConceptoVinculado.DeducciónDeHuecos.Clonar(this);
            _eliminarLíneasDeMediciónSinValor = otraMediciónDeConceptoVinculado.EliminarLíneasDeMediciónSinValor;
        }

        #endregion
    }
}
