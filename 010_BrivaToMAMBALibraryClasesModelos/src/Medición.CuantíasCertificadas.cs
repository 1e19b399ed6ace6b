/*
 * Holds the certification amounts, the certified values collection and the free-text annotations
 * of a measurement line, plus its deserialization hook and its partial-measurement refresh. Each
 * of the three certification setters does nothing unless there is an active certification that is
 * not closed. When one exists, it rounds the input with the document's decimals and the configured
 * midpoint mode, writes it through a Certificar method, re-reads the cached field through the
 * matching Obtener method, then notifies the view and raises EventoDePropiedadModificada. The text
 * setters need the parent concept unlocked, record an undo entry before changing the field, and
 * mark the document as modified.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using ClosedXML.Excel;
using Newtonsoft.Json;
using NLog;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using ColecciónConcurrente = BrivaTo.MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<BrivaTo.MAMBA.Library.Clases.Modelos.ValorCertificado>;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Medición : NotificaciónAVistas, ICertificable
    {
        #region Propiedades

        /// <summary>
        /// Not serialized (JsonIgnore). The setter writes the value into the active certification,
        /// and the getter only returns the field cached by the last accepted assignment.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Rendimiento)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialDescripción")]
        [Display(Order = 42)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoParcialTexto")]
        public decimal CuantíaCertificadaParcial
        {
            get
            {
                return this.cuantíaCertificadaParcial;
            }
            set
            {
                // With no active certification, or one that is closed, the assignment is dropped
                // silently: the field does not change and no notification or event is raised.
                Certificación certificaciónActiva = this.Documento.Certificaciones.CertificaciónActiva;
                if (certificaciónActiva != null && certificaciónActiva.NoCerrada)
                {
                    // The input is rounded before comparing, so a value that rounds to the current
                    // one is a no-op. A negative DecimalesDeMediciones means 9 digits. For
                    // example, with 2 decimals, 1.005 becomes 1.00 under ToEven and 1.01 under
                    // AwayFromZero.
                    if (this.cuantíaCertificadaParcial != Math.Round(value, this.Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMediciones, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))
                    {
                        // The old value is captured before certifying so that the event can report
                        // the value as it was before this call.
                        decimal vieja = this.cuantíaCertificadaParcial;
                        this.CertificarCuantíaParcial(certificaciónActiva, Math.Round(value, this.Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMediciones, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                        // The field takes what ObtenerCuantíaCertificadaParcial reports for the
                        // active certification, not the rounded input itself, so the cache
                        // reflects the certification's stored state.
                        this.cuantíaCertificadaParcial = this.ObtenerCuantíaCertificadaParcial(certificaciónActiva);
                        this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CuantíaCertificadaParcial));
                        // The view is notified first, then subscribers receive the property name,
                        // the type, the old cached value and the new cached value.
                        this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.CuantíaCertificadaParcial), typeof(decimal), vieja, this.cuantíaCertificadaParcial));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as CuantíaCertificadaParcial, but the rounding uses DecimalesDeRendimiento
        /// instead of DecimalesDeMediciones.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenDescripción")]
        [Display(Order = 43)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoAOrigenTexto")]
        public decimal PorcentajeCertificadoAOrigen
        {
            get
            {
                return this.porcentajeCertificadoAOrigen;
            }
            set
            {
                Certificación certificaciónActiva = Documento.Certificaciones.CertificaciónActiva;

                if (certificaciónActiva != null && certificaciónActiva.NoCerrada)
                {
                    // For example, with DecimalesDeRendimiento at 1, an input of 12.25 rounds to
                    // 12.2 under ToEven and to 12.3 under AwayFromZero. A negative setting again
                    // means 9 digits.
                    if (this.porcentajeCertificadoAOrigen != Math.Round(value, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))
                    {
                        decimal vieja = this.porcentajeCertificadoAOrigen;
                        this.CertificarPorcentajeAOrigen(certificaciónActiva, Math.Round(value, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                        // The cached percentage is re-read from the active certification after
                        // CertificarPorcentajeAOrigen has run, which keeps the getter aligned with
                        // the certification data.
                        this.porcentajeCertificadoAOrigen = ObtenerPorcentajeCertificadoAOrigen(certificaciónActiva);
                        this.NotificarAVistaCambioEnLaPropiedad(nameof(this.PorcentajeCertificadoAOrigen));
                        this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.PorcentajeCertificadoAOrigen), typeof(decimal), vieja, this.porcentajeCertificadoAOrigen));
                    }
                }
            }
        }

        /// <summary>
        /// Cumulative certified amount. It is rounded with DecimalesDeMediciones, like the partial
        /// amount, and is guarded by the same open-certification check.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Rendimiento)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenDescripción")]
        [Display(Order = 44)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_CuantíaCertificadoAOrigenTexto")]
        public decimal CuantíaCertificadaAOrigen
        {
            get
            {
                return this.cuantíaCertificadaAOrigen;
            }
            set
            {
                Certificación certificaciónActiva = Documento.Certificaciones.CertificaciónActiva;

                if (certificaciónActiva != null && certificaciónActiva.NoCerrada)
                {
                    if (this.cuantíaCertificadaAOrigen != Math.Round(value, Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMediciones, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))
                    {
                        decimal vieja = this.cuantíaCertificadaAOrigen;
                        // The rounded value is passed on here; the rounding expression is repeated
                        // from the comparison above, so both must be changed together.
                        this.CertificarCuantíaAOrigen(certificaciónActiva, Math.Round(value, Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMediciones, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                        this.cuantíaCertificadaAOrigen = this.ObtenerCuantíaCertificadaAOrigen(certificaciónActiva);
                        this.NotificarAVistaCambioEnLaPropiedad(nameof(this.CuantíaCertificadaAOrigen));
                        this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.CuantíaCertificadaAOrigen), typeof(decimal), vieja, this.cuantíaCertificadaAOrigen));
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other certification values, this setter has no certification check, no
        /// rounding, no undo entry and no modification event. It only stores the value and notifies
        /// the view when the value differs.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje)]
        [Browsable(false)]
        [JsonIgnore]
        public decimal PorcentajeCertificadoAOrigenAnterior
        {
            get
            {
                return this.porcentajeCertificadoAOrigenAnterior;
            }
            set
            {
                if (this.porcentajeCertificadoAOrigenAnterior != value)
                {
                    this.porcentajeCertificadoAOrigenAnterior = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.PorcentajeCertificadoAOrigenAnterior));
                }
            }
        }

        /// <summary>
        /// The only property here that is serialized to JSON. Its private setter can still be used
        /// by Newtonsoft.Json because of JsonProperty. AlDeserializar subscribes to its
        /// CollectionChanged, so it must not be null after deserialization.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_ValoresCertificadosCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_ValoresCertificadosDescripción")]
        [Display(Order = 45)]
        [JsonProperty(nameof(ValoresCertificados))]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_ValoresCertificadosTexto")]
        public ColecciónConcurrente ValoresCertificados
        {
            get
            {
                return this.listaDeValoresCertificados;
            }
            private set
            {
                this.listaDeValoresCertificados = value;
            }
        }

        /// <summary>
        /// Free-text comment for the line instance, exported as text. RefreshProperties.Repaint
        /// makes a property grid redraw after it changes.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [Display(Order = 29)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_ComentarioDeEjemplarDescripción")]
        public string ComentarioDeEjemplar
        {
            get
            {
                // Only normal lines and expression lines carry this text. For them, a null field
                // reads as an empty string, while every other measurement type reads as null, so
                // null means the property does not apply.
                if (this.TipoDeMedición == TipoDeMedición.LíneaNormal || this.TipoDeMedición == TipoDeMedición.Expresión)
                {
                    return this.comentarioEjemplar ?? string.Empty;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // The comparison is against the raw field, not the getter. The setter does not
                // check TipoDeMedición, so it can store a value that the getter will hide as null.
                // The assignment is ignored when the parent concept is locked.
                if (this.comentarioEjemplar != value && this.DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    string vieja = this.comentarioEjemplar;
                    // The undo entry is recorded before the field changes, so the lambda still
                    // reads the old value. The shortcut text is "Ctrl + R" when the child concept
                    // is a chapter and "Ctrl + M" otherwise.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.ComentarioDeEjemplar, string.Format(Resources.MAMBAlibrary_Mementor_Medición_ComentarioDeEjemplarCambiado, this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), (this.DescomposiciónAsociada.ConceptoHijo.EsCapítulo) ? "Ctrl + R" : "Ctrl + M");
                    this.comentarioEjemplar = value;
                    // Flags the document as having unsaved changes. Without this step, the edit
                    // would not count as a modification.
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.ComentarioDeEjemplar));
                    this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.ComentarioDeEjemplar), typeof(string), vieja, value));
                }
            }
        }

        /// <summary>
        /// Same visibility and setter rules as ComentarioDeEjemplar, applied to the type comment
        /// field.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [Display(Order = 30)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_ComentarioDeTipoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_ComentarioDeTipoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_ComentarioDeTipoDescripción")]
        public string ComentarioDeTipo
        {
            get
            {
                if (this.TipoDeMedición == TipoDeMedición.LíneaNormal || this.TipoDeMedición == TipoDeMedición.Expresión)
                {
                    return this.comentarioTipo ?? string.Empty;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (this.comentarioTipo != value && this.DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    string vieja = this.comentarioTipo;
                    // The undo description is formatted with the child concept's code only; Fase,
                    // OpciónDeDiseño and UnidadRegistral also pass the old and new values.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.ComentarioDeTipo, string.Format(Resources.MAMBAlibrary_Mementor_Medición_ComentarioDeTipoCambiado, this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), (this.DescomposiciónAsociada.ConceptoHijo.EsCapítulo) ? "Ctrl + R" : "Ctrl + M");
                    this.comentarioTipo = value;
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.ComentarioDeTipo));
                    this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.ComentarioDeTipo), typeof(string), vieja, value));
                }
            }
        }

        /// <summary>
        /// Phase text for the line. It follows the same rules: it is null for types other than
        /// normal or expression lines, and it is editable only when the parent concept is unlocked.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [Display(Order = 25)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_FaseTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_FaseCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_FaseDescripción")]
        public string Fase
        {
            get
            {
                if (this.TipoDeMedición == TipoDeMedición.LíneaNormal || this.TipoDeMedición == TipoDeMedición.Expresión)
                {
                    return this.fase ?? string.Empty;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (this.fase != value && this.DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    string vieja = this.fase;
                    // The undo description receives the child code, the current phase and the new
                    // phase, in that order, so the format resource expects three placeholders.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Fase, string.Format(Resources.MAMBAlibrary_Mementor_Medición_FaseCambiada, this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, this.fase, value), (this.DescomposiciónAsociada.ConceptoHijo.EsCapítulo) ? "Ctrl + R" : "Ctrl + M");
                    this.fase = value;
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Fase));
                    this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.Fase), typeof(string), vieja, value));
                }
            }
        }

        /// <summary>
        /// Design-option text. It follows the same getter and setter pattern as Fase, including
        /// undo registration before the field is assigned.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [Display(Order = 26)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_OpciónDeDiseñoDescripción")]
        public string OpciónDeDiseño
        {
            get
            {
                if (this.TipoDeMedición == TipoDeMedición.LíneaNormal || this.TipoDeMedición == TipoDeMedición.Expresión)
                {
                    return this.opciónDeDiseño ?? string.Empty;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (this.opciónDeDiseño != value && this.DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    string vieja = this.opciónDeDiseño;
                    // The old value is read from the field here, before the assignment below, so
                    // the undo message shows both the previous and the new text.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.OpciónDeDiseño, string.Format(Resources.MAMBAlibrary_Mementor_Medición_OpciónDeDiseñoCambiada, this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, this.opciónDeDiseño, value), (this.DescomposiciónAsociada.ConceptoHijo.EsCapítulo) ? "Ctrl + R" : "Ctrl + M");
                    this.opciónDeDiseño = value;
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.OpciónDeDiseño));
                    this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.OpciónDeDiseño), typeof(string), vieja, value));
                }
            }
        }

        /// <summary>
        /// Registry-unit text. The getter and setter rules are the same as for the other annotation
        /// strings in this partial class.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [Display(Order = 27)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_UnidadRegistralTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_UnidadRegistralCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_UnidadRegistralDescripción")]
        public string UnidadRegistral
        {
            get
            {
                if (this.TipoDeMedición == TipoDeMedición.LíneaNormal || this.TipoDeMedición == TipoDeMedición.Expresión)
                {
                    return this.unidadRegistral ?? string.Empty;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (this.unidadRegistral != value && this.DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
                {
                    string vieja = this.unidadRegistral;
                    // As with the other text setters, the entry is recorded, then the field is
                    // assigned, the document is flagged, the view is notified and the event is
                    // raised; reordering these steps would change what the undo entry captures.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.UnidadRegistral, string.Format(Resources.MAMBAlibrary_Mementor_Medición_UnidadRegistralCambiada, this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, this.unidadRegistral, value), (this.DescomposiciónAsociada.ConceptoHijo.EsCapítulo) ? "Ctrl + R" : "Ctrl + M");
                    this.unidadRegistral = value;
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.UnidadRegistral));
                    this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.UnidadRegistral), typeof(string), vieja, value));
                }
            }
        }

        #endregion Propiedades

        /// <summary>
        /// Runs after deserialization has filled the members. It rebuilds the state that the
        /// serialized data does not carry, which is the event subscriptions and any missing
        /// collections.
        /// </summary>
        [OnDeserialized]
        private void AlDeserializar(StreamingContext c)
        {
            // Missing BIM identifier collections are replaced by empty ones so that the handlers
            // below can attach without a null reference.
            if (this.IdentificadoresDeElementosBim is null)
            {
                this.IdentificadoresDeElementosBim = new ColecciónObservableConcurrente<string>();
            }

            if (this.IdentificadoresDeHuecosBim is null)
            {
                this.IdentificadoresDeHuecosBim = new ColecciónObservableConcurrente<string>();
            }

            // The decimals-change subscription is attached only when a document is already set.
            // Without a document, this measurement is not told when DatosGenerales changes its
            // decimal settings.
            if (this.Documento != null)
            {
                this.Documento.DatosGenerales.EventoDeDecimalesCambiados += this.AlCambiarDecimales;
            }

            // ValoresCertificados is not null-checked, unlike the BIM collections.
            this.ValoresCertificados.CollectionChanged += this.ColecciónDeCertificables_CollectionChanged;
            this.IdentificadoresDeElementosBim.CollectionChanged += this.IdentificadoresDeElementosBim_CollectionChanged;
            // Element and opening identifiers share one handler, so changes to either collection
            // are processed the same way.
            this.IdentificadoresDeHuecosBim.CollectionChanged += this.IdentificadoresDeElementosBim_CollectionChanged;
        }

        /// <summary>
        /// Recomputes the cached partial measurement from the line's expression. It applies only to
        /// expression and normal lines, and other types keep their current value.
        /// </summary>
        internal void ActualizarMediciónParcial()
        {
            if (this.TipoDeMedición == TipoDeMedición.Expresión || this.TipoDeMedición == TipoDeMedición.LíneaNormal)
            {
                decimal? vieja = this.mediciónParcial;
                // An expression that EsVálidaLaExpresión rejects leaves the partial measurement
                // null rather than zero.
                this.mediciónParcial = (this.EsVálidaLaExpresión(out decimal? resultado)) ? resultado : null;

                // The view is notified only when editing in the concept tree is enabled in the
                // configuration.
                if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                {
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.MediciónParcial));
                }

                // The event is raised on every call for these types, even when the recomputed
                // value equals the old one, because there is no comparison before invoking it.
                this.EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(this.MediciónParcial), typeof(decimal?), vieja, this.mediciónParcial));
            }
        }
    }
}
