using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Interfaces;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	/// <summary>
	/// Métodos de extensión de la librería para la exportación de objetos.
	/// </summary>
	public static partial class MétodosDeExtensión
	{
		/// <summary>
		/// Indica si la propiedad está marcada con <see cref="DisponibilidadEnExportaciónAttribute"/>.
		/// </summary>
		public static bool EsUnaPropiedadDeExportación(this PropertyInfo propiedad)
			=> propiedad.ObtenerAtributoDeExportación() != null;

		/// <summary>
		/// Indica si la propiedad está marcada con <see cref="DisponibilidadEnExportaciónAttribute"/>.
		/// </summary>
		public static bool EsUnaPropiedadDeExportación(this PropertyDescriptor propiedad)
			=> propiedad.Attributes.OfType<DisponibilidadEnExportaciónAttribute>().Any();

		/// <summary>
		/// Obtiene el atributo del tipo indicado de la propiedad, o null si no lo tiene.
		/// </summary>
		public static T ObtenerAtributo<T>(this PropertyInfo propiedad) where T : Attribute
			=> propiedad.GetCustomAttribute<T>(true);

		/// <summary>
		/// Obtiene el atributo de disponibilidad en exportación de la propiedad, o null si no lo tiene.
		/// </summary>
		public static DisponibilidadEnExportaciónAttribute ObtenerAtributoDeExportación(this PropertyInfo propiedad)
			=> propiedad.ObtenerAtributo<DisponibilidadEnExportaciónAttribute>();

		/// <summary>
		/// Obtiene el valor de una propiedad del objeto a partir de su ruta (nombres separados por puntos).
		/// Devuelve null si algún paso de la ruta no existe o es null.
		/// </summary>
		public static object ObtenerValorDePropiedad(this object objeto, string rutaDePropiedad)
		{
			foreach (var nombre in rutaDePropiedad.Split('.'))
			{
				if (objeto == null)
				{
					return null;
				}
				objeto = TypeDescriptor.GetProperties(objeto).Find(nombre, false)?.GetValue(objeto);
			}
			return objeto;
		}

		/// <summary>
		/// Incrementa en uno el número final de la cadena conservando sus dígitos ("A09" da "A10");
		/// sin número final se añade "1".
		/// </summary>
		public static string Incrementar(this string cadena)
		{
			var número = Regex.Match(cadena ?? string.Empty, @"\d+$");
			if (!número.Success)
			{
				return cadena + "1";
			}
			var siguiente = (decimal.Parse(número.Value) + 1).ToString().PadLeft(número.Length, '0');
			return cadena.Substring(0, número.Index) + siguiente;
		}

		/// <summary>
		/// Vuelve a 1 el número final de la cadena conservando sus dígitos ("A09" da "A01");
		/// sin número final se añade "1".
		/// </summary>
		public static string Reiniciar(this string cadena)
		{
			var número = Regex.Match(cadena ?? string.Empty, @"\d+$");
			return número.Success
				? cadena.Substring(0, número.Index) + "1".PadLeft(número.Length, '0')
				: cadena + "1";
		}

		#region Plantillas de documentos (OpenXml)

		// Los campos de las plantillas son elementos con atributos del prefijo "pr": pr:type indica
		// el tipo de campo ("property" o "externalImage") y pr:path la ruta de la propiedad (como
		// la da PropiedadDeObjetoDeExportación.ObtenerRuta) o la ruta del documento de la imagen.
		private const string PrefijoDeCampo = "pr";

		private static string ObtenerAtributoDeCampo(OpenXmlElement elemento, string nombre)
			=> elemento.ExtendedAttributes.FirstOrDefault(atributo => atributo.Prefix == PrefijoDeCampo && atributo.LocalName == nombre).Value;

		/// <summary>
		/// Sustituye los campos de propiedad del párrafo por el valor de impresión de la propiedad en
		/// <paramref name="ancestro"/> (o en las propiedades del documento si es null) y aplica la fuente.
		/// </summary>
		public static void ProcesarPárrafo(this Paragraph párrafo, IObjetoDeOrdenDeIteración tipoDeObjeto, string fuentePersonalizada, object ancestro)
		{
			ancestro = ancestro ?? PropiedadesDeDocumento.InstanciaÚnica;
			var propiedades = (tipoDeObjeto as ObjetoDeOrdenDeIteraciónBase)?.Propiedades ?? PropiedadesDeDocumento.InstanciaÚnica.Propiedades;
			foreach (var campo in párrafo.Descendants().Where(cualquierElemento => ObtenerAtributoDeCampo(cualquierElemento, "type") == "property").ToList())
			{
				var ruta = ObtenerAtributoDeCampo(campo, "path");
				var valor = propiedades.FirstOrDefault(cualquierPropiedad => cualquierPropiedad.ObtenerRuta() == ruta)?.ObtenerValorDeImpresión(ancestro) ?? string.Empty;
				var textos = campo.Descendants<Text>().ToList();
				for (var i = 0; i < textos.Count; i++)
				{
					textos[i].Text = i == 0 ? valor : string.Empty;
				}
			}
			if (!string.IsNullOrEmpty(fuentePersonalizada))
			{
				foreach (var ejecución in párrafo.Descendants<Run>())
				{
					(ejecución.RunProperties ??= new RunProperties()).RunFonts = new RunFonts { Ascii = fuentePersonalizada, HighAnsi = fuentePersonalizada, ComplexScript = fuentePersonalizada };
				}
			}
		}

		/// <summary>
		/// Añade al contenido una copia de la tabla con sus párrafos procesados.
		/// </summary>
		public static void AñadirTablaAContenido(this Table tabla, object ancestro, string fuentePersonalizada, IObjetoDeOrdenDeIteración tipoDeObjeto, ref List<OpenXmlElement> contenido)
		{
			var copia = (Table)tabla.CloneNode(true);
			foreach (var párrafo in copia.Descendants<Paragraph>().ToList())
			{
				párrafo.ProcesarPárrafo(tipoDeObjeto, fuentePersonalizada, ancestro);
			}
			contenido.Add(copia);
		}

		/// <summary>
		/// Obtiene el documento al que apunta el campo de imagen externa del elemento, o null si no
		/// lo hay o no se puede leer.
		/// </summary>
		public static OpenXmlElement ObtenerDocumento(this OpenXmlElement elemento)
		{
			var ruta = new[] { elemento }.Concat(elemento.Descendants())
				.Select(cualquierElemento => ObtenerAtributoDeCampo(cualquierElemento, "path"))
				.FirstOrDefault(cualquierRuta => !string.IsNullOrEmpty(cualquierRuta));
			if (ruta == null || !File.Exists(ruta))
			{
				return null;
			}
			try
			{
				return WordprocessingDocument.Open(new MemoryStream(File.ReadAllBytes(ruta)), false).MainDocumentPart?.Document;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Sustituye el campo de imagen externa del párrafo por el primer dibujo del documento
		/// referenciado, copiando su imagen a <paramref name="parteDeDestino"/>.
		/// </summary>
		public static void ProcesarImagen(this Paragraph párrafo, OpenXmlPart parteDeDestino, Document documentoReferenciado)
		{
			var dibujo = documentoReferenciado?.Descendants<Drawing>().FirstOrDefault();
			var blip = dibujo?.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault();
			if (blip?.Embed?.Value == null || !(documentoReferenciado.MainDocumentPart?.GetPartById(blip.Embed.Value) is ImagePart imagenOrigen))
			{
				return;
			}
			var copia = (Drawing)dibujo.CloneNode(true);
			copia.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().First().Embed = parteDeDestino.GetIdOfPart(parteDeDestino.AddPart(imagenOrigen));
			foreach (var campo in párrafo.Descendants().Where(cualquierElemento => ObtenerAtributoDeCampo(cualquierElemento, "type") == "externalImage").ToList())
			{
				campo.Remove();
			}
			párrafo.AppendChild(new Run(copia));
		}

		#endregion
	}
}
