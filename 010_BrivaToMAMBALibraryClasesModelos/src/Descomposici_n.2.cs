using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Exportables;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Utilities.Recursos.ControlesDeRefresco;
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

        [JsonIgnore, Browsable(false), DisponibilidadEnExportación(TipoDeValorMamba.Concepto, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_ConceptoHijoTexto")]
        public Concepto ConceptoHijo
        {
            get { return WiPwKP1eTh; }
            set
            {
                if (WiPwKP1eTh != value)
                {
                    // ComenzarLote reports whether this call opened the undo batch. Only the call
                    // that opened it closes it, so an edit made inside an outer batch is grouped
                    // with that batch. The undo record must be taken before the field is
                    // reassigned, so it holds the previous child.
                    bool seActivóDeshacer = value.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_ConceptoHijoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, value.ValorDeCódigoAsociadoARótuloSeleccionado), ConceptoHijo.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    // The action label depends on the current child: chapter, decomposed unit, or
                    // otherwise an added unit.
                    value.Documento.DeshacerRehacer.PropiedadModificada(this, () => ConceptoHijo, string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_ConceptoHijoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, value.ValorDeCódigoAsociadoARótuloSeleccionado), ConceptoHijo.EsCapítulo ? "ModificarCapítulo" : ConceptoHijo.EsDescompuesto ? "ModificarUD" : "AgregarUD");

                    WiPwKP1eTh = value;

                    value.Documento.SeHaModificado = true;

                    // The batch is closed after the document is marked as modified, so that change
                    // falls inside the same undo group.
                    if (seActivóDeshacer) value.Documento.DeshacerRehacer.FinalizarLote();

                    NotificarAVistaCambioEnLaPropiedad(nameof(ConceptoHijo));
                }
            }
        }

        [DisponibilidadEnExportación(TipoDeValorMamba.FactorDeRendimiento, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_FactorDeRendimientoTexto"), JsonIgnore, Browsable(true)]
        public decimal FactorDeRendimiento
        {
            get { return pJlwj1QTQU; }
            set
            {
                // Edits are ignored when there is no parent or the parent is locked, and also when
                // the value does not change, so no undo entry is recorded for a no-op.
                if (pJlwj1QTQU != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    // The old value is captured before assignment so the change event can report
                    // both values.
                    decimal factorDeRendimientoAnterior = pJlwj1QTQU;

                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => FactorDeRendimiento,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_FactorDeRendimientoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, Math.Round(pJlwj1QTQU, this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(value, this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    pJlwj1QTQU = value;

                    // The change event is raised after the field is updated, so handlers reading
                    // the property see the new value.
                    edcwZbVd18?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(FactorDeRendimiento), typeof(decimal), factorDeRendimientoAnterior, pJlwj1QTQU));

                    this.Documento.SeHaModificado = true;

                    // Visual controls are refreshed only when editing in the concept tree is
                    // enabled.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
            }
        }

        [JsonIgnore, DisponibilidadEnExportación(TipoDeValorMamba.Rendimiento, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_RendimientoTexto"), Browsable(true)]
        public decimal Rendimiento
        {
            get
            {
                // With no measurements the stored yield is returned as entered; once measurements
                // exist the yield is always derived from them and the stored field is ignored.
                if (!Mediciones.Any()) return ImDwuDuMTS;

                // The stored yield is reset to zero whenever measurements exist, so a later return
                // to an empty list starts from zero rather than from an old manual value.
                ImDwuDuMTS = default;
                decimal medicionesDecimal = default;

                // Only automatic and expression measurements count towards the yield; other
                // measurement types are skipped. Each partial is rounded before it is added, so
                // the total is a sum of rounded parts. For example, partials 1.004 and 1.004 at 2
                // decimals give 1.00 + 1.00 = 2.00, not 2.01.
                for (int i = Mediciones.Count - 1; i >= 0; i--)
                {
                    if (Mediciones[i].TipoDeMedición == TipoDeMedición.Automática || Mediciones[i].TipoDeMedición == TipoDeMedición.Expresión)
                        medicionesDecimal += Math.Round(Mediciones[i].MediciónParcial ?? decimal.Zero, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                }

                return medicionesDecimal;
            }
            set
            {
                // Manual yield can only be set while there are no measurements, because the getter
                // would otherwise ignore the stored value.
                if (ImDwuDuMTS != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado && !Mediciones.Any())
                {
                    decimal rendimientoAnterior = ImDwuDuMTS;

                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => Rendimiento,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_RendimientoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, Math.Round(ImDwuDuMTS, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(value, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    ImDwuDuMTS = value;

                    edcwZbVd18?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Rendimiento), typeof(decimal), rendimientoAnterior, ImDwuDuMTS));

                    this.Documento.SeHaModificado = true;

                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }
            }
        }

        [JsonIgnore, Browsable(false), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_CódigoDePorcentajeTexto")]
        public string CódigoDePorcentaje
        {
            get { return DvvwiSpUVn; }
            set
            {
                if (DvvwiSpUVn != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    // The percentage code edit opens its own batch so the property record and
                    // anything triggered by the change event are undone together.
                    bool seActivóDeshacer = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_CódigoDePorcentajeCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, DvvwiSpUVn, value), ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    string códigoDePorcentajeAnterior = DvvwiSpUVn;

                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => CódigoDePorcentaje,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_CódigoDePorcentajeCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, DvvwiSpUVn, value),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    DvvwiSpUVn = value;

                    // This edit raises a different event from the one used for factor, yield and
                    // waste factor.
                    DrNwItduRe?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CódigoDePorcentaje), typeof(string), códigoDePorcentajeAnterior, DvvwiSpUVn));

                    this.Documento.SeHaModificado = true;

                    if (seActivóDeshacer) this.Documento.DeshacerRehacer.FinalizarLote();

                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();

                    // Views are notified last, after the batch is closed and the controls are
                    // refreshed.
                    NotificarAVistaCambioEnLaPropiedad(nameof(CódigoDePorcentaje));
                }
            }
        }
        #endregion

        #region Relativos a Mediciones
        /// <summary>
        /// Manual and automatic measurements are serialized separately. The combined list below is
        /// not serialized and has to be rebuilt from them.
        /// </summary>
        [JsonProperty("MedicionesManuales")]
        public ColecciónObservableConcurrente<Medición> MedicionesManuales
        {
            get { return uMkwHn7Kgw; }
            private set { uMkwHn7Kgw = value; }
        }

        [JsonProperty("MedicionesAutomáticas")]
        public ColecciónObservableConcurrente<Medición> MedicionesAutomáticas
        {
            get { return DCnw242iLt; }
            private set { DCnw242iLt = value; }
        }

        /// <summary>
        /// Colección de todas las mediciones de la descomposición
        /// </summary>
        [JsonIgnore]
        public ColecciónObservableConcurrente<Medición> Mediciones
        {
            get { return dZQwYZ3oHO; }
            protected set { dZQwYZ3oHO = value; }
        }
        #endregion

        #region De Parámetros - Nuevo sistema
        /// <summary>
        /// The parametric members all forward to the child concept, so lines sharing a child share
        /// its parameters and comment. They require the child to implement ILíneasParamétricas.
        /// </summary>
        [JsonIgnore]
        public ColecciónObservableConcurrente<LíneaParamétrica> LíneasParamétricas => ((ILíneasParamétricas)WiPwKP1eTh).LíneasParamétricas;

        [JsonIgnore]
        public HashSet<SentenciaParamétrica> SentenciasParamétricas => ((ILíneasParamétricas)WiPwKP1eTh).SentenciasParamétricas;

        [JsonIgnore, Browsable(false)]
        public string ComentarioSobreLaSelecciónDeParámetros { get => ((ILíneasParamétricas)WiPwKP1eTh).ComentarioSobreLaSelecciónDeParámetros; set => ((ILíneasParamétricas)WiPwKP1eTh).ComentarioSobreLaSelecciónDeParámetros = value; }

        [JsonIgnore]
        public ColecciónObservableConcurrente<Variable> Parámetros => ((ILíneasParamétricas)WiPwKP1eTh).Parámetros;
        #endregion De Parámetros - Nuevo sistema

        /// <summary>
        /// Reads through the current child, so it follows any change of child.
        /// </summary>
        [Browsable(false), JsonIgnore]
        public Concepto ConceptoDerivado => ConceptoHijo.ConceptoDerivado;

        [JsonIgnore, Browsable(false)]
        public ObjetoExpansible InformacionesTécnicas
        {
            get { return dvPwa276QA; }
            private set { dvPwa276QA = value; }
        }

        [JsonIgnore, Browsable(true), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_TipoDeResiduoTexto")]
        public TipoDeResiduo? TipoDeResiduo
        {
            get => AKrwOZ7PZV;
            set
            {
                if (AKrwOZ7PZV != value && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    // A waste type can only be assigned when the child is a simple or compound
                    // unit of work or a grid. Clearing it to null is allowed for any child.
                    if (WiPwKP1eTh.Tipo == TipoDeConcepto.UnidadDeObraSimple || WiPwKP1eTh.Tipo == TipoDeConcepto.UnidadDeObraCompuesta || WiPwKP1eTh.Tipo == TipoDeConcepto.Cuadricula || !value.HasValue)
                    {
                        // The undo description includes both the child and parent codes, along
                        // with the old and new waste types.
                        bool seActivóDeshacer = ConceptoPadre.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_TipoDeResiduoCambiado, WiPwKP1eTh.ValorDeCódigoAsociadoARótuloSeleccionado, ConceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, AKrwOZ7PZV, value), "ModificarUD");

                        ConceptoPadre.Documento.DeshacerRehacer.PropiedadModificada(
                            this,
                            () => TipoDeResiduo,
                            string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_TipoDeResiduoCambiado, WiPwKP1eTh.ValorDeCódigoAsociadoARótuloSeleccionado, ConceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, AKrwOZ7PZV, value),
                            "ModificarUD");

                        AKrwOZ7PZV = value;

                        // The document flag is set on the parent's document, the same one whose
                        // undo history records the change.
                        ConceptoPadre.Documento.SeHaModificado = true;

                        if (seActivóDeshacer) ConceptoPadre.Documento.DeshacerRehacer.FinalizarLote();

                        if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                            this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                    }
                }
            }
        }

        [JsonIgnore, Browsable(false)]
        public string IconoDeTipoDeResiduo
        {
            get
            {
                // A null waste type, or a value without a matching case, yields an empty icon.
                if (AKrwOZ7PZV.HasValue)
                {
                    switch (AKrwOZ7PZV.Value)
                    {
                        case TipoDeResiduo.Demolición:
                            return "";

                        case TipoDeResiduo.Embalaje:
                            return "";

                        case TipoDeResiduo.Excavación:
                            return "";

                        case TipoDeResiduo.Colocación:
                            return "";
                    }
                }

                return string.Empty;
            }
        }

        [DisponibilidadEnExportación(TipoDeValorMamba.FactorDeRendimiento, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_FactorDeResiduoTexto"), JsonIgnore, Browsable(true)]
        public decimal FactorDeResiduo
        {
            // Waste factor applies only when the child concept is simple. Otherwise it always
            // reads as 1, and the setter leaves the stored value unchanged.
            get { return WiPwKP1eTh.EsSimple ? uDwwzhXq8f : decimal.One; }
            set
            {
                if (uDwwzhXq8f != value && WiPwKP1eTh.EsSimple && ConceptoPadre != null && ConceptoPadre.Desbloqueado)
                {
                    decimal factorDeResiduoAnterior = uDwwzhXq8f;

                    // Waste factor values in the undo text are rounded with the yield decimals,
                    // not the factor decimals.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => FactorDeResiduo,
                        string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_FactorDeResiduoCambiado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, ConceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, Math.Round(uDwwzhXq8f, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(value, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)),
                        ConceptoPadre.EsCapítulo ? "ModificarCapítulo" : "ModificarUD");

                    uDwwzhXq8f = value;

                    edcwZbVd18?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(FactorDeResiduo), typeof(decimal), factorDeResiduoAnterior, uDwwzhXq8f));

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
            get
            {
                // The mass is computed once and cached; it is not recalculated when measurements
                // or density change until the cache is cleared. If the density lookup does not
                // yield a number, the cached mass is zero.
                if (!Hk2hDI4LOi.HasValue)
                    Hk2hDI4LOi = TyftiRiOoP(this.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(x => x.TipoDeInformaciónTécnica == TipoDeInformaciónTécnica.RefPropiedadDensidad), true).ToString().EsNúmero(out decimal? masa) ? masa.Value : decimal.Zero;

                // The cache is known to hold a value here because it is filled just above when
                // empty.
                return Hk2hDI4LOi.Value;
            }
        }

        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeDeMasaDeResiduoTexto"), Browsable(true), JsonIgnore]
        public decimal PorcentajeDeMasaDeResiduo => this.Documento.DescomposiciónRaiz.First().MasaDeResiduo == decimal.Zero ? decimal.Zero : Math.Round(MasaDeResiduo / this.Documento.DescomposiciónRaiz.First().MasaDeResiduo, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
    }
}
