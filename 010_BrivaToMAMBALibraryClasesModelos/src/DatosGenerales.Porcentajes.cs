/*
 * Holds the document-wide numeric settings and the collections that hang off them. The settings
 * are the multiplier decimals, currency, indirect costs, overheads, industrial profit, Baja, VAT
 * and certification retention. When one of these eight setters receives a different value it first
 * records an undo entry through Documento.DeshacerRehacer, then stores the value and sets
 * Documento.SeHaModificado. It also raises EventoDeDatosGeneralesModificados with the old and new
 * values and notifies the view. DecimalesDeMultiplicador additionally raises
 * EventoDeDecimalesCambiados and refreshes visual controls, Divisa may convert prices, and
 * RetenciónEnCertificaciones accepts changes only while there is at most one certification.
 * ImporteDeGastosGenerales and ImporteDeBeneficioIndustrial multiply CapítuloRaiz.Importe (zero
 * when there is no root) by GastosGenerales or BeneficioIndustrial and round to
 * DecimalesDePrecios, or to 9 decimals when that is negative; for example, 1000 × 0.13 gives 130.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Generic;
using BrivaTo.MAMBA.Library.Clases.Base;
using System.Linq.Expressions;
using Newtonsoft.Json;
using BrivaTo.MAMBA.Collections.Clases.Modelos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que contiene los datos generales del documento.
    /// </summary>
    public partial class DatosGenerales : Utilities.Clases.Modelos.Base.NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición
    {
        #region Propiedades.

        /// <summary>
        /// Determina el número de decimales de la parte decimal del multiplicador que tendrán las líneas de medición.
        /// </summary>
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMultiplicadorDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMultiplicadorCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMultiplicadorTexto")]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Browsable(true)]
        [JsonIgnore]
        public int DecimalesDeMultiplicador
        {
            // Returns the backing field directly; the setter does no range check, so any int,
            // including a negative one, is stored as given.
            get { return decimalesDeMultiplicador; }
            set
            {
                // Assigning the current value returns at once, with no undo entry, no events and
                // no refresh, so the document is not marked as modified.
                if (decimalesDeMultiplicador != value)
                {
                    // Both values are captured before the field is overwritten so the two events
                    // carry the same pair, e.g. a change from 2 to 3 reports 2 as previous and 3
                    // as new.
                    int intNuevoValor = value;
                    int intValorAnterior = decimalesDeMultiplicador;

                    // The undo entry is registered while the field still holds the old value, so a
                    // read through the () => DecimalesDeMultiplicador lambda at this point sees
                    // the previous number; the message is formatted old value first, then new.
                    this.Documento.DeshacerRehacer.PropiedadModificada<int>(this,
                                                                            () => DecimalesDeMultiplicador,
                                                                            string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeMultiplicadorCambiados,
                                                                                          decimalesDeMultiplicador,
                                                                                          value));
                    decimalesDeMultiplicador = value;
                    // Setting this flag is what makes the document count as changed after any
                    // accepted edit here.
                    this.Documento.SeHaModificado = true;
                    // The decimals-specific event is raised before the general one, so its
                    // handlers run first and already see the new field value.
                    this.EventoDeDecimalesCambiados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(DecimalesDeMultiplicador),
                                                                                      typeof(int),
                                                                                      intValorAnterior,
                                                                                      intNuevoValor));
                    // The general event carries the same old/new pair so listeners of all
                    // general-data changes also learn about the decimals change.
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(this.DecimalesDeMultiplicador),
                                                                                      typeof(int),
                                                                                      intValorAnterior,
                                                                                      intNuevoValor));

                    NotificarAVistaCambioEnLaPropiedad(nameof(DecimalesDeMultiplicador));
                    // Only this setter in the file forces a refresh of visual controls, because
                    // changing the decimals alters how every measurement line's multiplier is
                    // shown.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }

        /// <summary>
        /// Establece la divisa del documento.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DivisaCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DivisaTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DivisaDescripción")]
        [JsonIgnore]
        [System.ComponentModel.Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public TipoDeDivisa Divisa
        {
            // Returns the current currency without any conversion.
            get { return divisa; }
            set
            {
                // Enum comparison; choosing the same currency does nothing, so no conversion runs
                // and no undo entry is created.
                if (divisa != value)
                {
                    // The undo text uses each currency's ToString() value, so it shows the enum
                    // names of the old and new currencies.
                    this.Documento.DeshacerRehacer.PropiedadModificada<TipoDeDivisa>(this,
                                                                                     () => Divisa,
                                                                                     string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_DivisaCambiada,
                                                                                                   divisa.ToString(),
                                                                                                   value.ToString()));

                    // The old currency is kept in a local because the field is overwritten next,
                    // and ConvertirDivisa needs both the source and the target.
                    TipoDeDivisa enmDivisaAnterior = divisa;
                    divisa = value;
                    this.Documento.SeHaModificado = true;

                    // Here the view is notified before the event is raised, the reverse of the
                    // decimal-percentage setters below; handlers of the event therefore run after
                    // the view has been told.
                    NotificarAVistaCambioEnLaPropiedad(nameof(Divisa));
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(Divisa),
                                                                                      typeof(TipoDeDivisa),
                                                                                      enmDivisaAnterior,
                                                                                      value));

                    // Prices are converted only when the model configuration enables
                    // ConvertirPreciosAlCambiarDivisa and no progress task is running; otherwise
                    // only the currency changes and amounts keep their numbers. Example: switching
                    // from A to B with the flag on and no task calls ConvertirDivisa(A, B) after
                    // the undo entry and the event.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConvertirPreciosAlCambiarDivisa &&
                        !InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.HayAlgunaTareaEnEjecución)
                        ConvertirDivisa(enmDivisaAnterior,
                                        divisa);
                }
            }
        }

        /// <summary>
        /// Establece los impuestos de indirectos del documento.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_CostesIndirectosCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_CostesIndirectosTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_CostesIndirectosDescripción")]
        [JsonIgnore]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public decimal CostesIndirectos
        {
            // Returns the stored indirect-cost value as is; nothing in this file scales or
            // validates it.
            get { return costesIndirectos; }
            set
            {
                // Decimal equality ignores scale, so assigning 0.10 when 0.1 is stored counts as
                // no change and records nothing.
                if (costesIndirectos != value)
                {
                    // Captured before the undo registration and the store, so the event reports
                    // the true previous value.
                    decimal decVorAnterior = costesIndirectos;
                    // Registered before the field changes, so undoing restores the value held
                    // before this assignment.
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => CostesIndirectos,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_CostesIndirectosCambiados,
                                                                                              costesIndirectos,
                                                                                              value));
                    costesIndirectos = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CostesIndirectos));
                    // The event is raised after the view notification, so the view is already told
                    // when handlers run.
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(CostesIndirectos),
                                                                                      typeof(decimal),
                                                                                      decVorAnterior,
                                                                                      value));
                }
            }
        }

        /// <summary>
        /// Establece los gastos generales del documento.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_GastosGeneralesCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_GastosGeneralesTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_GastosGeneralesDescripción")]
        [JsonIgnore]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public decimal GastosGenerales
        {
            // ImporteDeGastosGenerales reads this value on every access, so the computed amount
            // follows any change without a separate notification.
            get { return gastosGenerales; }
            set
            {
                // Same no-op rule as the other percentage setters: an equal value leaves undo
                // history and the modified flag untouched.
                if (gastosGenerales != value)
                {
                    decimal decVorAnterior = gastosGenerales;
                    // The message shows the old and new percentage values in that order.
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => GastosGenerales,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_GastosGeneralesCambiados,
                                                                                              gastosGenerales,
                                                                                              value));
                    gastosGenerales = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(GastosGenerales));
                    // Only the GastosGenerales property name is reported; no change event is
                    // raised for ImporteDeGastosGenerales even though its result changes.
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(GastosGenerales),
                                                                                      typeof(decimal),
                                                                                      decVorAnterior,
                                                                                      value));
                }
            }
        }

        /// <summary>
        /// Establece el beneficio industrial del documento.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_BeneficioIndustrialCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_BeneficioIndustrialTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_BeneficioIndustrialDescripción")]
        [JsonIgnore]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public decimal BeneficioIndustrial
        {
            // ImporteDeBeneficioIndustrial multiplies the root chapter's Importe by this value
            // each time it is read.
            get { return beneficioIndustrial; }
            set
            {
                // An equal value makes the setter a no-op.
                if (beneficioIndustrial != value)
                {
                    decimal decValorAnterior = beneficioIndustrial;
                    // The undo entry is created before the store, as in every setter in this file,
                    // so the history always holds the prior value.
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => BeneficioIndustrial,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_BeneficioIndustrialCambiado,
                                                                                              beneficioIndustrial,
                                                                                              value));
                    beneficioIndustrial = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(BeneficioIndustrial));
                    // Listeners receive the name BeneficioIndustrial; the derived amount is not
                    // announced separately.
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(BeneficioIndustrial),
                                                                                      typeof(decimal),
                                                                                      decValorAnterior,
                                                                                      value));
                }
            }
        }

        /// <summary>
        /// Establece la baja para realizar un aumento productivo.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_BajaCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_BajaTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_BajaDescripción")]
        [JsonIgnore]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public decimal Baja
        {
            // Returns the stored Baja value unchanged.
            get { return baja; }
            set
            {
                // An equal value is ignored, so no undo step or event appears for it.
                if (baja != value)
                {
                    decimal decValorAnterior = baja;
                    // String.Format is the same method as string.Format used elsewhere; the
                    // message receives the old and new Baja values.
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => Baja,
                                                                                String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_BajaCambiada,
                                                                                              baja,
                                                                                              value));
                    baja = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Baja));
                    // The event carries decimal as the value type together with the old and new
                    // values.
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(Baja),
                                                                                      typeof(decimal),
                                                                                      decValorAnterior,
                                                                                      value));
                }
            }
        }

        /// <summary>
        /// Establece el impuesto de valor añadido.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_IvaCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_IvaTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_IvaDescripción")]
        [JsonIgnore]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public decimal Iva
        {
            // Returns the stored VAT value with no rounding.
            get { return iva; }
            set
            {
                // Unchanged values skip the entire sequence below.
                if (iva != value)
                {
                    decimal decValorAnterior = iva;
                    // The undo entry captures the VAT value before the assignment.
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => Iva,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_IvaCambiado,
                                                                                              iva,
                                                                                              value));
                    iva = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Iva));
                    // Raised last, after the store, the modified flag and the view notification,
                    // so handlers read a fully updated state.
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(Iva),
                                                                                      typeof(decimal),
                                                                                      decValorAnterior,
                                                                                      value));
                }
            }
        }

        /// <summary>
        /// Establece la retención aplicable en certificaciones.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_RetenciónEnCertificacionesCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_RetenciónEnCertificacionesTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_RetenciónEnCertificacionesDescripción")]
        [JsonIgnore]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public decimal RetenciónEnCertificaciones
        {
            // Returns the stored retention even when a later assignment was rejected.
            get { return retenciónEnCertificaciones; }
            set
            {
                // A change is accepted only while the document has zero or one certification; with
                // two or more, the assignment is silently ignored and the old retention stays. For
                // example, a count of 1 accepts 0.05, while a count of 2 keeps the previous value.
                if (retenciónEnCertificaciones != value &&
                    this.Documento.Certificaciones.ColecciónDeCertificaciones.Count <= 1)
                {
                    // Captured inside the guarded block, so it exists only for accepted changes.
                    decimal decValorAnterior = retenciónEnCertificaciones;
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => RetenciónEnCertificaciones,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RetenciónEnCertificacionesCambiado,
                                                                                              retenciónEnCertificaciones,
                                                                                              value));
                    retenciónEnCertificaciones = value;
                    // The document is marked modified only when the guard let the change through.
                    this.Documento.SeHaModificado = true;
                    // Unlike the other percentage setters, this one raises the event before the
                    // view notification.
                    this.EventoDeDatosGeneralesModificados?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(RetenciónEnCertificaciones),
                                                                                      typeof(decimal),
                                                                                      decValorAnterior,
                                                                                      value));
                }

                // The notification sits outside the if, so even a rejected assignment makes the
                // view re-read the property and show the retained value instead of what was typed.
                NotificarAVistaCambioEnLaPropiedad(nameof(RetenciónEnCertificaciones));
            }
        }

        /// <summary>
        /// Obtiene o estable la lista de informaciones técnicas que almacena el documento.
        /// </summary>
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_InformacionesTécnicasDescripción")]
        [JsonProperty("InformacionesTécnicas")]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_InformacionesTécnicasTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_InformacionesTécnicasCategoría")]
        public ColecciónObservableConcurrente<InformaciónTécnica> InformacionesTécnicas
        {
            // Serialized to JSON under the name "InformacionesTécnicas"; the private setter means
            // only this class can replace the collection instance.
            get { return informaciónTécnica; }
            private set { informaciónTécnica = value; }
        }

        /// <summary>
        /// Obtiene o estable la lista de unidades a utilizar para las informaciones técnicas del documento.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public ObjetoExpansible UnidadesDeInformacionesTécnicas
        {
            // Excluded from JSON and from the property grid; the private setter keeps the instance
            // owned by this class.
            get { return objetoExpansible; }
            private set { objetoExpansible = value; }
        }

        /// <summary>
        /// Obtiene o establece las líneas paramétricas.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [JsonProperty(PropertyName = "LíneasParamétricas",
                      Order = int.MaxValue)]
        public ColecciónObservableConcurrente<LíneaParamétrica> LíneasParamétricas
        {
            // Order = int.MaxValue places this collection after the other ordered properties in
            // the JSON output.
            get { return líneasParamétricas; }
            // The internal setter lets other code in this assembly replace the whole collection.
            internal set { líneasParamétricas = value; }
        }

        /// <summary>
        /// Obtiene o establece las sentencias paramétricas.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public HashSet<SentenciaParamétrica> SentenciasParamétricas
        {
            // Being a HashSet, adding a statement equal to one already present leaves a single
            // copy; the set is never written to JSON.
            get { return sentenciasParamétricas; }
            private set { sentenciasParamétricas = value; }
        }

        /// <remarks>
        /// No debe persistir ni estar disponible a través de la consola.
        /// </remarks>
        [System.ComponentModel.Browsable(false)]
        [JsonIgnore]
        public string ComentarioSobreLaSelecciónDeParámetros
        {
            // JsonIgnore and Browsable(false) keep this text out of saved documents and out of the
            // property grid.
            get { return textoNoSerializado; }
            set
            {
                // Only the view is notified on change: there is no undo entry, no modified flag
                // and no general-data event, so editing this text never marks the document as
                // changed.
                if (textoNoSerializado != value)
                {
                    textoNoSerializado = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.ComentarioSobreLaSelecciónDeParámetros));
                }
            }
        }

        /// <summary>
        /// Obtiene o establece las variables.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [JsonIgnore]
        public ColecciónObservableConcurrente<Variable> Parámetros
        {
            // Backed by the variables field and excluded from JSON, so the parameters are not
            // written to the document file.
            get { return variables; }
            private set { variables = value; }
        }

        /// <summary>
        /// Establece los tipos de pliegos.
        /// </summary>
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [JsonProperty("TiposDePliego")]
        [System.ComponentModel.Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_TiposDePliegoTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_TiposDePliegoDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_TiposDePliegoCategoría")]
        public ColecciónObservableConcurrente<TipoDePliego> TiposDePliego
        {
            // Serialized under "TiposDePliego" and shown in the property grid; the private setter
            // keeps the instance fixed for outside callers.
            get { return tiposDePliego; }
            private set { tiposDePliego = value; }
        }

        /// <summary>
        /// Importe de gastos generales.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_ImporteDeGastosGeneralesTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public decimal ImporteDeGastosGenerales => Math.Round(((this.Documento.Conceptos.CapítuloRaiz?.Importe ?? decimal.Zero) * this.Documento.DatosGenerales.GastosGenerales),
                                                              this.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePrecios,
                                                              ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

        /// <summary>
        /// Importe de beneficio industrial.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_ImporteDeBeneficioIndustrialTexto")]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [System.ComponentModel.Browsable(false)]
        public decimal ImporteDeBeneficioIndustrial => Math.Round(((this.Documento.Conceptos.CapítuloRaiz?.Importe ?? decimal.Zero) * this.Documento.DatosGenerales.BeneficioIndustrial),
                                                                  this.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePrecios,
                                                                  ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
        #endregion
    }
}
