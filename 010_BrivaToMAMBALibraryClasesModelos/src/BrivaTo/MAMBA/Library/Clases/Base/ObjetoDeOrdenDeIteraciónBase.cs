/*
 * Holds the shared logic of the iteration-order objects: mapping the runtime subclass to its
 * singleton type descriptor, flattening a property tree, grouping and sorting object collections,
 * and testing filter conditions against an object. TipoDeObjeto feeds CumpleCondiciones, which
 * resolves each condition's path among that descriptor's Propiedades.
 * OrdenarYAgruparColecciónDeObjetos first merges matching Medición items in the given list, then
 * orders the result by each ordering property in turn. Only subclasses can assign
 * PropiedadesEnÁrbol and Propiedades, so a subclass must fill PropiedadesEnÁrbol before
 * ObtenerListadoPlanoDePropiedades is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using Constantes = BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Base
{
	/// <summary>
	/// Clase base para el desarrollo de todos los objetos de arrastre y soltado de
	/// orden de iteración.
	/// </summary>
	public class ObjetoDeOrdenDeIteraciónBase : NotificaciónAVistas
	{
		#region Propiedades y atributos

		/// <summary>
		/// Si el objeto tiene propiedades que, a su vez, tienen propiedades, almacena
		/// una referencia a las mismas.
		/// </summary>
		[JsonIgnore]
		public IList<PropiedadDeObjetoDeExportación> PropiedadesEnÁrbol
		{
			get => mIList_PropiedadDeObjetoDeExportación_PropiedadesEnÁrbol;
			protected set => mIList_PropiedadDeObjetoDeExportación_PropiedadesEnÁrbol = value;
		}private IList<PropiedadDeObjetoDeExportación> mIList_PropiedadDeObjetoDeExportación_PropiedadesEnÁrbol;

		/// <summary>
		/// Almacena el nombre de la propiedad que contiene el listado a iterar para
		/// este objeto (también puede ser el listado en sí mismo, no necesariamente
		/// sería un listado a iterar en el sentido estricto).
		/// </summary>
		public string NombreDeLaPropiedadConElListadoAIterar
		{
			// Unlike the other properties here it has no JsonIgnore, so Json.NET includes it when
			// the object is written as JSON.
			get => mString_NombreDeLaPropiedadConElListadoAIterar;
			private set => mString_NombreDeLaPropiedadConElListadoAIterar = value;
		}private string mString_NombreDeLaPropiedadConElListadoAIterar;

		/// <summary>
		/// De haberlo, devuelve el tipo de objeto.
		/// </summary>
		[JsonIgnore]
		public IObjetoDeOrdenDeIteración TipoDeObjeto
		{
			get
			{
				// Matches on the runtime class's simple name, not on the type itself, so any class
				// not listed here falls through to null; each arm returns that class's shared
				// InstanciaÚnica.
				return this.GetType().Name switch
				{
					nameof(CapítuloDeOrdenDeIteración) =>
					CapítuloDeOrdenDeIteración.InstanciaÚnica,
					nameof(ConceptoDeOrdenDeIteración) =>
					ConceptoDeOrdenDeIteración.InstanciaÚnica,
					nameof(ConceptoVinculadoDeOrdenDeIteración) =>
					ConceptoVinculadoDeOrdenDeIteración.InstanciaÚnica,
					nameof(CondiciónDeFiltroBimDeOrdenDeIteración) =>
					CondiciónDeFiltroBimDeOrdenDeIteración.InstanciaÚnica,
					nameof(DescomposiciónDeOrdenDeIteración) =>
					DescomposiciónDeOrdenDeIteración.InstanciaÚnica,
					nameof(DocumentoAdjuntoDeOrdenDeIteración) =>
					DocumentoAdjuntoDeOrdenDeIteración.InstanciaÚnica,
					nameof(ElementoBimDeOrdenDeIteración) =>
					ElementoBimDeOrdenDeIteración.InstanciaÚnica,
					nameof(NivelBimDeOrdenDeIteración) =>
					NivelBimDeOrdenDeIteración.InstanciaÚnica,
					nameof(EspacioBimDeOrdenDeIteración) =>
					EspacioBimDeOrdenDeIteración.InstanciaÚnica,
					nameof(EntidadDeOrdenDeIteración) =>
					EntidadDeOrdenDeIteración.InstanciaÚnica,
					nameof(FaxDeOrdenDeIteración) =>
					FaxDeOrdenDeIteración.InstanciaÚnica,
					nameof(FilialDeOrdenDeIteración) =>
					FilialDeOrdenDeIteración.InstanciaÚnica,
					nameof(MediciónDeOrdenDeIteración) =>
					MediciónDeOrdenDeIteración.InstanciaÚnica,
					nameof(NaturalezaDeResiduoDeOrdenDeIteración) =>
					NaturalezaDeResiduoDeOrdenDeIteración.InstanciaÚnica,
					nameof(ParDeDatosDeOrdenDeIteración) =>
					ParDeDatosDeOrdenDeIteración.InstanciaÚnica,
					nameof(PersonaDeOrdenDeIteración) =>
					PersonaDeOrdenDeIteración.InstanciaÚnica,
					nameof(ReglaDeMediciónDeOrdenDeIteración) =>
					ReglaDeMediciónDeOrdenDeIteración.InstanciaÚnica,
					nameof(ResiduoDeOrdenDeIteración) =>
					ResiduoDeOrdenDeIteración.InstanciaÚnica,
					nameof(SecciónDePliegoDeOrdenDeIteración) =>
					SecciónDePliegoDeOrdenDeIteración.InstanciaÚnica,
					nameof(TeléfonoDeOrdenDeIteración) =>
					TeléfonoDeOrdenDeIteración.InstanciaÚnica,
					nameof(TipoDePliegoDeOrdenDeIteración) =>
					TipoDePliegoDeOrdenDeIteración.InstanciaÚnica,
					nameof(UnidadDeObraDeOrdenDeIteración) =>
					UnidadDeObraDeOrdenDeIteración.InstanciaÚnica,
					nameof(ValorDeParámetroDeOrdenDeIteración) =>
					ValorDeParámetroDeOrdenDeIteración.InstanciaÚnica,
					nameof(CertificaciónDeOrdenDeIteración) =>
					CertificaciónDeOrdenDeIteración.InstanciaÚnica,
					nameof(AutorDeOrdenDeIteración) =>
					AutorDeOrdenDeIteración.InstanciaÚnica,
					nameof(AgenteDeOrdenDeIteración) =>
					AgenteDeOrdenDeIteración.InstanciaÚnica,
					nameof(ModeloBimDeOrdenDeIteración) =>
					ModeloBimDeOrdenDeIteración.InstanciaÚnica,

					_ =>
					null,
				};
			}
		}

		/// <summary>
		/// Si el objeto tiene propiedades, estará contenida aquí, pero pueden estar anidadas
		/// en un árbol.
		/// </summary>
		[JsonIgnore]
		public IList<PropiedadDeObjetoDeExportación> Propiedades
		{
			get => mIList_PropiedadDeObjetoDeExportación_Propiedades;
			protected set => mIList_PropiedadDeObjetoDeExportación_Propiedades = value;
		}private IList<PropiedadDeObjetoDeExportación> mIList_PropiedadDeObjetoDeExportación_Propiedades;

		#endregion

		#region Métodos auxiliares

		/// <summary>
		/// Coloca en un listado plano y simple todas las propiedades del árbol de
		/// propiedades del objeto.
		/// </summary>
		internal void ObtenerListadoPlanoDePropiedades(ref List<PropiedadDeObjetoDeExportación> _listadoPlanoDePropiedades)
		{
			// Splits the top level into branches and leaves. Leaves are appended first, then each
			// branch adds its own descendants. For a tree {A, B{C, D}} the list receives A here,
			// then whatever B's call adds for C and D; B itself is not appended by this method.
			var listadoDePropiedadesQueTienenPropiedades = PropiedadesEnÁrbol
				.Where(cualquierPropiedad => cualquierPropiedad.Propiedades.Any())
				.ToList();
			_listadoPlanoDePropiedades.AddRange(PropiedadesEnÁrbol
				.Where(cualquierPropiedad => !cualquierPropiedad.Propiedades.Any())
				.ToList());
			foreach (var propiedad
				in listadoDePropiedadesQueTienenPropiedades)
			{
				propiedad.ObtenerListadoPlanoDePropiedades(ref _listadoPlanoDePropiedades
					, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos);
			}
		}

		/// <summary>
		/// Ordena y agrupa una colección de objetos según las <see cref="OrdenDeIteración"/>
		/// ad-hoc.
		/// </summary>
		/// <param name="oDI">
		/// La orden de iteración y agrupado utilizada.
		/// </param>
		protected IList<object> OrdenarYAgruparColecciónDeObjetos(OrdenDeIteración oDI
			, IList<object> colecciónDeObjetosAOrdenar)
		{
			// With no ordering properties nothing is grouped or sorted, and the method only
			// returns a copy of the input, or null for null input.
			if (oDI.PropiedadesDeOrdenación.Any())
			{
				// Grouping runs only when at least one ordering property asks for it and the first
				// item is a Medición; only the first item is checked.
				if (oDI.PropiedadesDeOrdenación.Any(pdO => pdO.AgruparResultados) &&
					colecciónDeObjetosAOrdenar.FirstOrDefault() is Medición)
				{
					// Sólo haremos agrupación y suma de magnitudes si se están midiendo
					// mediciones.

					// Agrupamos las mediciones que sean idénticas en lo relativo a sus
					// propiedades.
					for (var i = 0; i
						< colecciónDeObjetosAOrdenar.Count - 1; i++)
					{
						// Each pass takes item i as the seed and gathers every later item that
						// matches it. Matches are removed and a single item is reinserted at i, so
						// the list shrinks as the loop advances. Example: [A, B, C] with A and C
						// matching becomes [B] after removal and [A', B] after insertion, where A'
						// is a clone of A carrying the merged values.
						var m = colecciónDeObjetosAOrdenar[i] as Medición;
						var mediciones = new List<Medición>() { m, };
						for (var j = i + 1; j
							< colecciónDeObjetosAOrdenar.Count; j++)
						{
							var cualquierMedición = colecciónDeObjetosAOrdenar[j] as Medición;
							// A candidate matches only if every grouping property gives equal
							// values (two nulls count as equal) and both items have Unidades of
							// the same sign. A null Unidades on either side prevents the merge,
							// and a positive quantity never merges with a negative one.
							var esIgual = true;
							foreach (var propiedadDeOrdenación
								in oDI.PropiedadesDeOrdenación
									.Where(propiedadDeOrdenación
										=> propiedadDeOrdenación.AgruparResultados))
							{
								var valorDePropiedadParaEsta
									= propiedadDeOrdenación.ObtenerValorDePropiedad(
										this, m);
								var valorDePropiedadParaEstaComparada
									= propiedadDeOrdenación.ObtenerValorDePropiedad(
										this, cualquierMedición);
								esIgual = esIgual && ((valorDePropiedadParaEsta == null &&
									valorDePropiedadParaEstaComparada == null) ||
									valorDePropiedadParaEsta?
										.Equals(valorDePropiedadParaEstaComparada) == true)
								&& (
									m.Unidades.HasValue &&
									cualquierMedición.Unidades.HasValue &&
									Math.Sign(m.Unidades.Value)
										== Math.Sign(cualquierMedición.Unidades.Value));
							}
							if (esIgual)
							{
								mediciones.Add(cualquierMedición);
							}
						}
						// The seed is in mediciones too, so it is removed along with its matches;
						// this edits the caller's list itself.
						foreach (var medición in mediciones)
						{
							colecciónDeObjetosAOrdenar.Remove(medición);
						}
						if (mediciones.Count > 1)
						{
							// The merge is applied to a clone, so the seed and its matches keep
							// their own values. The changes run through the document's
							// DeshacerRehacer.EjecutarSinRegistrar. The local function captures m,
							// so it sees the clone assigned here.
							m = m.Clonar(null, true);
							m.DescomposiciónAsociada.Documento.DeshacerRehacer
								.EjecutarSinRegistrar(asignarUnidadesYMediciónParcial);
						}
						void asignarUnidadesYMediciónParcial()
						{
							// Collects the string properties whose names no ordering property's
							// Ruta contains as a substring; these are reconciled at the end.
							var todasLasPropiedadesDeUnObjeto =
								m.GetType()
								.GetProperties()
								.Where(pI =>
									(
										!oDI.PropiedadesDeOrdenación.Any(pdO => pdO.Ruta.Contains(pI.Name))
									&&
										pI.PropertyType == typeof(string)
									))
								.Select(pI => pI.Name)
								.ToList();
							// Unidades becomes the plain sum, with missing values counted as zero:
							// 2 and 3 give 5.
							m.AsignarValorACampoPrivado(
								nameof(Medición.Unidades), mediciones.Sum(cualquieraMedición =>
									cualquieraMedición.Unidades.GetValueOrDefault()));
							// If any item differs from the first in Multiplicador, Expresión,
							// Longitud, Latitud or Altura, the magnitudes collapse into a single
							// per-unit figure; if all agree, the magnitudes cloned from the seed
							// stay as they are.
							if (!mediciones.Skip(1).All(cualquierObjeto =>
								cualquierObjeto.Multiplicador ==
									mediciones.First().Multiplicador &&
								cualquierObjeto.Expresión ==
									mediciones.First().Expresión && (
									(
										cualquierObjeto.Longitud == mediciones.First().Longitud &&
										cualquierObjeto.Latitud == mediciones.First().Latitud &&
										cualquierObjeto.Altura == mediciones.First().Altura
									))))
							{
								// Magnitude 0 becomes the summed partial measurement divided by
								// the summed units: partials 10 and 30 over Unidades 5 give 8.
								// With zero total units the raw sum is kept instead. Magnitudes 1
								// and 2 are cleared and the combination is reset to units only.
								var mediciónParcialSumada = mediciones.Sum(cualquieraMedición =>
									cualquieraMedición.MediciónParcial.GetValueOrDefault());
								m.AsignarValorACampoPrivadoDeMagnitudes(
									0, m.Unidades.Value != 0
										? mediciónParcialSumada / m.Unidades.Value
										: mediciónParcialSumada);
								m.AsignarValorACampoPrivadoDeMagnitudes(
									1, null);
								m.AsignarValorACampoPrivadoDeMagnitudes(
									2, null);
								m.AsignarValorACampoPrivado(
									nameof(Medición.MagnitudesCombinadas), Constantes.Magnitudes.Unidades);
								m.LimpiarMagnitudesCombinadas();
							}
							foreach (var propiedad in todasLasPropiedadesDeUnObjeto)
							{
								// Si la propiedad es la misma para todos los objetos,
								// la conservaremos. Si no, la dejaremos vacía.
								var otraPropiedadNoUnidades
									= m.ObtenerValorDePropiedad(propiedad)?.ToString();
								// Values are compared as text; a property keeps the seed's value
								// only if every other merged item has the same text, otherwise it
								// is set to an empty string.
								if (mediciones.Skip(1).Any(cualquierObjeto =>
									cualquierObjeto.ObtenerValorDePropiedad(
										propiedad)?.ToString()
									!=
										otraPropiedadNoUnidades))
								{
									// No todos comparten esta propiedad no-Medición.
									m.AsignarValorACampoPrivado(propiedad, "");
								}
							}
						}
						// Inserts at i either the merged clone or, when nothing matched, the seed
						// itself, so an unmatched item keeps its position.
						colecciónDeObjetosAOrdenar
							.Insert(i, m);
					}
				}
				// The first ordering property sets the primary key and its direction; a null value
				// sorts as the empty string.
				var colecciónDeObjetosOrdenados = oDI.PropiedadesDeOrdenación.First()
					.OrdenaciónDescendente
					?
						colecciónDeObjetosAOrdenar
						.OrderByDescending(
							cualquierObjeto =>
								oDI.PropiedadesDeOrdenación.FirstOrDefault()?
									.ObtenerValorDePropiedad(this, cualquierObjeto)
										?? string.Empty)
					:
						colecciónDeObjetosAOrdenar.OrderBy(
							cualquierObjeto =>
								oDI.PropiedadesDeOrdenación.FirstOrDefault()?
									.ObtenerValorDePropiedad(this, cualquierObjeto)
										?? string.Empty);
				// Each further property breaks ties left by the earlier ones, in list order, each
				// with its own direction.
				foreach (var pdO
					in oDI.PropiedadesDeOrdenación.Skip(1))
				{
					colecciónDeObjetosOrdenados = pdO.OrdenaciónDescendente
						? colecciónDeObjetosOrdenados.ThenByDescending(
							cualquierObjeto => pdO.ObtenerValorDePropiedad(this, cualquierObjeto)
								?? string.Empty)
						: colecciónDeObjetosOrdenados.ThenBy(
							cualquierObjeto => pdO.ObtenerValorDePropiedad(this, cualquierObjeto)
								?? string.Empty);
				}
				colecciónDeObjetosAOrdenar = colecciónDeObjetosOrdenados.ToList();
			}
			// Returns a new list, so the caller's list is not the sorted result even when grouping
			// has edited it; null passes through as null.
			return colecciónDeObjetosAOrdenar?.ToList() ?? colecciónDeObjetosAOrdenar;
		}

		/// <summary>
		/// Comprueba si un objeto cumple el filtro indicado en una condición de iteración.
		/// </summary>
		/// <param name="condiciones">
		/// Las condiciones a cumplir (hace una AND en el caso de haber más de una).
		/// </param>
		/// <param name="objetoAComprobar">
		/// El objeto que habrá de cumplir la condición para la cual se hace esta invocación.
		/// </param>
		/// <returns>
		/// Devuelve si cumple la condición fijada en <paramref name="condiciones"/> en el
		/// <paramref name="objetoAComprobar"/>.
		/// </returns>
		public bool CumpleCondiciones(IList<CondiciónDeIteración> condiciones
			, object objetoAComprobar)
		{
			// Starts false but is read only after a comparator has set it. The method returns true
			// when no check fails, so an empty list, or one whose conditions all have an empty
			// RutaDePropiedad, passes.
			var todasLasCondiciones = false;
			foreach (var cualquierCondición
				in condiciones.Where(cualquierCondición => !string.IsNullOrEmpty(
					cualquierCondición.RutaDePropiedad)))
			{
				// The path is resolved against the descriptor from TipoDeObjeto, not against the
				// object being tested; a path that is not found fails the whole check.
				var propiedadBuscada = TipoDeObjeto.Propiedades.FirstOrDefault(
					cualquierPropiedad => cualquierPropiedad
						.ObtenerRuta().Equals(cualquierCondición.RutaDePropiedad));
				if (propiedadBuscada == default)
				{
					return false;
				}
				// Every entry in ValoresPosibles must hold, not just one: the loop returns false
				// at the first comparator that fails, so conditions and their values are all
				// combined with AND.
				foreach (var cualquierComparador
					in cualquierCondición.ValoresPosibles)
				{
					todasLasCondiciones = false;
					// When the check is not case-sensitive, the property text is lowercased here;
					// the text comparators below lowercase the comparison value as well.
					var valorDeLaPropiedad = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas
						? propiedadBuscada.ObtenerValor(objetoAComprobar)?.ToString()
						: propiedadBuscada.ObtenerValor(objetoAComprobar)?.ToString()
							.ToLower();
					// A null property value leaves the flag false and fails the check, even for
					// NoTieneValor, which therefore only succeeds on an empty string.
					if (valorDeLaPropiedad != null)
					{
						switch (cualquierComparador.Comparador)
						{
							case Constantes.Comparador.AcabaPor:
								todasLasCondiciones = valorDeLaPropiedad.EndsWith(
									ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas
										? cualquierComparador.Valor
										: cualquierComparador.Valor.ToLower());
								break;
							case Constantes.Comparador.Contiene:
							// Any comparator not named in this switch falls to default and is
							// treated as Contiene.
							default:
								todasLasCondiciones = valorDeLaPropiedad.Contains(
									ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas
										? cualquierComparador.Valor
										: cualquierComparador.Valor.ToLower());
								break;
							case Constantes.Comparador.DistintoDe:
								todasLasCondiciones = !valorDeLaPropiedad.Equals(
									ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas
										? cualquierComparador.Valor
										: cualquierComparador.Valor.ToLower());
								break;
							case Constantes.Comparador.EmpiezaPor:
								todasLasCondiciones = valorDeLaPropiedad.StartsWith(
									ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas
										? cualquierComparador.Valor
										: cualquierComparador.Valor.ToLower());
								break;
							case Constantes.Comparador.IgualA:
								todasLasCondiciones = valorDeLaPropiedad.Equals(
									ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas
										? cualquierComparador.Valor
										: cualquierComparador.Valor.ToLower());
								break;
							case Constantes.Comparador.MayorQue:
								// Numeric comparisons parse both sides with double.TryParse under
								// the current culture. If either side does not parse, the flag
								// stays false.
								if (!double.TryParse(valorDeLaPropiedad, out var doubleValorDePropiedad)
									||
									!double.TryParse(cualquierComparador.Valor, out var doubleValorDeComparación))
								{
									break;
								}
								todasLasCondiciones = doubleValorDePropiedad
									> doubleValorDeComparación;
								break;
							case Constantes.Comparador.MayorOIgualQue:
								if (!double.TryParse(valorDeLaPropiedad, out doubleValorDePropiedad)
									||
									!double.TryParse(cualquierComparador.Valor, out doubleValorDeComparación))
								{
									break;
								}
								todasLasCondiciones = doubleValorDePropiedad
									>= doubleValorDeComparación;
								break;
							case Constantes.Comparador.MenorQue:
								if (!double.TryParse(valorDeLaPropiedad, out doubleValorDePropiedad)
									||
									!double.TryParse(cualquierComparador.Valor, out doubleValorDeComparación))
								{
									break;
								}
								todasLasCondiciones = doubleValorDePropiedad
									< doubleValorDeComparación;
								break;
							case Constantes.Comparador.MenorOIgualQue:
								if (!double.TryParse(valorDeLaPropiedad, out doubleValorDePropiedad)
									||
									!double.TryParse(cualquierComparador.Valor, out doubleValorDeComparación))
								{
									break;
								}
								todasLasCondiciones = doubleValorDePropiedad
									<= doubleValorDeComparación;
								break;
							case Constantes.Comparador.NoContiene:
								todasLasCondiciones = !valorDeLaPropiedad.Contains(
									ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas
										? cualquierComparador.Valor
										: cualquierComparador.Valor.ToLower());
								break;
							case Constantes.Comparador.NoTieneValor:
								todasLasCondiciones = string.IsNullOrEmpty(
									valorDeLaPropiedad);
								break;
							case Constantes.Comparador.TieneValor:
								todasLasCondiciones = !string.IsNullOrEmpty(
									valorDeLaPropiedad);
								break;
							// Both the text and the pattern must be non-empty; the pattern is
							// passed as given, with default Regex options.
							case Constantes.Comparador.Regex:
								todasLasCondiciones = (!string.IsNullOrEmpty(valorDeLaPropiedad)
									&& !string.IsNullOrEmpty(cualquierComparador.Valor)
									&& Regex.IsMatch(valorDeLaPropiedad
									, cualquierComparador.Valor));
								break;
						}
					}
					if (!todasLasCondiciones)
					{
						return false;
					}
				}
			}
			// Reached only when every comparator of every condition with a path has passed.
			return true;
		}

		#endregion

	}
}
