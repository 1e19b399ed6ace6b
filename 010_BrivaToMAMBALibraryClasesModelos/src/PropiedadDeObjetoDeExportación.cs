/*
 * Models one node in a tree of exportable object properties. The tree is built by walking property
 * metadata with reflection or TypeDescriptor and recursing into each property's type. Each node
 * links to its parent, so a value lookup first resolves the dotted path of its ancestors on the
 * root object, then reads its own property by name. ObtenerValorDeImpresión turns that value into
 * display text using decimal settings from the shared document singleton, and
 * ObtenerListadoPlanoDePropiedades flattens the tree's leaves for a given object kind. Nodes
 * compare equal by Nombre alone.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;

using Newtonsoft.Json;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	public class PropiedadDeObjetoDeExportación : NotificaciónAVistas, IEquatable<PropiedadDeObjetoDeExportación>
	{
		#region Propiedades

		/// <summary>
		/// Parent node, which is null for a top-level property. ObtenerValor and ObtenerRuta both
		/// walk this chain up to the root.
		/// </summary>
		[JsonIgnore]
		public PropiedadDeObjetoDeExportación Ancestro { get; private set; }

		/// <summary>
		/// Property name as reported by the metadata. It is the lookup key in ObtenerValor, the
		/// result of ToString and the only key used for equality.
		/// </summary>
		[JsonIgnore]
		public string Nombre { get; private set; }

		/// <summary>
		/// Label taken from NombreAMostrarAttribute, else from DisplayNameAttribute, else the
		/// property name itself.
		/// </summary>
		[JsonIgnore]
		public string NombreAMostrar { get; private set; }

		/// <summary>
		/// Child nodes, one for each exportable property of the value's type. A node with no
		/// children is a leaf, and leaves are what ObtenerListadoPlanoDePropiedades collects.
		/// </summary>
		[JsonIgnore]
		public ColecciónObservableConcurrente<PropiedadDeObjetoDeExportación> Propiedades { get; private set; }

		/// <summary>
		/// Value category taken from the export attribute. It picks the formatting arm in
		/// ObtenerValorDeImpresión and the comparator set in ComparadoresPosibles.
		/// </summary>
		[JsonIgnore]
		public TipoDeValorMamba TipoDeValorMamba { get; private set; }

		[JsonIgnore]
		public Type TipoDelValor { get; private set; }

		/// <summary>
		/// Declaring or component type of the property. Unlike the other properties, it can be set
		/// from outside the class.
		/// </summary>
		[JsonIgnore]
		public Type TipoDeObjetoAlQuePertenece { get; set; }

		[JsonIgnore]
		public IEnumerable<TiposDeObjetoDeOrdenDeIteración> TiposALosQuePertenece { get; private set; }

		[JsonIgnore]
		public ConcurrentDictionary<Comparador, string> ComparadoresPosibles
		{
			// Builds a fresh dictionary on every read, mapping each allowed comparator to its
			// display text. Booleano gets only IgualA, Texto gets thirteen text and ordering
			// comparators, and every other category gets equality plus the four ordering
			// comparisons.
			get => TipoDeValorMamba switch
			{
				TipoDeValorMamba.Booleano => new ConcurrentDictionary<Comparador, string>
				{
					[Comparador.IgualA] = Comparadores.Diccionario[Comparador.IgualA],
				},

				TipoDeValorMamba.Texto => new ConcurrentDictionary<Comparador, string>
				{
					[Comparador.AcabaPor] = Comparadores.Diccionario[Comparador.AcabaPor],
					[Comparador.Contiene] = Comparadores.Diccionario[Comparador.Contiene],
					[Comparador.DistintoDe] = Comparadores.Diccionario[Comparador.DistintoDe],
					[Comparador.EmpiezaPor] = Comparadores.Diccionario[Comparador.EmpiezaPor],
					[Comparador.IgualA] = Comparadores.Diccionario[Comparador.IgualA],
					[Comparador.MayorQue] = Comparadores.Diccionario[Comparador.MayorQue],
					[Comparador.MayorOIgualQue] = Comparadores.Diccionario[Comparador.MayorOIgualQue],
					[Comparador.MenorQue] = Comparadores.Diccionario[Comparador.MenorQue],
					[Comparador.MenorOIgualQue] = Comparadores.Diccionario[Comparador.MenorOIgualQue],
					[Comparador.NoContiene] = Comparadores.Diccionario[Comparador.NoContiene],
					[Comparador.NoTieneValor] = Comparadores.Diccionario[Comparador.NoTieneValor],
					[Comparador.TieneValor] = Comparadores.Diccionario[Comparador.TieneValor],
					[Comparador.Regex] = Comparadores.Diccionario[Comparador.Regex],
				},

				_ => new ConcurrentDictionary<Comparador, string>
				{
					[Comparador.IgualA] = Comparadores.Diccionario[Comparador.IgualA],
					[Comparador.MayorQue] = Comparadores.Diccionario[Comparador.MayorQue],
					[Comparador.MayorOIgualQue] = Comparadores.Diccionario[Comparador.MayorOIgualQue],
					[Comparador.MenorQue] = Comparadores.Diccionario[Comparador.MenorQue],
					[Comparador.MenorOIgualQue] = Comparadores.Diccionario[Comparador.MenorOIgualQue],
				},
			};
		}

		#endregion Propiedades

		#region Métodos

		/// <summary>
		/// Resolves the object that directly owns this property. The ancestor chain is collected
		/// from parent to root, reversed into root-first order and joined with dots, which relies
		/// on ToString returning Nombre. For a node Precio under Concepto under Partida, the path
		/// is Partida.Concepto; a top-level node has no ancestors and gets the object back
		/// unchanged.
		/// </summary>
		private object ObtenerValorDePropiedadPadreEnObjetoHijo(object objeto)
		{
			PropiedadDeObjetoDeExportación propiedadActual = Ancestro;
			List<PropiedadDeObjetoDeExportación> rutaDesdeElAncestro = new List<PropiedadDeObjetoDeExportación>();
			while (propiedadActual != null)
			{
				rutaDesdeElAncestro.Add(propiedadActual);
				propiedadActual = propiedadActual.Ancestro;
			}

			rutaDesdeElAncestro.Reverse();

			return rutaDesdeElAncestro.Any()
				? objeto.ObtenerValorDePropiedad(string.Join(".", rutaDesdeElAncestro))
				: objeto;
		}

		/// <summary>
		/// Reads this node's value from a root object by first moving to the owning object, then
		/// looking up Nombre among its TypeDescriptor properties. The lookup is case-sensitive
		/// because Find is called with ignoreCase false. A null owner or a missing property gives
		/// null.
		/// </summary>
		public object ObtenerValor(object objeto)
		{
			objeto = ObtenerValorDePropiedadPadreEnObjetoHijo(objeto);

			if (objeto == null)
			{
				return null;
			}

			// Códigos properties hold a collection and only its first code is returned, so that
			// collection has to be present and non-empty.
			if (TipoDeValorMamba.Equals(TipoDeValorMamba.Códigos))
			{
				return (TypeDescriptor
					.GetProperties(objeto)
					.Find(Nombre, false)?.GetValue(objeto) as ColecciónObservableConcurrente<Código>).First();
			}

			return TypeDescriptor
				.GetProperties(objeto)
				.Find(Nombre, false)?
				.GetValue(objeto);
		}

		/// <summary>
		/// Formats the value for display by category. Numeric categories use the standard N format,
		/// taking the decimal count from the document's general data and falling back to 9 when the
		/// setting is negative. For example, a setting of 2 turns 1234.5 into 1,234.50 under an
		/// English culture. Dates use the current culture's short date form. A null value gives
		/// null in the numeric, date, comparator and default arms.
		/// </summary>
		public string ObtenerValorDeImpresión(object objeto)
		{
			// Divisa uses the rendimiento decimals instead of the price decimals only in one case:
			// the object passed in, not the resolved owner, is a Descomposición whose child
			// concept is not a chapter, and this property is Precio or CosteTotal.
			// TipoDeCertificación and TipoDeFilial values are cast to their enums and looked up in
			// fixed text tables, so they need a non-null value that has an entry there.
			return TipoDeValorMamba switch
			{
				TipoDeValorMamba.Comparador => ObtenerValor(objeto) is Comparador c && Comparadores.Diccionario.ContainsKey(c)
							? Comparadores.Diccionario[c]
							: ObtenerValor(objeto)?.ToString(),
				TipoDeValorMamba.CosteEnergético or TipoDeValorMamba.EmisiónDeCO2 or TipoDeValorMamba.Masa or TipoDeValorMamba.Volumen => ((decimal?)ObtenerValor(objeto))?.ToString("N" + (PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeMagnitudes >= 0
							? PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeMagnitudes
							: 9)),
				TipoDeValorMamba.Divisa => objeto is Descomposición descomposición && !descomposición.ConceptoHijo.EsCapítulo && (Nombre.Equals("Precio") || Nombre.Equals("CosteTotal"))
							? ((decimal?)ObtenerValor(objeto))?.ToString("N" + (PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeRendimiento >= 0
							? PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeRendimiento
							: 9))
							: ((decimal?)ObtenerValor(objeto))?.ToString("N" + (PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDePrecios >= 0
							? PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDePrecios
							: 9)),
				TipoDeValorMamba.FactorDeRendimiento => ((decimal?)ObtenerValor(objeto))?.ToString("N" + (PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento >= 0
							? PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento
							: 9)),
				TipoDeValorMamba.Fecha => ((DateTime?)ObtenerValor(objeto))?.ToShortDateString(),
				TipoDeValorMamba.Magnitudes => ((decimal?)ObtenerValor(objeto))?.ToString("N" + (PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeMagnitudes >= 0
							? PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeMagnitudes
							: 9)),
				TipoDeValorMamba.Porcentaje => ((decimal?)ObtenerValor(objeto))?.ToString("N" + (PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeRendimiento >= 0
							? PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeRendimiento
							: 9)),
				TipoDeValorMamba.Rendimiento => ((decimal?)ObtenerValor(objeto))?.ToString("N" + (PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeRendimiento >= 0
							? PropiedadesDeDocumento.InstanciaÚnica.Documento.DatosGenerales.DecimalesDeRendimiento
							: 9)),
				TipoDeValorMamba.TipoDeCertificación => TiposDeCertificación.Tipos[(TipoDeCertificación)ObtenerValor(objeto)],
				TipoDeValorMamba.TipoDeFilial => TiposDeFiliales.Tipos[(TipoDeFilial)ObtenerValor(objeto)],
				_ => ObtenerValor(objeto)?.ToString(),
			};
		}

		public void ObtenerListadoPlanoDePropiedades(ref List<PropiedadDeObjetoDeExportación> listadoDePropiedades, TiposDeObjetoDeOrdenDeIteración tipoDeObjetoDeOrdenDeIteración = TiposDeObjetoDeOrdenDeIteración.Todos)
		{
			List<PropiedadDeObjetoDeExportación> propiedades;
			switch (tipoDeObjetoDeOrdenDeIteración)
			{
				case TiposDeObjetoDeOrdenDeIteración.Capítulo:
					propiedades = Propiedades.Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Capítulo) && cualquierPropiedad.Propiedades.Any()).ToList();
					listadoDePropiedades.AddRange(Propiedades.Where(cualquierPropiedad => (cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Capítulo) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)) && !cualquierPropiedad.Propiedades.Any()).ToList());
					break;

				case TiposDeObjetoDeOrdenDeIteración.Concepto:
					propiedades = Propiedades.Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Concepto) && cualquierPropiedad.Propiedades.Any()).ToList();
					listadoDePropiedades.AddRange(Propiedades.Where(cualquierPropiedad => (cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Concepto) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)) && !cualquierPropiedad.Propiedades.Any()).ToList());
					break;

				case TiposDeObjetoDeOrdenDeIteración.Descomposición:
					propiedades = Propiedades.Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Descomposición) && cualquierPropiedad.Propiedades.Any()).ToList();
					listadoDePropiedades.AddRange(Propiedades.Where(cualquierPropiedad => (cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Descomposición) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)) && !cualquierPropiedad.Propiedades.Any()).ToList());
					break;

				default:
					propiedades = Propiedades.Where(cualquierPropiedad => cualquierPropiedad.Propiedades.Any()).ToList();
					listadoDePropiedades.AddRange(Propiedades.Where(cualquierPropiedad => !cualquierPropiedad.Propiedades.Any()).ToList());
					break;
			}

			// Descends into the branches chosen above, passing the same list so every level
			// appends into it.
			foreach (PropiedadDeObjetoDeExportación cualquierPropiedad in propiedades)
			{
				cualquierPropiedad.ObtenerListadoPlanoDePropiedades(ref listadoDePropiedades);
			}
		}

		#endregion Métodos

		#region Operadores

		public override string ToString()
		{
			return Nombre;
		}

		/// <summary>
		/// Two nodes are equal when their Nombre values match exactly, whatever their parent or
		/// type, so same-named properties at different depths count as equal. A null argument, or
		/// one whose Nombre is null, is never equal.
		/// </summary>
		public bool Equals(PropiedadDeObjetoDeExportación propiedadAComprobar)
		{
			return propiedadAComprobar?.Nombre != null && propiedadAComprobar.Nombre.Equals(Nombre);
		}

		/// <summary>
		/// Builds a slash-separated path ending in this node's own name: the list starts with
		/// Nombre, gains each ancestor's name going upward, and is then reversed. A node Precio
		/// whose parent is Concepto yields Concepto/Precio, whereas the dotted path in ObtenerValor
		/// stops at the parent.
		/// </summary>
		public string ObtenerRuta()
		{
			PropiedadDeObjetoDeExportación propiedadActual = Ancestro;
			List<string> ruta = new List<string>(1) { Nombre };
			while (propiedadActual != null)
			{
				ruta.Add(propiedadActual.Nombre);
				propiedadActual = propiedadActual.Ancestro;
			}

			ruta.Reverse();

			return string.Join("/", ruta);
		}

		#endregion Operadores

		#region Constructores

		/// <summary>
		/// Contructor de la propiedad.
		/// </summary>
		[JsonConstructor]
		public PropiedadDeObjetoDeExportación()
		{
			// Newtonsoft uses this constructor, and every property declared here is JsonIgnore, so
			// a deserialized instance gets only this empty child collection.
			Propiedades = new ColecciónObservableConcurrente<PropiedadDeObjetoDeExportación>();
		}

		/// <summary>
		/// Genera una propiedad original de un objeto a partir de su tipo, añadiendo sus <see cref="Propiedades"/> anidadas.
		/// </summary>
		/// <param name="propiedad">Propiedad del objeto mamba a exportar.</param>
		/// <param name="ancestro">Dato obligatorio únicamente si la propiedad a exportar es una propiedad anidada de una propiedad de un objeto mamba.</param>
		public PropiedadDeObjetoDeExportación(PropertyInfo propiedad, PropiedadDeObjetoDeExportación ancestro = null) : this()
		{
			Nombre = propiedad.Name;
			NombreAMostrar = propiedad.ObtenerAtributo<NombreAMostrarAttribute>()?.DisplayName ?? propiedad.ObtenerAtributo<DisplayNameAttribute>()?.DisplayName ?? propiedad.Name;
			Ancestro = ancestro;
			TipoDeObjetoAlQuePertenece = propiedad.DeclaringType;
			// The property must carry the export attribute, because its members are read on the
			// next lines without a check.
			DisponibilidadEnExportaciónAttribute atributosDeExportación = propiedad.ObtenerAtributoDeExportación();
			TipoDeValorMamba = atributosDeExportación.TipoDeValorMamba;
			TiposALosQuePertenece = atributosDeExportación.TiposDeObjetoDeIteración;
			TipoDelValor = propiedad.PropertyType;

			// Recurses into every exportable property of the declared type, passing this node as
			// parent. Recursion stops only at types without exportable properties, so a type that
			// exportably contains itself, directly or through other types, never finishes.
			foreach (PropertyInfo subpropiedad in TipoDelValor
				.GetProperties()
				.Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()))
			{
				Propiedades.Add(new PropiedadDeObjetoDeExportación(subpropiedad, this));
			}
		}

		/// <summary>
		/// Genera una propiedad original de un objeto. En el caso de que la propiedad tenga <see cref="Propiedades"/> anidadas, se recorrerán y se añadirán correctamente.
		/// </summary>
		/// <param name="propiedad">Propiedad del objeto mamba a exportar.</param>
		/// <param name="valorDePropiedad">Valor de la propiedad del objeto mamba a exportar.</param>
		/// <param name="ancestro">Dato obligatorio únicamente si la propiedad a exportar es una propiedad anidada de una propiedad de un objeto mamba.</param>
		public PropiedadDeObjetoDeExportación(PropertyDescriptor propiedad, object valorDePropiedad, PropiedadDeObjetoDeExportación ancestro = null) : this()
		{
			Nombre = propiedad.Name;
			NombreAMostrar = propiedad.Attributes.OfType<NombreAMostrarAttribute>().FirstOrDefault()?.DisplayName ?? propiedad.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault()?.DisplayName ?? propiedad.Name;
			Ancestro = ancestro;
			TipoDeObjetoAlQuePertenece = propiedad.ComponentType;
			// As in the PropertyInfo constructor, the descriptor has to carry the export
			// attribute.
			DisponibilidadEnExportaciónAttribute atributosDeExportación = propiedad.Attributes.OfType<DisponibilidadEnExportaciónAttribute>().FirstOrDefault();
			TipoDeValorMamba = atributosDeExportación.TipoDeValorMamba;
			TiposALosQuePertenece = atributosDeExportación.TiposDeObjetoDeIteración;
			TipoDelValor = propiedad.PropertyType;

			// Without a value only the static type is known, so children come from that type's
			// descriptors and get no value of their own.
			if (valorDePropiedad == null)
			{
				foreach (PropertyDescriptor subpropiedad in TypeDescriptor.GetProperties(TipoDelValor)
					.OfType<PropertyDescriptor>()
					.Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()))
				{
					Propiedades.Add(new PropiedadDeObjetoDeExportación(subpropiedad, null, this));
				}
			}
			else
			{
				// With a value, the instance's descriptors are used, which can reflect its runtime
				// type. Each child is built from its own current value, so the tree follows the
				// actual object graph.
				foreach (PropertyDescriptor subpropiedad in TypeDescriptor.GetProperties(valorDePropiedad)
					.OfType<PropertyDescriptor>()
					.Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()))
				{
					Propiedades.Add(new PropiedadDeObjetoDeExportación(subpropiedad, subpropiedad.GetValue(valorDePropiedad), this));
				}
			}
		}

		#endregion Constructores
	}
}
