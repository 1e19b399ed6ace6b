using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Newtonsoft.Json;
using NLog;
using CategoríaAMostrarAttribute = BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.CategoríaAMostrarAttribute;
using DescripciónAMostrarAttribute = BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.DescripciónAMostrarAttribute;
using NombreAMostrarAttribute = BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
	{
		/// <summary>
		/// Esta clase representa una descomposición simple o una descomposición dentro de un documento de MAMBA.
		/// </summary>
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_NombreDeClaseTexto")]
		public partial class Descomposición : Utilities.Clases.Modelos.Base.NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable, IAncestroDeImagen, ICustomTypeDescriptor
		{
			#region Miembros de instancia

			#region Privados
			
			#region Campos readonly

			/// <summary>
			/// One logger shared by every instance.
			/// </summary>
			private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

			#endregion Campos readonly

			#region Campos

			#region Eventos

			private Utilities.Clases.Modelos.Eventos.EventoDeObjetoModificado eventoDeCambioDeFactoORendimiento;

			private Utilities.Clases.Modelos.Eventos.EventoDeObjetoModificado eventoDeCambioDeCódigoDePorcentaje;

			private Utilities.Clases.Modelos.Eventos.EventoDeObjetoModificado eventoDeActualizaciónDeConceptoDerivado;

			private EventHandler<ArgumentosDeValorCertificadoCambiado> eventoDeValorCertificadoCambiado;

			#endregion Eventos

			#region De serialización

			[JsonProperty(PropertyName = "expandida")]
			private bool expandida;

			private EstadoDeDescomposición estado;

			[JsonProperty(PropertyName = "congelaciónDeMediciones")]
			private bool? congelaciónDeMediciones;

			#endregion De serialización
			
			#region Otros campos

			/// <summary>
			/// Shared across all instances and filled concurrently, hence a concurrent collection.
			/// </summary>
			[Browsable(false)]
			[JsonIgnore]
			private static readonly ConcurrentBag<DescriptorDePropiedadPersonalizado> _descriptoresPersonalizados;

			/// <summary>
			/// Cache behind Precio. Null means not yet computed.
			/// </summary>
			[JsonIgnore]
			internal decimal? ImporteBase;

			private ObjetoExpansible preciosPorRótulo;

			/// <summary>
			/// Cache behind Importe. Null means not yet computed.
			/// </summary>
			internal decimal? Cantidad;
			private ObjetoExpansible importesPorRótulo;
			private ObjetoExpansible variacionesDePrecioPorRótulo;
			#endregion Otros campos

			#region De serialización
			
			[JsonProperty(PropertyName = "conceptoPadre")]
			private Concepto conceptoPadre;

			[JsonProperty(PropertyName = "conceptoHijo")]
			private Concepto conceptoHijo;

			[JsonProperty(PropertyName = "factorDeRendimiento")]
			private decimal factorDeRendimiento;

			[JsonProperty(PropertyName = "rendimiento")]
			private decimal rendimiento;

			[JsonProperty(PropertyName = "códigoDePorcentaje")]
			private string códigoDePorcentaje;

			private ColecciónObservableConcurrente<Medición> mediciones;

			private ColecciónObservableConcurrente<Medición> medicionesUtilizadasParaCálculo;

			private ColecciónObservableConcurrente<Medición> medicionesAñadidasAutomáticamente;
			
			private ObjetoExpansible notasSobreMediciones;

			[JsonProperty(PropertyName = "tipoDeResiduo")]
			internal TipoDeResiduo? tipoDeResiduo;

			[JsonProperty(PropertyName = "factorDeResiduo")]
			internal decimal factorDeResiduo;

			/// <summary>
			/// Waste quantities are kept apart from the factor so the amount before the waste
			/// factor stays available.
			/// </summary>
			internal decimal? CantidadSinFactorDeResiduo;

			internal decimal? CantidadAcumuladaSinFactorDeResiduo;

			private ColecciónObservableConcurrente<ValorCertificado> valoresCertificados;

			#endregion De serialización

			#region Otros campos

			[JsonIgnore]
			private decimal importeDeAumento;

			[JsonIgnore]
			private decimal importeDeDisminución;

			[JsonIgnore]
			private decimal importeRecibido;

			[JsonIgnore]
			private decimal importeFacturado;

			[JsonIgnore]
			private decimal importeDeFechaValorada;
			
			private IndicadoresDeAutomatización indicadoresDeAutomatización;

			private ColecciónObservableConcurrente<Medición> medicionesManuales;

			private ObjetoExpansible informacionesTécnicas;

			private decimal? volumenDeResiduo, masaDeResiduo;

			private decimal cuantíaCertificadaParcial, cuantíaCertificadaAOrigen, porcentajeCertificadoAOrigen, porcentajeCertificadoParcial, porcentajeCertificadoAOrigenAnterior;

			private bool certificada;

			/// <summary>
			/// Indica que la recodificación encontró en esta línea un concepto hijo derivado.
			/// </summary>
			[JsonIgnore]
			internal bool HabíaConceptoHijoDerivado;

			#endregion Otros campos
			
			#endregion Campos

			#endregion Privados

			#region Públicos

			#region Eventos

			/// <summary>
			/// Este evento salta cuando los valores de los campos "Factor", "Rendimiento" o ambos son modificados. De esta forma, este evento puede ser reutilizado por las vistas para subscribirse a él tanto si se modifica uno como otro campo.
			/// </summary>
			[Browsable(false)]
			public event EventoDeObjetoModificado EventoDeCambioDeFactoORendimiento
			{
				add
				{
					// Lock-free subscription. The handler list is rebuilt and swapped in only if
					// the field still holds the list read before. Otherwise the loop retries, so
					// concurrent subscribers never overwrite each other.
					EventoDeObjetoModificado evLocal = eventoDeCambioDeFactoORendimiento;
					EventoDeObjetoModificado evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventoDeObjetoModificado evLocalDeseado = (EventoDeObjetoModificado)Delegate.Combine(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeCambioDeFactoORendimiento, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
				remove
				{
					// Same compare-and-swap loop for removal. Removing a handler that is not
					// subscribed leaves the list as it was, and removing the last one leaves the
					// field null.
					EventoDeObjetoModificado evLocal = eventoDeCambioDeFactoORendimiento;
					EventoDeObjetoModificado evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventoDeObjetoModificado evLocalDeseado = (EventoDeObjetoModificado)Delegate.Remove(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeCambioDeFactoORendimiento, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
			}

			/// <summary>
			/// Este evento salta cuando el campo "CódigoDePorcentaje" es modificado. De esta forma, este evento puede ser utilizado por las vistas para subscribirse a él y reaccionar de forma acorde.
			/// </summary>
			[Browsable(false)]
			public event EventoDeObjetoModificado EventoDeCambioDeCódigoDePorcentaje
			{
				add
				{
					// Same lock-free add as the factor-or-yield event, applied to the
					// percentage-code event.
					EventoDeObjetoModificado evLocal = eventoDeCambioDeCódigoDePorcentaje;
					EventoDeObjetoModificado evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventoDeObjetoModificado evLocalDeseado = (EventoDeObjetoModificado)Delegate.Combine(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeCambioDeCódigoDePorcentaje, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
				remove
				{
					EventoDeObjetoModificado evLocal = eventoDeCambioDeCódigoDePorcentaje;
					EventoDeObjetoModificado evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventoDeObjetoModificado evLocalDeseado = (EventoDeObjetoModificado)Delegate.Remove(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeCambioDeCódigoDePorcentaje, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
			}

			/// <summary>
			/// Este evento salta cuando se actualiza un concepto derivado en la descomposición principal.
			/// </summary>
			[Browsable(false)]
			public event EventoDeObjetoModificado EventoDeActualizaciónDeConceptoDerivado
			{
				add
				{
					// Same lock-free add, applied to the derived-concept event.
					EventoDeObjetoModificado evLocal = eventoDeActualizaciónDeConceptoDerivado;
					EventoDeObjetoModificado evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventoDeObjetoModificado evLocalDeseado = (EventoDeObjetoModificado)Delegate.Combine(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeActualizaciónDeConceptoDerivado, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
				remove
				{
					EventoDeObjetoModificado evLocal = eventoDeActualizaciónDeConceptoDerivado;
					EventoDeObjetoModificado evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventoDeObjetoModificado evLocalDeseado = (EventoDeObjetoModificado)Delegate.Remove(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeActualizaciónDeConceptoDerivado, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
			}

			/// <summary>
			/// Este evento salta cuando se actualiza un valor certificado en la descomposición principal.
			/// </summary>
			[Browsable(false)]
			public event EventHandler<ArgumentosDeValorCertificadoCambiado> EventoDeValorCertificadoCambiado
			{
				add
				{
					// Same lock-free add, applied to the certified-value event.
					EventHandler<ArgumentosDeValorCertificadoCambiado> evLocal = eventoDeValorCertificadoCambiado;
					EventHandler<ArgumentosDeValorCertificadoCambiado> evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventHandler<ArgumentosDeValorCertificadoCambiado> evLocalDeseado = (EventHandler<ArgumentosDeValorCertificadoCambiado>)Delegate.Combine(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeValorCertificadoCambiado, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
				remove
				{
					EventHandler<ArgumentosDeValorCertificadoCambiado> evLocal = eventoDeValorCertificadoCambiado;
					EventHandler<ArgumentosDeValorCertificadoCambiado> evLocalAntes;
					do
					{
						evLocalAntes = evLocal;
						EventHandler<ArgumentosDeValorCertificadoCambiado> evLocalDeseado = (EventHandler<ArgumentosDeValorCertificadoCambiado>)Delegate.Remove(evLocalAntes, value);
						evLocal = System.Threading.Interlocked.CompareExchange(ref eventoDeValorCertificadoCambiado, evLocalDeseado, evLocalAntes);
					} while (evLocal != evLocalAntes);
				}
			}

			#endregion Eventos

			#region No de serialización

			/// <summary>
			/// Esta propiedad indica el documento al que pertenece esta descomposición.
			/// </summary>
			[Browsable(false)]
			[JsonIgnore]
			public Documento Documento { get => this.ConceptoHijo?.Documento ?? this.ConceptoPadre?.Documento; set => this.ConceptoHijo.Documento = value; }

			/// <summary>
			/// Esta propiedad indica si la descomposición está expandida en la vista de árbol de conceptos.
			/// </summary>
			[JsonIgnore]
			[Browsable(false)]
			public bool Expandida
				{
				get => this.expandida;
				set {
					// Views are notified only on a real change, so setting the same value triggers
					// no refresh.
					if (this.expandida != value)
					{
						this.expandida = value;
						this.NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(-(488190987)) ^ -488206681));
					}
				}
			}

			#endregion No de serialización
			
			#region De serialización
			
			/// <summary>
			/// Esta propiedad indica el estado en que se encuentre esta descomposición en relación a si afecta o no al documento.
			/// </summary>
			[JsonProperty(PropertyName = "Estado")]
			[Browsable(true)]
			[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_EstadoTexto")]
			[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_EstadoDescripción")]
			[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_EstadoCategoría")]
			public EstadoDeDescomposición Estado { get => this.estado; private set => this.estado = value; }

			/// <summary>
			/// Esta propiedad indica si las mediciones están congeladas.
			/// </summary>
			[JsonIgnore]
			[Browsable(false)]
			[DisponibilidadEnExportación(TipoDeValorMamba.Booleano, new TiposDeObjetoDeOrdenDeIteración[]{TiposDeObjetoDeOrdenDeIteración.Todos})]
			[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_CongelaciónDeMedicionesTexto")]
			[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_CongelaciónDeMedicionesDescripción")]
			[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_CongelaciónDeMedicionesCategoría")]
			public bool? CongelaciónDeMediciones
			{
				get => this.congelaciónDeMediciones;
				set
				{
					// Null is a separate state from false, and changing between null and false
					// also notifies the views.
					if (this.congelaciónDeMediciones != value)
					{
						this.congelaciónDeMediciones = value;
						this.NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1287649418 ^ 1287634402));
					}
				}
			}
			
			/// <summary>
			/// Esta propiedad indica el peso respecto el importe total del resto de descomposiciones.
			/// </summary>
			[JsonIgnore]
			[Browsable(true)]
			[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeRespectoDelTotalTexto")]
			[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeRespectoDelTotalDescripción")]
			[DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, new TiposDeObjetoDeOrdenDeIteración[]{TiposDeObjetoDeOrdenDeIteración.Capítulo})]
			[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeRespectoDelTotalCategoría")]
			public decimal PorcentajeRespectoDelTotal => this.Documento.DescomposiciónRaiz.First().Importe > 0M ? this.Importe / this.Documento.DescomposiciónRaiz.First().Importe : 0M;
			
			/// <summary>
			/// Esta propiedad indica el precio unitario del concepto hijo en la descomposición, ya sea el precio guardado en el concepto hijo o el resultado de sumar el ajuste por mayor o menor precio y la diferencia acumulada de las medidas. También puede utilizarse este campo para forzar mediante escritura el importe del concepto hijo. Este valor es el que proviene del presupuesto original, sin tener en cuenta los importes de mayores, menores y/o envoltura.
			/// </summary>
			[JsonIgnore]
			[Browsable(true)]
			[CategoríaAMostrar("MAMBAlibrary_Atributos_Concepto_ImporteCategoría")]
			[DescripciónAMostrar("MAMBAlibrary_Atributos_Concepto_ImporteDescripción")]
			[DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new TiposDeObjetoDeOrdenDeIteración[]{TiposDeObjetoDeOrdenDeIteración.Todos})]
			[NombreAMostrar("MAMBAlibrary_Atributos_Concepto_ImporteTexto")]
			public decimal Precio
				{
				get
				{
					// Cached unit price, looked up for the document's selected label only while
					// ImporteBase is null. A missing price is stored as 0, so later reads skip the
					// lookup until the cache is cleared. Changing the selected label does not
					// refresh this value by itself.
					if (!this.ImporteBase.HasValue)
					{
						this.ImporteBase = this.CalcularPrecio(this.Documento.RótuloDeIdentificaciónSeleccionado, true);
						if (!this.ImporteBase.HasValue) this.ImporteBase = 0;
					}
					return this.ImporteBase.Value;
				}

				set
					{
						// The edit goes ahead only when the value differs, the child concept is
						// unlocked, tree editing is allowed by configuration and the child's type
						// is not the excluded one. Otherwise the assignment is silently ignored.
						if (this.Precio != value && this.ConceptoHijo.Desbloqueado && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos && this.ConceptoHijo.Tipo != TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(-(1105016616)) ^ -1105005602))
						{
							// A simple child with no price under the selected label first gets
							// one, copied from its first price and stamped with the current time.
							// Its amount, like that of any other child, is then adjusted through
							// AjustarImporteDeConceptoYActualizar.
							if (this.ConceptoHijo.EsSimple && !this.ConceptoHijo.TienePrecioAsociadoARótulo(this.Documento.RótuloDeIdentificaciónSeleccionado))
							{
								this.ConceptoHijo.AñadirPrecio(this.Documento.RótuloDeIdentificaciónSeleccionado, this.ConceptoHijo.Precios.First().ValorDePrecio, DateTime.Now, true);
								this.AjustarImporteDeConceptoYActualizar(value);

							}
							else
							{
								this.AjustarImporteDeConceptoYActualizar(value);
							}
							
						}
					}
			}

			[JsonIgnore]
			[Browsable(false)]
			public ObjetoExpansible PreciosPorRótulo { get => this.preciosPorRótulo; private set => this.preciosPorRótulo = value; }

			/// <summary>
			/// Esta propiedad indica el importe que resulta de multiplicar el precio de ConceptoHijo por la propiedad FactorDeRendimiento o por efecto FactorDeRendimiento. Este valor es el que proviene del presupuesto original, sin tener en cuenta los importes de mayores, menores y/o envoltura.
			/// </summary>
			[JsonIgnore]
			[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_ImporteCategoría")]
			[Browsable(true)]
			[DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new TiposDeObjetoDeOrdenDeIteración[]{TiposDeObjetoDeOrdenDeIteración.Todos})]
			[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_ImporteDescripción")]
			[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_ImporteTexto")]
			public decimal Importe
				{
				get
				{
					// Cached amount, recomputed only while Cantidad is null. Whatever changes the
					// factor, the yield or the price must clear Cantidad, or this getter keeps
					// returning the old amount. A negative decimals setting in the document means
					// 9 decimals. The factor and the yield are each rounded with the configured
					// midpoint rule. Their product is then rounded to the yield's decimals, also
					// with the configured midpoint rule. The product is multiplied by the price rounded to price
					// decimals, and the result is rounded again to price decimals. Example with 2
					// decimals everywhere: factor 1.25 and yield 2.50 give 3.125. That rounds to
					// 3.12 (to even) or 3.13 (away from zero), and with a price of 10.00 the amount is 31.20 or 31.30.
					if (!this.Cantidad.HasValue) this.Cantidad = Math.Round(
						Math.Round(
							Math.Round(this.FactorDeRendimiento, this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) *
							Math.Round(this.Rendimiento, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero),
							this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) *
						Math.Round(this.Precio, this.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero),
						this.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
					return this.Cantidad.Value;
				}
			}

			[JsonIgnore]
			[Browsable(false)]
			public ObjetoExpansible ImportesPorRótulo { get => this.importesPorRótulo; private set => this.importesPorRótulo = value; }
			
			[JsonIgnore]
			[Browsable(false)]
			public ObjetoExpansible VariacionesDePrecioPorRótulo { get => this.variacionesDePrecioPorRótulo; private set => this.variacionesDePrecioPorRótulo = value; }
			
			
			/// <summary>
			/// Esta propiedad indica el concepto padre de la descomposición.
			/// </summary>
			[JsonIgnore]
			[Browsable(false)]
			[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_ConceptoPadreTexto")]
			[DisponibilidadEnExportación(TipoDeValorMamba.Concepto, new TiposDeObjetoDeOrdenDeIteración[]{TiposDeObjetoDeOrdenDeIteración.Todos})]
			public Concepto ConceptoPadre
				{
				get => this.conceptoPadre;
				set
					{
						if (this.conceptoPadre != value)
						{
							// The undo batch is opened before the change is recorded. This groups
							// the recorded property change and the modified flag into one undo
							// step. It is opened only when the new parent belongs to a document.
							bool loteStarted;

							if (value.Documento != null)
							{
								loteStarted = value.Documento.DeshacerRehacer.ComenzarLote(string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Descomposición_ConceptoPadreCambiado, this.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, this.conceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, value.ValorDeCódigoAsociadoARótuloSeleccionado), this.ConceptoHijo.EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(~-679103490 ^ 679114177) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1203181135 ^ 1203187661));
							}
							else
							{
								loteStarted = false;
							}

							// The previous parent is kept so the event below can report both the
							// old and the new value.
							Concepto conceptoAnterior = this.conceptoPadre;

							// Recorded before the field is assigned, so the undo entry reads the
							// current parent through the getter as the value to restore.
							value.Documento?.DeshacerRehacer.PropiedadModificada(this, () => this.ConceptoPadre, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Descomposición_ConceptoPadreCambiado, this.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, this.conceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado, value.ValorDeCódigoAsociadoARótuloSeleccionado), this.ConceptoHijo.EsCapítulo ? TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(-(1483392303)) ^ -1483406575) : TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(439869951 - 1160410309) ^ -720546632));
							
							this.conceptoPadre = value;

							// Parent changes are raised through the factor-or-yield event, so
							// views that recalculate on that event also react to a move.
							this.eventoDeCambioDeFactoORendimiento?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(2014482078 << 4 ^ -2128040838), typeof(Concepto), conceptoAnterior, this.conceptoPadre));

							if (value.Documento != null) value.Documento.SeHaModificado = true;
							// Closed only if this setter opened it, so a batch started elsewhere
							// is not ended here.
							if (loteStarted) value.Documento.DeshacerRehacer.FinalizarLote();
							
							// Views are notified last, after the undo batch is closed and the
							// document is flagged as modified.
							this.NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(-1437542896 + -1059075975) ^ 1798363923));
						}
					}
			}

			#endregion De serialización
			
			#endregion Públicos
			
			#endregion Miembros de instancia
		}
	}
