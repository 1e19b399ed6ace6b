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
            get { return nXU4UT8QtY; }
            set
            {
                // Every setter in this class compares first, so assigning the current value
                // records no undo step, leaves the modified flag untouched and raises no event.
                if (nXU4UT8QtY != value)
                {
                    // Old and new values are copied into locals before the field is overwritten,
                    // because both change events have to carry the previous value.
                    int intNuevoValor = value;
                    int intValorAnterior = nXU4UT8QtY;

                    // The undo step is recorded before the assignment, while the field still holds
                    // the previous value that undo will restore.
                    this.Documento.DeshacerRehacer.PropiedadModificada<int>(this,
                                                                            () => DecimalesDeMultiplicador,
                                                                            string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeMultiplicadorCambiados,
                                                                                          nXU4UT8QtY,
                                                                                          value));
                    nXU4UT8QtY = value;
                    this.Documento.SeHaModificado = true;
                    // Unlike the other settings, a change to the multiplier decimals is also
                    // raised on this handler, ahead of the common change event.
                    this.lVxy3y8BHs?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(DecimalesDeMultiplicador),
                                                                                      typeof(int),
                                                                                      intValorAnterior,
                                                                                      intNuevoValor));
                    this.GITyKJhDj2?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(this.DecimalesDeMultiplicador),
                                                                                      typeof(int),
                                                                                      intValorAnterior,
                                                                                      intNuevoValor));

                    NotificarAVistaCambioEnLaPropiedad(nameof(DecimalesDeMultiplicador));
                    // Views are repainted in full after this change, since the decimal count
                    // alters how every measurement line is displayed.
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
            get { return GS64tnqhvy; }
            set
            {
                if (GS64tnqhvy != value)
                {
                    // The undo step is recorded before the field changes, so it can hold the old
                    // value; the description text is formatted from the field, which at this point
                    // still holds the previous currency.
                    this.Documento.DeshacerRehacer.PropiedadModificada<TipoDeDivisa>(this,
                                                                                     () => Divisa,
                                                                                     string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_DivisaCambiada,
                                                                                                   GS64tnqhvy.ToString(),
                                                                                                   value.ToString()));

                    // The previous currency must be captured before the field is overwritten,
                    // because the change event and the price conversion both need the old and the
                    // new currency.
                    TipoDeDivisa enmDivisaAnterior = GS64tnqhvy;
                    GS64tnqhvy = value;
                    this.Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nameof(Divisa));
                    // Views are notified and the change event is raised before prices are
                    // converted, so listeners see the new currency while prices are still in the
                    // old one.
                    this.GITyKJhDj2?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(Divisa),
                                                                                      typeof(TipoDeDivisa),
                                                                                      enmDivisaAnterior,
                                                                                      value));

                    // Prices are converted only when the model configuration asks for it and no
                    // progress task is running; otherwise the currency label changes but every
                    // stored price keeps its number as it was.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConvertirPreciosAlCambiarDivisa &&
                        !InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.HayAlgunaTareaEnEjecución)
                        ConvertirDivisa(enmDivisaAnterior,
                                        GS64tnqhvy);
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
            get { return clK4wnAgJW; }
            set
            {
                if (clK4wnAgJW != value)
                {
                    // The previous value is kept here so the change event can report both the old
                    // and the new factor.
                    decimal decVorAnterior = clK4wnAgJW;
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => CostesIndirectos,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_CostesIndirectosCambiados,
                                                                                              clK4wnAgJW,
                                                                                              value));
                    // The field is written only after the undo step has been recorded, the same
                    // order as in every other setting of this class.
                    clK4wnAgJW = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CostesIndirectos));
                    this.GITyKJhDj2?.Invoke(this,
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
            get { return OE04hZrG8A; }
            set
            {
                if (OE04hZrG8A != value)
                {
                    decimal decVorAnterior = OE04hZrG8A;
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => GastosGenerales,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_GastosGeneralesCambiados,
                                                                                              OE04hZrG8A,
                                                                                              value));
                    OE04hZrG8A = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(GastosGenerales));
                    this.GITyKJhDj2?.Invoke(this,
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
            get { return uF14sx4tJ9; }
            set
            {
                if (uF14sx4tJ9 != value)
                {
                    decimal decValorAnterior = uF14sx4tJ9;
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => BeneficioIndustrial,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_BeneficioIndustrialCambiado,
                                                                                              uF14sx4tJ9,
                                                                                              value));
                    uF14sx4tJ9 = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(BeneficioIndustrial));
                    this.GITyKJhDj2?.Invoke(this,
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
            get { return npD4WN6smM; }
            set
            {
                if (npD4WN6smM != value)
                {
                    decimal decValorAnterior = npD4WN6smM;
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => Baja,
                                                                                String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_BajaCambiada,
                                                                                              npD4WN6smM,
                                                                                              value));
                    npD4WN6smM = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Baja));
                    this.GITyKJhDj2?.Invoke(this,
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
            get { return z8p4TCDOee; }
            set
            {
                if (z8p4TCDOee != value)
                {
                    decimal decValorAnterior = z8p4TCDOee;
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => Iva,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_IvaCambiado,
                                                                                              z8p4TCDOee,
                                                                                              value));
                    z8p4TCDOee = value;
                    this.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Iva));
                    this.GITyKJhDj2?.Invoke(this,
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
            get { return eon4bhTtCU; }
            set
            {
                // The change is accepted only while the document has at most one certification;
                // with two or more the new value is silently dropped and the stored retention
                // stays as it was.
                if (eon4bhTtCU != value &&
                    this.Documento.Certificaciones.ColecciónDeCertificaciones.Count <= 1)
                {
                    decimal decValorAnterior = eon4bhTtCU;
                    this.Documento.DeshacerRehacer.PropiedadModificada<decimal>(this,
                                                                                () => RetenciónEnCertificaciones,
                                                                                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RetenciónEnCertificacionesCambiado,
                                                                                              eon4bhTtCU,
                                                                                              value));
                    eon4bhTtCU = value;
                    this.Documento.SeHaModificado = true;
                    this.GITyKJhDj2?.Invoke(this,
                                            new ArgumentosDelEventoDeObjetoModificado(nameof(RetenciónEnCertificaciones),
                                                                                      typeof(decimal),
                                                                                      decValorAnterior,
                                                                                      value));
                }

                // The view is notified even when the value was rejected or unchanged, so a bound
                // editor that showed the attempted value is repainted back to the stored one.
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
            // This is the only collection here that is both shown in the property grid and
            // serialised under its own name.
            get { return erp4gtZqh8; }
            // The collection is replaced only from inside this class; callers change its contents,
            // never the instance itself.
            private set { erp4gtZqh8 = value; }
        }

        /// <summary>
        /// Obtiene o estable la lista de unidades a utilizar para las informaciones técnicas del documento.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public ObjetoExpansible UnidadesDeInformacionesTécnicas
        {
            get { return U3D48r3Hh1; }
            private set { U3D48r3Hh1 = value; }
        }

        /// <summary>
        /// Obtiene o establece las líneas paramétricas.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [JsonProperty(PropertyName = "LíneasParamétricas",
                      Order = int.MaxValue)]
        public ColecciónObservableConcurrente<LíneaParamétrica> LíneasParamétricas
        {
            get { return Xp84PkWut9; }
            // Internal setter so the library can swap in the whole collection, for example while a
            // document is loaded.
            internal set { Xp84PkWut9 = value; }
        }

        /// <summary>
        /// Obtiene o establece las sentencias paramétricas.
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.Browsable(false)]
        public HashSet<SentenciaParamétrica> SentenciasParamétricas
        {
            get { return cAv4pGcRWC; }
            private set { cAv4pGcRWC = value; }
        }

        /// <remarks>
        /// No debe persistir ni estar disponible a través de la consola.
        /// </remarks>
        [System.ComponentModel.Browsable(false)]
        [JsonIgnore]
        public string ComentarioSobreLaSelecciónDeParámetros
        {
            get { return MB1476SGiK; }
            set
            {
                if (MB1476SGiK != value)
                {
                    // This text is neither recorded for undo nor marks the document modified; it
                    // only refreshes the views, which fits its being kept out of persistence.
                    MB1476SGiK = value;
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
            get { return Npf4qMiT6F; }
            private set { Npf4qMiT6F = value; }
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
            get { return n964EWCUp8; }
            private set { n964EWCUp8 = value; }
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
