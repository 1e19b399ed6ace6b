using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Library.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Clase que representa la descomposición de un concepto de obra.
	/// </summary>
	/// <remarks>
	/// Las descomposiciones son capaces de contener presupuestos (hijos), informaciones técnicas, datos de cubicación y ubicaciones...
	/// </remarks>
	public partial class Descomposición : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable, IAncestroDeImagen, ICustomTypeDescriptor
	{
		/// <summary>
		/// Looks for a measurement in this line that matches the given one. All descriptive fields,
		/// including the manual flag, must be equal. Then either the three dimensions must match or
		/// the BIM element or opening identifiers must overlap. Returns true and sets
		/// mediciónEncontrada to the first match; otherwise returns false with null.
		/// </summary>
		public bool ExisteMedición(Medición mediciónAComprobar, out Medición mediciónEncontrada)
		{
			mediciónEncontrada = null;

			//Hacemos la comparativa
			foreach (var medición in Mediciones)
			{
				if (medición.ComentarioDeEjemplar != mediciónAComprobar.ComentarioDeEjemplar)
					continue;
				if (medición.ComentarioDeTipo != mediciónAComprobar.ComentarioDeTipo)
					continue;
				if (medición.Expresión != mediciónAComprobar.Expresión)
					continue;
				if (medición.Multiplicador != mediciónAComprobar.Multiplicador)
					continue;
				if (medición.Nivel != mediciónAComprobar.Nivel)
					continue;
				if (medición.Fase != mediciónAComprobar.Fase)
					continue;
				if (medición.OpciónDeDiseño != mediciónAComprobar.OpciónDeDiseño)
					continue;
				if (medición.UnidadRegistral != mediciónAComprobar.UnidadRegistral)
					continue;
				if (medición.ModeloBim != mediciónAComprobar.ModeloBim)
					continue;
				if (medición.CódigoDeHabitación != mediciónAComprobar.CódigoDeHabitación)
					continue;
				if (medición.TipoDelElementoBim != mediciónAComprobar.TipoDelElementoBim)
					continue;
				if (medición.Notas != mediciónAComprobar.Notas)
					continue;
				if (medición.GeneradaManualmente != mediciónAComprobar.GeneradaManualmente)
					continue;

				// Dimensions are compared only for manual measurements and for automatic ones that
				// are not frozen. A missing dimension counts as -1, so two missing dimensions are
				// equal, while a missing one never equals 0. Values are rounded to the document's
				// magnitude decimals before comparing.
				if (medición.GeneradaManualmente || !medición.Congelada)
				{
					if (medición.Magnitudes.Count == mediciónAComprobar.Magnitudes.Count
						&& medición.Longitud.GetValueOrDefault(decimal.MinusOne).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) == mediciónAComprobar.Longitud.GetValueOrDefault(decimal.MinusOne).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar)
						&& medición.Latitud.GetValueOrDefault(decimal.MinusOne).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) == mediciónAComprobar.Latitud.GetValueOrDefault(decimal.MinusOne).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar)
						&& medición.Altura.GetValueOrDefault(decimal.MinusOne).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) == mediciónAComprobar.Altura.GetValueOrDefault(decimal.MinusOne).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar))
					{
						mediciónEncontrada = medición;

						break;
					}
				}

				// A shared BIM element or opening identifier counts as a match even when the
				// dimensions differ. This also applies to frozen automatic measurements.
				if (medición.IdentificadoresDeElementosBim.Intersect(mediciónAComprobar.IdentificadoresDeElementosBim).Any() || medición.IdentificadoresDeHuecosBim.Intersect(mediciónAComprobar.IdentificadoresDeHuecosBim).Any())
				{
					mediciónEncontrada = medición;

					break;
				}
			}

			return mediciónEncontrada!=null;
		}

		/// <summary>
		/// Calcula la masa y el volumen de residuos que genera una descomposición.
		/// </summary>
		/// <param name="iTDeMasa">Información técnica de la masa.</param>
		/// <param name="iTDeVolumen">Información técnica del volumen.</param>
		/// <returns>La masa y el volumen como valores de salida.</returns>
		/// <remarks>
		/// También aplica el factor de rendimiento, el rendimiento y el factor de residuos, de la descomposición, según el tipo de residuos seleccionado.
		/// </remarks>
		public void CalcularMasaYVolumenDeResiduo(InformaciónTécnica iTDeMasa, InformaciónTécnica iTDeVolumen, out decimal masa, out decimal volumen)
		{
			// Both inputs null means no waste. For the Colocación waste type, the amount generated
			// is factor × yield × waste factor, each rounded to its own decimals. For example, 1 ×
			// 2 × 0.05 = 0.1. Any other type uses the waste factor alone. A negative decimals
			// setting means 9 decimals throughout.
			decimal cantidadDeResiduoGenerada = iTDeMasa == null && iTDeVolumen == null ? 0.0m : TipoDeResiduo == BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeResiduo.Colocación ? (FactorDeRendimiento.Redondear(Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) * Rendimiento.Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) * FactorDeResiduo.Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar)) : FactorDeResiduo.Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);

			// Each output is zero when its technical information is null. Otherwise it is the
			// generated amount times the value the child concept computes recursively, rounded to
			// magnitude decimals.
			masa = iTDeMasa == null ? 0.0m : (cantidadDeResiduoGenerada * (decimal)ConceptoHijo.CalcularInformaciónTécnicaRecusivamente(iTDeMasa)).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar); ;
			volumen = iTDeVolumen == null ? 0.0m : (cantidadDeResiduoGenerada * (decimal)ConceptoHijo.CalcularInformaciónTécnicaRecusivamente(iTDeVolumen)).Redondear(Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);
		}

		/// <summary>
		/// Congela todas las mediciones automáticas de la descomposición de forma recursiva.
		/// </summary>
		public void CongelarMedicionesRecursivamente()
		{
			// ComenzarLote returns true only for the call that opens the undo batch. Nested calls
			// made by the recursion below join the outer batch, so only the outermost call closes
			// it and recalculates.
			var loteADeshacer = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasCongeladas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Descomposición_CongelarMedicionesRecursivamente);

            if (!ConceptoHijo.EsSimple)
            {
				foreach (var descomposicion in ConceptoHijo.Descomposición)
				{
					descomposicion.CongelarMedicionesRecursivamente();
				}
			}

			// Walks the list backwards because freezing may change MedicionesAutomáticas while it
			// is being iterated. Passing false leaves the undo batch to this method.
			for (int i = MedicionesAutomáticas.Count - 1; i >= 0; i--)
			{
				MedicionesAutomáticas[i].Congelar(false);
			}

			if (loteADeshacer)
			{
				Documento.SeHaModificado = true;
				Documento.DeshacerRehacer.FinalizarLote();

				// The frozen state is recomputed from the first root down, so ancestors that show
				// a mixed state are updated too.
				Documento.DescomposiciónRaiz[0].RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
			}
		}

		/// <summary>
		/// Descongela todas las mediciones automáticas de la descomposición de forma recursiva.
		/// </summary>
		public void DescongelarMedicionesRecursivamente()
		{
			var loteADeshacer = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasDescongeladas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Descomposición_DescongelarMedicionesRecursivamente);

			if (!ConceptoHijo.EsSimple)
			{
				foreach (var descomposicion in ConceptoHijo.Descomposición)
				{
					descomposicion.DescongelarMedicionesRecursivamente();
				}
			}
			
			// Walks backwards for the same reason as in the freezing method.
			for (int i = MedicionesAutomáticas.Count - 1; i >= 0; i--)
			{
				MedicionesAutomáticas[i].Descongelar(false);
			}

			if (loteADeshacer)
			{
				Documento.SeHaModificado = true;
				Documento.DeshacerRehacer.FinalizarLote();

				Documento.DescomposiciónRaiz[0].RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
			}
		}

		/// <summary>
		/// Congela o descongela las mediciones indicadas.
		/// </summary>
		/// <param name="medicionesACongelar">Conjunto de mediciones que serán congeladas o descongeladas.</param>
		/// <param name="congelar"><c>true</c> = congelar mediciones / <c>false</c> = descongelar mediciones.</param>
		public void CongelarODescongelarMediciones(IEnumerable<Medición> medicionesACongelar, bool congelar)
		{
			// The undo text uses the freezing message whether the call freezes or unfreezes.
			var loteADeshacer = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Descomposición_MedicionesAutomáticasCongeladas, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado), Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Descomposición_CongelarODescongelarMediciones);

			foreach (var medición in medicionesACongelar)
			{
				if (congelar)
					medición.Congelar(false);
				else
					medición.Descongelar(false);
			}

			if (loteADeshacer)
			{
				Documento.SeHaModificado = true;
				Documento.DeshacerRehacer.FinalizarLote();

				Documento.DescomposiciónRaiz[0].RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
			}
		}

		/// <summary>
		/// Alterna el estado de congelación o descongelación de mediciones.
		/// </summary>
		/// <remarks>
		/// Las mediciones de la descomposición que se congelan o descongelan son sus automáticas.
		/// </remarks>
		public void AlternarCongelarDescongelarMedicionesRecursivamente()
		{
			//Dependiendo del valor de la propiedad CongelaciónDeMediciones
			//se realiza la operación de congelar o descongelar
			if (CongelaciónDeMediciones == true)
			{
				//Se descongelan todas las mediciones automáticas de la descomposición
				DescongelarMedicionesRecursivamente();
			}
			else
			{
				//Se congelan todas las mediciones automáticas de la descomposición
				CongelarMedicionesRecursivamente();
			}
		}

		/// <summary>
		/// Recalcula el estado de las descomposiciones con mediciones automáticas y manuales.
		/// </summary>
		public void RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente()
		{
			//Obtenemos la lista de descomposiciones anidadadas recursivamente
			HashSet<Descomposición> descomposicionesAnidadadasRecursivamente = new HashSet<Descomposición>();
			// Both flags true means a mixed state, stored as null. Only frozen gives true. Only
			// unfrozen, or no automatic measurements at all, gives false.
			bool algúnObjetoDeMediciónAutomáticaCongelada = false;
			bool algúnObjetoDeMediciónAutomáticaDescongelada = false;
			// The set includes this line and everything beneath it, so a parent reflects the state
			// of all its descendants.
			ObtenerDescomposicionesAnidadasRecursivamente(ref descomposicionesAnidadadasRecursivamente, true, true);

			foreach (Descomposición descomposición in descomposicionesAnidadadasRecursivamente)
			{
				//Buscamos si la descomposición tiene al menos un objeto de medición automática congelado
				if (descomposición.MedicionesAutomáticas.Any(x => x.Congelada == true))
				{
					algúnObjetoDeMediciónAutomáticaCongelada = true;
				}

				//Buscamos si la descomposición tiene al menos un objeto de medición automática descongelado
				if (descomposición.MedicionesAutomáticas.Any(x => x.Congelada == false))
				{
					algúnObjetoDeMediciónAutomáticaDescongelada = true;
				}
			}

			//Aplicamos el resultado a la propiedad CongelaciónDeMediciones
			CongelaciónDeMediciones = algúnObjetoDeMediciónAutomáticaCongelada && algúnObjetoDeMediciónAutomáticaDescongelada ? (bool?)null : algúnObjetoDeMediciónAutomáticaCongelada ? true : (bool?)false;

			//Pedimos a todas las descomposiciones hijas que apliquen el mismo criterio
			foreach (Descomposición descomposicionHija in ConceptoHijo.Descomposición)
			{
				// Each child recomputes its own state over its own subtree. The whole tree
				// therefore gets updated, at the cost of revisiting subtrees.
				descomposicionHija.RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
			}
		}

		/// <summary>
		/// Suma de las cuantías certificadas parciales de las descomposiciones del concepto hijo en la certificación indicada.
		/// </summary>
		private decimal ObtenerCuantíaCertificadaParcialDeDescomposicionesHija(Certificación certificaciónAsociada)
			=> ConceptoHijo.Descomposición.Sum(descomposiciónHija => descomposiciónHija.ObtenerCuantíaCertificadaParcial(certificaciónAsociada));

		/// <summary>
		/// Refreshes the certified quantities and percentages against the active certification,
		/// then refreshes its children. Returns early if cancellation is requested, which leaves
		/// the children stale.
		/// </summary>
		public void RecalcularPorcentajesYCuantíasCertificadas(TareaAsíncrona tareaQueLlamaAlMétodo = null)
		{
			#region Comprobar cancelación.

			if (tareaQueLlamaAlMétodo != null && tareaQueLlamaAlMétodo.SeHaSolicitadoCancelación)
				return;

			#endregion

			tareaQueLlamaAlMétodo?.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_ActualizandoCuantíasYPorcentajesCertificadosDe, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

			cuantíaCertificadaAOrigen = ObtenerCuantíaCertificadaAOrigen(Documento.Certificaciones.CertificaciónActiva);
			cuantíaCertificadaParcial = ObtenerCuantíaCertificadaParcial(Documento.Certificaciones.CertificaciónActiva);
			porcentajeCertificadoAOrigen = ObtenerPorcentajeCertificadoAOrigen(Documento.Certificaciones.CertificaciónActiva);
			porcentajeCertificadoParcial = ObtenerPorcentajeCertificadoParcial(Documento.Certificaciones.CertificaciónActiva);
			// The accumulated percentage of the previous certification is kept as well. It is zero
			// when no certification is active or there is no previous one.
			PorcentajeCertificadoAOrigenAnterior = ObtenerPorcentajeCertificadoAOrigen(Documento.Certificaciones.CertificaciónActiva?.CertificaciónAnterior);

			#region Notificar a vista cambio en las propiedades de las cuantías y porcentajes.

			NotificarAVistaCambioEnLaPropiedad("cuantiaCertificadaAOrigen", "cuantiaCertificadaParcial", "porcentajeCertificadoAOrigen", "porcentajeCertificadoParcial");

			#endregion

			//Notificamos a las hijas.
			foreach (var descomposiciónHija in ConceptoHijo.Descomposición)
			{
				// Only non-simple, non-auxiliary children and simple items measured by units are
				// recalculated recursively. The measurements of every child are refreshed
				// regardless.
				if ((!descomposiciónHija.ConceptoHijo.EsSimple && !descomposiciónHija.ConceptoHijo.EsAuxiliar) || (descomposiciónHija.ConceptoHijo.EsSimple && descomposiciónHija.ConceptoHijo.Tipo.Equals(TipoDeConcepto.Unitario)))
					descomposiciónHija.RecalcularPorcentajesYCuantíasCertificadas(tareaQueLlamaAlMétodo);
				if(descomposiciónHija.Mediciones.Any())
				{
					foreach (var medicionHija in descomposiciónHija.Mediciones)
						medicionHija.RecalcularPorcentajesYCuantíasCertificadas(null);
				}
			}
		}

		public decimal ObtenerPorcentajeCertificadoParcial(Certificación certificaciónAsociada)
		{
			if (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
			{
				var cuantíaTeórica = (FactorDeRendimiento.Redondear(Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) * Rendimiento.Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar)).Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);

				// The partial percentage is the partial quantity over factor × yield, each factor
				// rounded and then the product rounded. For example, 5 of 20 gives 0.25, kept with
				// two extra decimals. A zero theoretical quantity gives zero.
				return cuantíaTeórica == 0 ? 0 : (ObtenerCuantíaCertificadaParcial(certificaciónAsociada) / cuantíaTeórica).Redondear((Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento) + 2,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);
			}

			// Lines that are neither measured nor chapters have no percentage.
			if (!ConceptoHijo.EsCapítulo)
				return 0;

			// Chapters use their rounded amount as the base. A zero amount gives zero.
			return Importe == 0 ? 0 : (ObtenerCuantíaCertificadaParcial(certificaciónAsociada) / Importe.Redondear(Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar)).Redondear((Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento) + 2,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);
		}

		public decimal ObtenerPorcentajeCertificadoAOrigen(Certificación certificaciónAsociada)
		{
			if (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
			{
				var cuantíaTeórica = (FactorDeRendimiento.Redondear(Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) * Rendimiento.Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar)).Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);

				return cuantíaTeórica == 0 ? 0 : (ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada) / cuantíaTeórica).Redondear((Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento) + 2,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);
			}

			if (!ConceptoHijo.EsCapítulo)
				return 0;

			return Importe == 0 ? 0 : (ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada) / Importe.Redondear(Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar)).Redondear((Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento) + 2,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);
		}

		public decimal ObtenerCuantíaCertificadaParcial(Certificación certificaciónAsociada)
		{
			// The partial amount is the accumulated amount here minus the accumulated amount at
			// the previous certification. A null certification, or one with no previous
			// certification, subtracts the value computed for null.
			return ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada) - ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada?.CertificaciónAnterior);
		}

		public decimal ObtenerCuantíaCertificadaAOrigen(Certificación certificaciónAsociada)
		{
			decimal resultado = 0;

			if (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
			{
				//Si la descomposición tiene mediciones, la cuantía total será la suma de las mediciones de la descomposición.
				if (Mediciones.Any())
				{
					// When measurements exist they alone give the quantity, and the line's own
					// certified value is ignored.
					resultado = Mediciones.Sum(f => f.ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada));
				}
				else
				{
					// Without a value for this certification, the nearest earlier certification's
					// value carries forward. If neither exists the quantity is zero.
					var valorCertificado = ObtenerValorCertificado(certificaciónAsociada) ?? ObtenerValorCertificadoAnterior(certificaciónAsociada);

					resultado = (valorCertificado?.Valor ?? 0).Redondear(Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMediciones,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);
				}
			}
			else if (ConceptoHijo.EsCapítulo)
			{
				// A chapter sums the amounts of its children: a chapter's own, and an item's quantity at
				// its price, as a chapter's amount is shared out to its items by their prices.
				resultado = ConceptoHijo.Descomposición.Sum(f => f.ConceptoHijo.EsCapítulo ? f.ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada) : f.ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada) * f.Precio);
			}

			return resultado;
		}

		public bool HayValorCertificado(Certificación certificaciónAConsultar)
		{
			return ObtenerValorCertificado(certificaciónAConsultar) != null;
		}

		public ValorCertificado ObtenerValorCertificado(Certificación certificaciónAConsultar)
		{
			// Certifications are matched by reference, not by equality.
			return ValoresCertificados.FirstOrDefault(f => ReferenceEquals(f.Certificación, certificaciónAConsultar));
		}

		/// <summary>
		/// Walks back through earlier certifications and returns the first value found, skipping
		/// the given certification itself. Returns null when the chain ends with no value.
		/// </summary>
		public ValorCertificado ObtenerValorCertificadoAnterior(Certificación certificaciónAConsultar)
		{
			var certificaciónAConsultarActualizada = certificaciónAConsultar;
			ValorCertificado valorCertificado = null;

			while (valorCertificado == null)
			{
				certificaciónAConsultarActualizada = certificaciónAConsultarActualizada?.CertificaciónAnterior;

				if (certificaciónAConsultarActualizada == null)
					break;

				valorCertificado = ValoresCertificados.FirstOrDefault(f => ReferenceEquals(f.Certificación, certificaciónAConsultarActualizada));
			}

			return valorCertificado;
		}

		public TareaAsíncrona CertificarPorcentajeParcial(Certificación certificaciónAsociada, decimal porcentaje)
		{
			// For measured lines the percentage applies to factor × yield. Otherwise it applies to
			// the amount. For example, 0.5 of an amount of 200 certifies 100. Unlike in the
			// percentage getters, nothing is rounded here.
			return CertificarCuantíaParcial(certificaciónAsociada, (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario)) ? FactorDeRendimiento * Rendimiento * (porcentaje) : Importe * (porcentaje));
		}

		public TareaAsíncrona CertificarCuantíaParcial(Certificación certificaciónAsociada, decimal cuantía)
		{
			// A partial value becomes an accumulated one by adding what was already certified at
			// the previous certification. certificaciónAsociada must not be null.
			return CertificarCuantíaAOrigen(certificaciónAsociada, (cuantía + ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada.CertificaciónAnterior)));
		}

		public TareaAsíncrona CertificarPorcentajeAOrigen(Certificación certificaciónAsociada, decimal porcentaje)
		{
			return CertificarCuantíaAOrigen(certificaciónAsociada, (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario)) ? FactorDeRendimiento * Rendimiento * (porcentaje) : Importe * (porcentaje));
		}
		
		/// <summary>
		/// Certifies this line up to an accumulated quantity across every nested, non-chapter,
		/// non-auxiliary line, as one background task. The theoretical quantity here is factor
		/// times yield, without rounding the product, for decomposed items and simple items measured
		/// by units, and the rounded amount for the rest. Each nested line is certified to its share
		/// at origin by CertificarCuantíaDeDescomposición. The task is registered and the caller
		/// receives it.
		/// </summary>
		public TareaAsíncrona CertificarCuantíaAOrigen(Certificación certificaciónAsociada, decimal cuantía)
		{
			var cuantíaTeórica = (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario)) ? FactorDeRendimiento.Redondear(Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) * Rendimiento.Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) : Importe.Redondear(Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);

			//Obtenemos la lista de valores certificación recursivamente
			ConcurrentCollections.ConcurrentHashSet<Descomposición> descomposicionesParaCertificacion = new ConcurrentCollections.ConcurrentHashSet<Descomposición>();
			// Collects the nested lines that take part in certification: items measured by units,
			// passed to the collector together with the flags it expects.
			ObtenerDescomposicionesAnidadasRecursivamente(ref descomposicionesParaCertificacion, new List<string>() { TipoDeConcepto.Unitario }, true, false, true);

			//Eliminamos las descomposiciones de capítulo y las auxiliares
			for (int i = descomposicionesParaCertificacion.Count - 1; i >= 0; i-- )
			{
				var descomposición = descomposicionesParaCertificacion.ElementAt(i);

				if (descomposición.ConceptoHijo.EsCapítulo || descomposición.ConceptoHijo.EsAuxiliar)
				{
					descomposicionesParaCertificacion.TryRemove(descomposición);
				}
			}

			//Creamos la tarea
			var tareaAsíncrona = new TareaAsíncrona(Documento, Constantes.TipoDeTareaAsíncrona.Certificación, string.Format(Resources.MAMBAlibrary_Tareas_Descomposición_CertificaciónDeCuantíaAOrigen, cuantía.ToString("C" + (Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes)), this.ConceptoHijo.Unidad, this.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, certificaciónAsociada.Código), false, descomposicionesParaCertificacion.Sum(x => x.FactorDeRendimiento==0 || x.Rendimiento==0 ? 0 : 1), 0);
			tareaAsíncrona.Tarea = new System.Threading.Tasks.Task(() =>
			{
				//Realizamos la certificación recursivamente para todas las descomposiciones anidadas
				foreach (Descomposición descomposición in descomposicionesParaCertificacion)
				{
					// Lines with a zero factor or yield are skipped. This matches the iteration
					// total given to the task, which counts only lines where both are non-zero.
					// Once cancellation is requested, the remaining lines are skipped as well.
					if (descomposición.FactorDeRendimiento == 0 || descomposición.Rendimiento == 0 || tareaAsíncrona.SeHaSolicitadoCancelación)
						continue;

					tareaAsíncrona.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_Tareas_Descomposición_CertificandoCuantíaParcialCorrespondiente, cuantía.ToString("C" + (Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes)), cuantía==0 ? $"({Resources.TextoLoteDeHistorialMedicionRendimientoCero})" : $"({Resources.TextoLoteDeHistorialMedicionRendimientoNoCero} {ObtenerCuantíaCertificadaParcial(certificaciónAsociada).ToString("C" + (Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes))})", descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

					// A zero quantity removes any certification, so the share arithmetic is not
					// needed.
					if (cuantía == 0)//Nos ahorramos las funciones si la cuantía a certificar va a ser 0 (quitar cuantía certificada)
						descomposición.CertificarCuantíaDeDescomposición(certificaciónAsociada, 0, tareaAsíncrona);
					else
					{
						decimal cuantíaCertificadaParcialActual = descomposición.ObtenerCuantíaCertificadaParcial(certificaciónAsociada);
						decimal importeteórico = (descomposición.FactorDeRendimiento * descomposición.Rendimiento).Redondear(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento,ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar);

						// Lines whose current partial already equals their theoretical amount,
						// compared at price decimals, are left untouched.
						if (cuantíaCertificadaParcialActual.Redondear(Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios) != importeteórico.Redondear(Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios))
						{
							// The requested share is cuantía divided by the theoretical quantity,
							// rounded to two more decimals than yields. For example, 25 of 100
							// gives 0.25, so a line with a theoretical amount of 8 targets 2. A
							// theoretical quantity of zero makes the share zero rather than
							// dividing.
							decimal importeTeóricoAlPorcentajeIndicado = importeteórico * (cuantíaTeórica == 0 ? 0 : (cuantía / cuantíaTeórica).Redondear((Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento) + 2, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar));
							decimal cuantíaCertificadaParcialDeLasHijasSiExisten = descomposición.ObtenerCuantíaCertificadaParcialDeDescomposicionesHija(certificaciónAsociada);

							decimal importeTeóricoADescertificar = cuantíaCertificadaParcialActual - importeTeóricoAlPorcentajeIndicado;
							decimal importeTeóricoParaCertificarLasDescomposicionesHijas = importeteórico - importeteórico * (cuantíaTeórica == 0 ? 0 : (cuantía / cuantíaTeórica).Redondear((Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento) + 2, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar));

							// The requested partial is applied directly when the amount left over
							// for the children still covers what they already certified, or when
							// nothing is left over, or when the request is zero.
							if (importeTeóricoParaCertificarLasDescomposicionesHijas >= cuantíaCertificadaParcialDeLasHijasSiExisten || importeTeóricoParaCertificarLasDescomposicionesHijas == 0 || cuantía == 0)
							{
								//Certificamos la cuantía a origen que le corresponde.
								descomposición.CertificarCuantíaDeDescomposición(certificaciónAsociada, importeTeóricoAlPorcentajeIndicado, tareaAsíncrona);
							}
							else//Cuando la cuantía heredada certificada no se puede mínimamente alcanzar con la nueva cuantía a certificar
							{
								//Descertificamos primero recursivamente para luego poder certificar correctamente
								descomposición.CertificarCuantíaDeDescomposición(certificaciónAsociada, importeTeóricoAlPorcentajeIndicado - importeteórico, tareaAsíncrona);
							}
						}
					}
				}
			});

			InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaAsíncrona);

			//Iniciamos la tarea y la añadimos a la lista con el sistema de monitorización
			return tareaAsíncrona;
		}
	}
}
