using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Linq;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// A budget item prepared for export in one phase. Every total is derived from the base item
	/// and CuantíaTotal on each read, so nothing is cached.
	/// </summary>
	public class ConceptoDeExportación
	{
		private Concepto conceptoBase;
		/// <summary>
		/// Concepto base del cúal se ha creado este concepto para exportar en una fase.
		/// </summary>
		[DisponibilidadEnExportación(TipoDeValorMamba.Concepto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConceptoDeExportación_ConceptoBaseTexto))]
		/// <summary>Concepto base del cúal se ha creado este concepto para exportar en una fase.</summary>
		public Concepto ConceptoBase { get => conceptoBase; private set => conceptoBase = value; }

		private decimal cuantíaTotal;
		/// <summary>
		/// <see langword="decimal"/> con la cuantía total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado.
		/// </summary>
		[DisponibilidadEnExportación(TipoDeValorMamba.Rendimiento, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConceptoDeExportación_CuantíaTotalTexto))]
		/// <summary><see langword="decimal"/> con la cuantía total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado.</summary>
		public decimal CuantíaTotal { get => cuantíaTotal; set => cuantíaTotal = value; }

		/// <summary>
		/// <see langword="decimal"/> con el precio total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado.
		/// </summary>
		[DisponibilidadEnExportación(TipoDeValorMamba.Precios, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConceptoDeExportación_PrecioTotalTexto))]
		/// <summary><see langword="decimal"/> con el precio total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado.</summary>
		public decimal PrecioTotal => Math.Round(ConceptoBase.Importe * CuantíaTotal, ConceptoBase.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : ConceptoBase.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

		/// <summary>
		/// <see langword="decimal"/> con la masa total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.
		/// </summary>
		[DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConceptoDeExportación_MasaTotalTexto))]
		/// <summary><see langword="decimal"/> con la masa total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.</summary>
		public decimal MasaTotal
		{
			// Reads the configuration and the technical information on every access, so a change
			// to either shows up in the next read.
			get
			{
				// The mass type is looked up by code. If the project defines no such type,
				// FirstOrDefault yields null and that null is what gets passed to the recursive
				// calculation.
				var informaciónTécnicaEncontrada = ConceptoBase.CalcularInformaciónTécnicaRecusivamente(ConceptoBase.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT == Resources.MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Masa)).ToString();
				// Any result that does not parse as a number gives a total of 0, not an error.
				if (!informaciónTécnicaEncontrada.EsNúmero(out decimal? magnitudUnitaria))
					return 0;

				// Unit mass times quantity, rounded to the magnitude decimals (9 when the setting
				// is negative). For example, 7.85 × 3.2 = 25.12.
				return Math.Round(magnitudUnitaria.Value * CuantíaTotal, ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
			}
		}

		/// <summary>
		/// <see langword="decimal"/> con el volumen total calculado del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.
		/// </summary>
		[DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConceptoDeExportación_VolumenTotalTexto))]
		/// <summary><see langword="decimal"/> con el volumen total calculado del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.</summary>
		public decimal VolumenTotal
		{
			// Same steps as MasaTotal, using the volume information type.
			get
			{
				var informaciónTécnicaEncontrada = ConceptoBase.CalcularInformaciónTécnicaRecusivamente(ConceptoBase.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT == Resources.MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Volumen)).ToString();
				// A non-numeric value gives a volume of 0.
				if (!informaciónTécnicaEncontrada.EsNúmero(out decimal? magnitudUnitaria))
					return 0;

				// Uses the magnitude decimals, not the price decimals. A negative setting falls
				// back to 9 places.
				return Math.Round(magnitudUnitaria.Value * CuantíaTotal, ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
			}
		}

		/// <summary>
		/// <see langword="decimal"/> con la emisión total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.
		/// </summary>
		[DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConceptoDeExportación_EmisiónTotalTexto))]
		/// <summary><see langword="decimal"/> con la emisión total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.</summary>
		public decimal EmisiónTotal
		{
			// Same steps as MasaTotal, using the emission information type.
			get
			{
				var informaciónTécnicaEncontrada = ConceptoBase.CalcularInformaciónTécnicaRecusivamente(ConceptoBase.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT == Resources.MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Emision)).ToString();
				// A non-numeric value gives an emission of 0.
				if (!informaciónTécnicaEncontrada.EsNúmero(out decimal? magnitudUnitaria))
					return 0;

				// Unit emission times quantity, rounded with the shared midpoint rule. For
				// example, 0.125 × 1 at 2 decimals gives 0.12 with round-to-even and 0.13 with
				// away-from-zero.
				return Math.Round(magnitudUnitaria.Value * CuantíaTotal, ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
			}
		}

		/// <summary>
		/// <see langword="decimal"/> con la energía total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.
		/// </summary>
		[DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ConceptoDeExportación_EnergíaTotalTexto))]
		/// <summary><see langword="decimal"/> con la energía total calculada del concepto teniendo en cuenta que <see cref="Medición.ColecciónDeMedicionesAsociadas"/> se haya rellenado y que <see cref="Concepto"/> posea una <see cref="InformaciónTécnica"/> de este tipo.</summary>
		public decimal EnergíaTotal
		{
			// Same steps as MasaTotal, using the energy information type.
			get
			{
				var informaciónTécnicaEncontrada = ConceptoBase.CalcularInformaciónTécnicaRecusivamente(ConceptoBase.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT == Resources.MAMBAlibrary_Constantes_TiposDeInformacionTecnica_Energía)).ToString();
				// A non-numeric value gives an energy of 0.
				if (!informaciónTécnicaEncontrada.EsNúmero(out decimal? magnitudUnitaria))
					return 0;

				// Unit energy times quantity, rounded to the magnitude decimals (9 when the
				// setting is negative).
				return Math.Round(magnitudUnitaria.Value * CuantíaTotal, ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : ConceptoBase.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
			}
		}

		/// <summary>
		/// The quantity is stored as given and is not rounded. Rounding happens only in the derived
		/// totals. Every derived total dereferences the base item's Documento.
		/// </summary>
		public ConceptoDeExportación(Concepto conceptoBase, decimal cuantíaTotal)
		{
			ConceptoBase = conceptoBase;
			CuantíaTotal = cuantíaTotal;
		}
	}
}
