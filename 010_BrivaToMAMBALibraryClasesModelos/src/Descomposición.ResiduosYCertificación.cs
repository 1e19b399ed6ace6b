/*
 * Extends the decomposition line with residue volume and share, certification quantities and
 * percentages, event handlers that keep views and the measurement list in step, and a recursive
 * unit price calculation. Each rounding uses the document's general decimals, with 9 places when
 * the configured count is negative. The single model configuration chooses between
 * midpoint-to-even and away-from-zero rounding. The certification setters act only while an active
 * certification exists and is not closed, and they hand the rounded value to the Certificar
 * methods instead of writing the backing fields. CalcularPrecio recurses through the child
 * concept's own decomposition and, for one concept type, through the preceding siblings under the
 * same parent.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using ConcurrentCollections;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	public partial class Descomposición : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable
	{
		/// <summary>
		/// Volumen de residuo.
		/// </summary>
		[JsonIgnore]
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_VolumenDeResiduoTexto")]
		[DisponibilidadEnExportación(TipoDeValorMamba.Volumen, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		[Browsable(true)]
		public decimal VolumenDeResiduo
		{
			get
			{
				// Computed on first read and cached in the nullable field. The technical
				// information whose code matches the fixed string is evaluated recursively, turned
				// into text and parsed back as a number, and anything non-numeric becomes 0. The
				// getter never resets the field, so the value stays until the field is set back to
				// null.
				if (volumenDeResiduo == null)
					volumenDeResiduo = CalcularInformaciónTécnicaRecusivamente(Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(información => información.CódigoIT != null && información.CódigoIT.Equals("Nib12mKLEuM7JIGJAS1YYg==")), true).ToString().EsNúmero(out decimal? volumen) ? volumen.Value : 0;

				return volumenDeResiduo.Value;
			}
		}

		/// <summary>
		/// Porcentaje de volumen de residuo.
		/// </summary>
		[JsonIgnore]
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeDeVolumenDeResiduoTexto")]
		[DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		[Browsable(true)]
		public decimal PorcentajeDeVolumenDeResiduo
		{
			get
			{
				// Gives this line's residue as a share of the first root decomposition's residue,
				// for example 12.5 over 50 gives 0.25. A root volume of 0 returns 0 instead of
				// dividing. The result is rounded to DecimalesDeRendimiento, or to 9 places when
				// that is negative.
				return (Documento.DescomposiciónRaiz.First().VolumenDeResiduo == 0) ? 0 : (Math.Round(VolumenDeResiduo / Documento.DescomposiciónRaiz.First().VolumenDeResiduo, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
			}
		}

		/// <summary>
		/// Concepts of one fixed type taken from the child concept's document; callers must check
		/// for null.
		/// </summary>
		[JsonIgnore]
		public ConcurrentHashSet<Concepto> ConceptosDisponiblesComoComponentesAdicionalesDeResiduo
		{
			get
			{
				// A failed lookup returns null, not an empty set.
				if (!(ConceptoHijo.Documento.Conceptos.IntentarObtenerConceptosPorTipo("cathey@163.com", out ConcurrentHashSet<Concepto> conceptos)))
					return null;

				return conceptos;
			}
		}
		/// <summary>
		/// Shares the child concept's image collection instead of keeping its own.
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public ColecciónObservableConcurrente<Uri> Imágenes => (ConceptoHijo as IAncestroDeImagen).Imágenes;
		[JsonProperty("ValoresCertificados")]
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_ValoresCertificadosTexto")]
		public ColecciónObservableConcurrente<ValorCertificado> ValoresCertificados
		{
			// Only this class can replace the collection; outside code changes its contents.
			get => valoresCertificados; private set => valoresCertificados = value;
		}
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoParcialTexto")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoParcialCategoría")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoParcialDescripción")]
		[Browsable(true)]
		[JsonIgnore]
		[DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		public decimal PorcentajeCertificadoParcial
		{
			get => porcentajeCertificadoParcial;
			set
			{
				// The incoming value is first rounded to the performance decimals, so 0.123456
				// with 4 decimals becomes 0.1235, and it is certified only when it differs from
				// the stored value. With no active certification, or a closed one, the assignment
				// is ignored. The backing field is not written here: CertificarPorcentajeParcial
				// receives the active certification and the rounded value.
				if (Documento.Certificaciones.CertificaciónActiva != null && Documento.Certificaciones.CertificaciónActiva.NoCerrada && porcentajeCertificadoParcial != Math.Round(value, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))
					CertificarPorcentajeParcial(Documento.Certificaciones.CertificaciónActiva, Math.Round(value, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
			}
		}
		/// <summary>
		/// Porcentaje certificado a origen.
		/// </summary>
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenTexto")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenCategoría")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenDescripción")]
		[Browsable(true)]
		[JsonIgnore]
		[DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		public decimal PorcentajeCertificadoAOrigen
		{
			get => porcentajeCertificadoAOrigen;
			set
			{
				// Applies the same guard and rounding as the partial percentage to the cumulative
				// figure and passes it to CertificarPorcentajeAOrigen.
				if (Documento.Certificaciones.CertificaciónActiva != null && Documento.Certificaciones.CertificaciónActiva.NoCerrada && porcentajeCertificadoAOrigen != Math.Round(value, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))
					CertificarPorcentajeAOrigen(Documento.Certificaciones.CertificaciónActiva, Math.Round(value, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
			}
		}
		/// <summary>
		/// Porcentaje certificado a origen de origen anterior.
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenAnteriorTexto")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenAnteriorCategoría")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_PorcentajeCertificadoAOrigenAnteriorDescripción")]
		[DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		public decimal PorcentajeCertificadoAOrigenAnterior
		{
			get => porcentajeCertificadoAOrigenAnterior;
			set
			{
				// Unlike the other certification setters, this one stores the value directly,
				// needs no open certification, and notifies views only when the value actually
				// changes.
				if (porcentajeCertificadoAOrigenAnterior != value)
				{
					porcentajeCertificadoAOrigenAnterior = value;

					NotificarAVistaCambioEnLaPropiedad(new string[] { "vxLZ8aiCSteHFAG23C2vW6OgYGeux17FzyIh3wdoVM0=" });
				}
			}
		}
		/// <summary>
		/// Cuatía certificada parcial.
		/// </summary>
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaParcialTexto")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaParcialCategoría")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaParcialDescripción")]
		[DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		[Browsable(true)]
		[JsonIgnore]
		public decimal CuantíaCertificadaParcial
		{
			get => cuantíaCertificadaParcial;
			set
			{
				// A chapter's quantity is rounded with the price decimals and any other line's
				// with the performance decimals, matching ImporteCertificadoParcial, which returns
				// a chapter's quantity unchanged as its amount. With 2 decimals, 10.005 rounds to
				// 10.00 to even and to 10.01 away from zero. Otherwise this follows the same guard
				// and delegation as the percentage setters.
				if (Documento.Certificaciones.CertificaciónActiva != null && Documento.Certificaciones.CertificaciónActiva.NoCerrada && cuantíaCertificadaParcial != Math.Round(value, (ConceptoHijo.EsCapítulo) ? (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios) : (Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento), ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))
					CertificarCuantíaParcial(Documento.Certificaciones.CertificaciónActiva, Math.Round(value, (ConceptoHijo.EsCapítulo) ? (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios) : (Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento), ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
			}
		}
		/// <summary>
		/// Cuatía certificada a origen.
		/// </summary>
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaAOrigenTexto")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaAOrigenCategoría")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_Descomposición_CuantíaCertificadaAOrigenDescripción")]
		[DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		[Browsable(true)]
		[JsonIgnore]
		public decimal CuantíaCertificadaAOrigen
		{
			get => cuantíaCertificadaAOrigen;
			set
			{
				// Follows the same rounding rule as the partial quantity, applied to the
				// cumulative quantity and handed to CertificarCuantíaAOrigen.
				if (Documento.Certificaciones.CertificaciónActiva != null && Documento.Certificaciones.CertificaciónActiva.NoCerrada && cuantíaCertificadaAOrigen != Math.Round(value, (ConceptoHijo.EsCapítulo) ? (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios) : (Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento), ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))
					CertificarCuantíaAOrigen(Documento.Certificaciones.CertificaciónActiva, Math.Round(value, (ConceptoHijo.EsCapítulo) ? (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios) : (Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento), ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
			}
		}
		/// <summary>
		/// Imóorte certificado parcial.
		/// </summary>
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_ImporteCertificadoParcialTexto")]
		[Browsable(true)]
		[JsonIgnore]
		[DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		public decimal ImporteCertificadoParcial => (!ConceptoHijo.EsCapítulo) ? Math.Round(CuantíaCertificadaParcial * Precio, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) : CuantíaCertificadaParcial;
		/// <summary>
		/// Imóorte certificado a origen.
		/// </summary>
		[NombreAMostrar("MAMBAlibrary_Atributos_Descomposición_ImporteCertificadoAOrigenTexto")]
		[Browsable(true)]
		[JsonIgnore]
		[DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new TiposDeObjetoDeOrdenDeIteración[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
		public decimal ImporteCertificadoAOrigen => (!ConceptoHijo.EsCapítulo) ? Math.Round(CuantíaCertificadaAOrigen * Precio, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) : CuantíaCertificadaAOrigen;

		/// <summary>
		/// Calidad de certificación digital de la descomposición.
		/// </summary>
		[Browsable(false)]
		public IndicadoresDeAutomatización CalidadBim { get => indicadoresDeAutomatización; private set => indicadoresDeAutomatización = value; }

		/// <summary>
		/// Runs when the child concept's type changes.
		/// </summary>
		private void AlModificarseTipoDeConcepto(object sender, ArgumentosDelEventoDeObjetoModificado argumentos)
		{
			// Residue type and factor are cleared unless the concept is simple and the new value
			// equals one of the two fixed codes. A non-simple concept always loses them, whatever
			// the new type.
			if (!(sender as Concepto).EsSimple || !(argumentos.NuevoValor as string).Equals("Un6OAG+vUwKD7HL1r4gG9A==") && !(argumentos.NuevoValor as string).Equals("M65kbGp9dEIv1U6wuzDfVA=="))
			{
				TipoDeResiduo = null;
				FactorDeResiduo = 0;
			}

			// Views are told to re-read the fixed property names and then every
			// technical-information key, because a type change can alter those values.
			NotificarAVistaCambioEnLaPropiedad(new string[] { "Nib12mKLEuM7JIGJAS1YYg==", "CjUaVI9qaES66IfKk8ZSog==", "6JabQFCFf5Gv9PgmXNY6gg==", "YIKj/D5s3ZYdIG31xJdy1g==" });
			NotificarAVistaCambioEnLaPropiedad(InformacionesTécnicas.Keys.ToArray());
		}
		private void AlModificarseObjeto(object sender, ArgumentosDelEventoDeObjetoModificado argumentos)
		{
			// Any change to the watched object notifies two fixed property names and then
			// refreshes the visual controls, passing false.
			NotificarAVistaCambioEnLaPropiedad(new string[] { "v3Ev9L4o5bE78DQ0y6+vKQ==", "Hf/OVUSMjiw354AQ19eZng==" });
			Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);
		}
		private void AlCambiarMediciones(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Mediciones keeps the automatic measurements first and the manual ones after them. An
			// added automatic item goes in at its index in MedicionesAutomáticas, and a manual
			// item at the automatics' Count plus its own index; with 3 automatics, the manual item
			// at index 1 lands at position 4. This needs Mediciones already in that order. Only
			// Add and Remove are handled; other collection actions leave Mediciones unchanged.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
				foreach (Medición medición in e.NewItems)
				{
					if (sender == MedicionesAutomáticas)
						Mediciones.Insert(MedicionesAutomáticas.IndexOf(medición), medición);
					else
						Mediciones.Insert(MedicionesAutomáticas.Count + MedicionesManuales.IndexOf(medición), medición);
					// Registers the item's BIM element and hole identifiers with this line in the
					// document's concepts; removal below unregisters the same combined sequence.
					Documento.Conceptos.AñadirElementoBim(medición.IdentificadoresDeElementosBim.Concat(medición.IdentificadoresDeHuecosBim), this);
				}
			else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
				foreach (object elemento in e.OldItems)
				{
					// Removal finds the item in Mediciones whichever source list raised the event.
					Medición medición = elemento as Medición;
					Mediciones.Remove(medición);
					Documento.Conceptos.EliminarElementoBim(medición.IdentificadoresDeElementosBim.Concat(medición.IdentificadoresDeHuecosBim), this);
				}

			// Visual controls are refreshed only when editing in the concept tree is allowed;
			// otherwise the list changes without a refresh.
			if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
				Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);
		}
		/// <summary>
		/// Returns the unit price for an optional label. A simple concept takes its own price, or
		/// the sibling sum for one type. Every concept then adds, for each of its own sub-lines,
		/// round(round(factor) × round(performance)) × round(sub-line price), with each product
		/// rounded to the price decimals. For example, factor 1, performance 2.5 and a sub-line
		/// price of 4.00 add 10.00. When incluirBloqueados is false, lines whose child concept is
		/// not unlocked are skipped.
		/// </summary>
		internal decimal CalcularPrecio(RótuloDeIdentificación rótulo = null, bool incluirBloqueados = true)
		{
			decimal precio = 0;

			if (ConceptoHijo.EsSimple)
			{
				// For this concept type under a parent, the price is the sum over the siblings
				// that come before this line in the parent's decomposition.
				if (ConceptoHijo.Tipo.Equals("VEHKE4GELp1gheL1xtDoeQ==") && ConceptoPadre != null)
				{
					// The group is the text before the first '%' or '&' of the first code; "GR%12"
					// gives "GR", and a code with neither character is its own group.
					string códigoDeAgrupación = ConceptoHijo.Códigos.First().Valor.Split('%', '&').FirstOrDefault();

					foreach (Descomposición descomposición in ConceptoPadre.Descomposición)
					{
						// Only earlier siblings count. Because the loop stops at this line, the
						// recursion through the parent never reaches this line or any later one.
						if (descomposición == this)
							break;

						if (incluirBloqueados || descomposición.ConceptoHijo.Desbloqueado)
						{
							// A non-empty group keeps only siblings with a code containing the
							// group among its split parts; an empty group keeps every earlier
							// sibling.
							if (!códigoDeAgrupación.Equals(string.Empty) && !descomposición.ConceptoHijo.Códigos.Any((Código código) => código.Valor.Split('%', '&').Contains(códigoDeAgrupación)))
								continue;

							// Siblings are priced with the same incluirBloqueados, so their own
							// locked components are left out too when the caller asks for that.
							precio += Math.Round(Math.Round(Math.Round(descomposición.FactorDeRendimiento, (Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0) ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(descomposición.Rendimiento, (Documento.DatosGenerales.DecimalesDeRendimiento < 0) ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), (Documento.DatosGenerales.DecimalesDeRendimiento < 0) ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(descomposición.CalcularPrecio(rótulo, incluirBloqueados), (Documento.DatosGenerales.DecimalesDePrecios < 0) ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), (Documento.DatosGenerales.DecimalesDePrecios < 0) ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
						}
					}
				}
				else if(!ConceptoHijo.Tipo.Equals("KDku+oQ/RrViViAJuzzKEA=="))
					precio = Math.Round(ConceptoHijo.PrecioAsociadoARótulo(rótulo), (Documento.DatosGenerales.DecimalesDePrecios < 0) ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
			}

			// Runs for every concept, simple or not. A simple concept with its own decomposition
			// therefore gets its own or sibling-based price plus the sum of its sub-lines, while
			// the excluded simple type gets only the sub-lines.
			foreach (Descomposición descomposición in ConceptoHijo.Descomposición)
				if (incluirBloqueados || descomposición.ConceptoHijo.Desbloqueado)
					precio += Math.Round(Math.Round(Math.Round(descomposición.FactorDeRendimiento, (Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0) ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(descomposición.Rendimiento, (Documento.DatosGenerales.DecimalesDeRendimiento < 0) ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), (Documento.DatosGenerales.DecimalesDeRendimiento < 0) ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(descomposición.CalcularPrecio(rótulo, incluirBloqueados), (Documento.DatosGenerales.DecimalesDePrecios < 0) ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), (Documento.DatosGenerales.DecimalesDePrecios < 0) ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

			// When there is no own price and no counted line, the result stays 0.
			return precio;
		}
	}
}
