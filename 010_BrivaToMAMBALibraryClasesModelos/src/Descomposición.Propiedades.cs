/*
 * Holds the editable values of a link from a parent concept to a child concept: the child, its
 * yield factor and yield, a percentage code, waste type, waste factor and waste mass, and its
 * measurement lists. It also exposes the child's parametric data. Most setters follow one
 * sequence: skip if the value is unchanged or the parent is missing or locked, record the old
 * value for undo with a formatted message, assign, raise a change event, flag the document as
 * modified, then refresh the views if tree editing is allowed. Displayed and summed decimals use
 * the document's configured decimal count, with a negative count meaning 9, and the midpoint mode
 * from the shared model configuration.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Descomposición : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable, IAncestroDeImagen, ICustomTypeDescriptor
    {
        #region Relativos a la Presentación

        /// <summary>
        /// Replaces the child concept in an undoable batch. Both the current child and the new
        /// value are dereferenced, so neither may be null when the value changes.
        /// </summary>
        [JsonIgnore, Browsable(false), DisponibilidadEnExportación(TipoDeValorMamba.Concepto, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_ConceptoHijoTexto")]
        public Concepto ConceptoHijo
        {
            get { return conceptoHijo; }
            set
            {
                if (conceptoHijo != value)
                {
                    // ComenzarLote returns whether this call opened the batch, so only the opener
                    // closes it at the end and an enclosing batch stays open.
                    bool seActivóDeshacer = value.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_ConceptoHijoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, value.ValorDeCódigoAsociadoARótuloSeleccionado), ConceptoHijo.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    // The undo category depends on the outgoing child: a chapter gives
                    // ModificarCapítulo, a decomposed child gives ModificarUD, anything else gives
                    // AgregarUD. The change is recorded before the field is assigned, so the
                    // expression still reads the old child here.
                    value.Documento.DeshacerRehacer.PropiedadModificada(this, () => ConceptoHijo, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_ConceptoHijoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, value.ValorDeCódigoAsociadoARótuloSeleccionado), ConceptoHijo.EsCapítulo ? "ModificarCapítulo" : ConceptoHijo.EsDescompuesto ? "ModificarUD" : "AgregarUD");

                    conceptoHijo = value;

                    value.Documento.SeHaModificado = true;

                    if (seActivóDeshacer) value.Documento.DeshacerRehacer.FinalizarLote();

                    NotificarAVistaCambioEnLaPropiedad(nameof(ConceptoHijo));
                }
            }
        }

        /// <summary>
        /// Unlike the percentage code, this setter opens no batch of its own, and it sends no view
        /// notification beyond the optional refresh.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.FactorDeRendimiento, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_FactorDeRendimientoTexto"), JsonIgnore, Browsable(true)]
        public decimal FactorDeRendimiento
        {
            get { return factorDeRendimiento; }
            set
            {
                if (factorDeRendimiento != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    decimal factorDeRendimientoAnterior = factorDeRendimiento;

                    // The old and new values in the undo message are rounded to
                    // DecimalesDeFactorDeRendimiento. For example, with 3 decimals, 1.2345 shows
                    // as 1.234 under midpoint-to-even rounding and as 1.235 under away-from-zero
                    // rounding.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => FactorDeRendimiento,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_FactorDeRendimientoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, Math.Round(factorDeRendimiento, this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(value, this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    factorDeRendimiento = value;

                    // Listeners receive both the previous and the new factor, which were captured
                    // before the assignment.
                    eventoDeCambioDeFactoORendimiento?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(FactorDeRendimiento), typeof(decimal), factorDeRendimientoAnterior, factorDeRendimiento));

                    this.Documento.SeHaModificado = true;

                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
            }
        }

        [JsonIgnore, DisponibilidadEnExportación(TipoDeValorMamba.Rendimiento, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_RendimientoTexto"), Browsable(true)]
        public decimal Rendimiento
        {
            // With measurements present, the yield is derived from them, and the stored value is
            // used only when the list is empty.
            get
            {
                if (!Mediciones.Any()) return rendimiento;

                // Reading the yield while measurements exist resets the stored field to zero. If
                // every measurement is later removed, the getter then returns zero rather than any
                // earlier manual yield.
                rendimiento = default;
                decimal medicionesDecimal = default;

                for (int i = Mediciones.Count - 1; i >= 0; i--)
                {
                    // Only normal and expression lines count, and a null partial counts as zero.
                    // Each partial is rounded before summing, so with 2 decimals, partials of
                    // 1.005 and 2.115 add up to 3.13 away from zero but 3.12 to even.
                    if (Mediciones[i].TipoDeMedición == TipoDeMedición.LíneaNormal || Mediciones[i].TipoDeMedición == TipoDeMedición.Expresión)
                        medicionesDecimal += Math.Round(Mediciones[i].MediciónParcial ?? decimal.Zero, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                }

                return medicionesDecimal;
            }
            set
            {
                // A manual yield is accepted only while there are no measurements; otherwise the
                // assignment is silently ignored. The comparison uses the stored field, not the
                // derived getter value.
                if (rendimiento != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado && !Mediciones.Any())
                {
                    decimal rendimientoAnterior = rendimiento;

                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => Rendimiento,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_RendimientoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, Math.Round(rendimiento, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(value, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    rendimiento = value;

                    eventoDeCambioDeFactoORendimiento?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Rendimiento), typeof(decimal), rendimientoAnterior, rendimiento));

                    this.Documento.SeHaModificado = true;

                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
            }
        }

        /// <summary>
        /// A null or empty code makes EsRedistribución false. This setter wraps its undo record in
        /// its own batch, raises a dedicated change event and notifies the view.
        /// </summary>
        [JsonIgnore, Browsable(false), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_CódigoDePorcentajeTexto")]
        public string CódigoDePorcentaje
        {
            get { return códigoDePorcentaje; }
            set
            {
                if (códigoDePorcentaje != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    bool seActivóDeshacer = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_CódigoDePorcentajeCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, códigoDePorcentaje, value), ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    // Captured before the undo record and the assignment, so the event can report
                    // the outgoing code.
                    string códigoDePorcentajeAnterior = códigoDePorcentaje;

                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => CódigoDePorcentaje,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_CódigoDePorcentajeCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, códigoDePorcentaje, value),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    códigoDePorcentaje = value;

                    eventoDeCambioDeCódigoDePorcentaje?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CódigoDePorcentaje), typeof(string), códigoDePorcentajeAnterior, códigoDePorcentaje));

                    this.Documento.SeHaModificado = true;

                    // The batch is closed before the refresh and the notification, so views react
                    // to a completed undo step.
                    if (seActivóDeshacer) this.Documento.DeshacerRehacer.FinalizarLote();

                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();

                    NotificarAVistaCambioEnLaPropiedad(nameof(CódigoDePorcentaje));
                }
            }
        }
        #endregion

        #region Relativos a Mediciones
        /// <summary>
        /// Manual and automatic measurements are persisted under fixed JSON names. Mediciones, the
        /// full list read by the yield calculation, is excluded from JSON.
        /// </summary>
        [JsonProperty("MedicionesManuales")]
        public ColecciónObservableConcurrente<Medición> MedicionesManuales
        {
            get { return medicionesManuales; }
            private set { medicionesManuales = value; }
        }

        /// <summary>
        /// The backing field for automatically added measurements is named differently from the
        /// property, and the JSON name is fixed by the attribute.
        /// </summary>
        [JsonProperty("MedicionesAutomáticas")]
        public ColecciónObservableConcurrente<Medición> MedicionesAutomáticas
        {
            get { return medicionesAñadidasAutomáticamente; }
            private set { medicionesAñadidasAutomáticamente = value; }
        }

        /// <summary>
        /// Colección de todas las mediciones de la descomposición
        /// </summary>
        [JsonIgnore]
        public ColecciónObservableConcurrente<Medición> Mediciones
        {
            get { return mediciones; }
            protected set { mediciones = value; }
        }
        #endregion

        #region De Parámetros - Nuevo sistema
        /// <summary>
        /// The parametric members below read and write straight through to the child concept cast
        /// to ILíneasParamétricas. Their data is therefore shared with the child rather than held
        /// per decomposition, and a child that lacks the interface makes the cast throw.
        /// </summary>
        [JsonIgnore]
        public ColecciónObservableConcurrente<LíneaParamétrica> LíneasParamétricas => ((ILíneasParamétricas)conceptoHijo).LíneasParamétricas;

        [JsonIgnore]
        public HashSet<SentenciaParamétrica> SentenciasParamétricas => ((ILíneasParamétricas)conceptoHijo).SentenciasParamétricas;

        [JsonIgnore, Browsable(false)]
        public string ComentarioSobreLaSelecciónDeParámetros { get => ((ILíneasParamétricas)conceptoHijo).ComentarioSobreLaSelecciónDeParámetros; set => ((ILíneasParamétricas)conceptoHijo).ComentarioSobreLaSelecciónDeParámetros = value; }

        [JsonIgnore]
        public ColecciónObservableConcurrente<Variable> Parámetros => ((ILíneasParamétricas)conceptoHijo).Parámetros;
        #endregion De Parámetros - Nuevo sistema

        /// <summary>
        /// Passes through the child's derived concept, so a null child makes this throw.
        /// </summary>
        [Browsable(false), JsonIgnore]
        public Concepto ConceptoDerivado => ConceptoHijo.ConceptoDerivado;

        [JsonIgnore, Browsable(false)]
        public ObjetoExpansible InformacionesTécnicas
        {
            get { return informacionesTécnicas; }
            private set { informacionesTécnicas = value; }
        }

        /// <summary>
        /// Setting a waste type takes effect only for simple or compound work-unit children or
        /// Cuadricula children. Clearing it to null is accepted for any child while the parent is
        /// unlocked.
        /// </summary>
        [JsonIgnore, Browsable(true), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_TipoDeResiduoTexto")]
        public TipoDeResiduo? TipoDeResiduo
        {
            get => tipoDeResiduo;
            set
            {
                if (tipoDeResiduo != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    if (conceptoHijo.Tipo == TipoDeConcepto.UnidadDeObraSimple || conceptoHijo.Tipo == TipoDeConcepto.UnidadDeObraCompuesta || conceptoHijo.Tipo == TipoDeConcepto.Cuadricula || !value.HasValue)
                    {
                        // The undo category is always ModificarUD here, whether or not the parent
                        // is a chapter. The message names both the child and the parent.
                        bool seActivóDeshacer = ConceptoPadre.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_TipoDeResiduoCambiado, conceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ConceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, tipoDeResiduo, value), "ModificarUD");

                        ConceptoPadre.Documento.DeshacerRehacer.PropiedadModificada(
                            this,
                            () => TipoDeResiduo,
                            string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_TipoDeResiduoCambiado, conceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ConceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, tipoDeResiduo, value),
                            "ModificarUD");

                        tipoDeResiduo = value;

                        ConceptoPadre.Documento.SeHaModificado = true;

                        if (seActivóDeshacer) ConceptoPadre.Documento.DeshacerRehacer.FinalizarLote();

                        if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                            this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                    }
                }
            }
        }

        /// <summary>
        /// Indica si la línea reparte un porcentaje (costes indirectos) por tener código de porcentaje.
        /// </summary>
        [JsonIgnore, Browsable(false)]
        public bool EsRedistribución => !string.IsNullOrEmpty(CódigoDePorcentaje);

        /// <summary>
        /// Maps each of the four waste kinds to a fixed literal. A null type or any other value
        /// yields string.Empty.
        /// </summary>
        [JsonIgnore, Browsable(false)]
        public string IconoDeTipoDeResiduo
        {
            get
            {
                if (tipoDeResiduo.HasValue)
                {
                    switch (tipoDeResiduo.Value)
                    {
                        case Constantes.TipoDeResiduo.Demolición:
                            return "";

                        case Constantes.TipoDeResiduo.Embalaje:
                            return "";

                        case Constantes.TipoDeResiduo.Excavación:
                            return "";

                        case Constantes.TipoDeResiduo.Colocación:
                            return "";
                    }
                }

                return string.Empty;
            }
        }

        [DisponibilidadEnExportación(TipoDeValorMamba.FactorDeRendimiento, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_FactorDeResiduoTexto"), JsonIgnore, Browsable(true)]
        public decimal FactorDeResiduo
        {
            // Only simple children carry their own waste factor; every other child reports 1, so
            // the factor has no effect for them.
            get { return conceptoHijo.EsSimple ? factorDeResiduo : decimal.One; }
            set
            {
                // Assignments are ignored unless the child is simple, matching the getter. The
                // undo message rounds with the yield decimal count rather than the factor decimal
                // count.
                if (factorDeResiduo != value && conceptoHijo.EsSimple && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    decimal factorDeResiduoAnterior = factorDeResiduo;

                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => FactorDeResiduo,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_FactorDeResiduoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ConceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, Math.Round(factorDeResiduo, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(value, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    factorDeResiduo = value;

                    // The same event as the yield factor and the yield, so one listener sees all
                    // three kinds of change, distinguished by property name.
                    eventoDeCambioDeFactoORendimiento?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(FactorDeResiduo), typeof(decimal), factorDeResiduoAnterior, factorDeResiduo));

                    this.Documento.SeHaModificado = true;

                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
            }
        }

        /// <summary>
        /// Masa de residuo de la descomposición
        /// </summary>
        [JsonIgnore, Browsable(true), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_MasaDeResiduoTexto"), DisponibilidadEnExportación(TipoDeValorMamba.Masa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public decimal MasaDeResiduo
        {
            // Computed once and cached in the nullable field. The value persists until that field
            // is set back to null.
            get
            {
                // Uses the document's first technical-information entry coded as density and
                // passes true to the recursive calculation. The result is converted to text and
                // parsed, and text that does not parse as a number gives a mass of zero.
                if (!masaDeResiduo.HasValue)
                    masaDeResiduo = CalcularInformaciónTécnicaRecusivamente(this.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(x => x.CódigoIT == TiposDeInformaciónTécnica.Densidad), true).ToString().EsNúmero(out decimal? masa) ? masa.Value : decimal.Zero;

                return masaDeResiduo.Value;
            }
        }

        /// <summary>
        /// Gives this mass as a fraction of the first root decomposition's mass, not multiplied by
        /// 100. It returns zero when the root mass is zero, and at least one root must exist. For
        /// example, 25 over 200 is 0.125, which with 2 decimals becomes 0.12 to even or 0.13 away
        /// from zero.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeDeMasaDeResiduoTexto"), Browsable(true), JsonIgnore]
        public decimal PorcentajeDeMasaDeResiduo => this.Documento.DescomposiciónRaiz.First().MasaDeResiduo == decimal.Zero ? decimal.Zero : Math.Round(MasaDeResiduo / this.Documento.DescomposiciónRaiz.First().MasaDeResiduo, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
    }
}
