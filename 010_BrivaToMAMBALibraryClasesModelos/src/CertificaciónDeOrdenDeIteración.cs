/*
 * Models certifications as a target of iteration orders in an Open XML Word export, through one
 * shared instance. Construction collects the export-marked properties of Certificación as a tree
 * and then flattens them into the list the base class exposes. When content is requested for a
 * Documento, its certifications are ordered, grouped and filtered by the conditions. Each matching
 * certification is then handed as context to every paragraph-insertion or nested iteration order,
 * which add elements to the shared content list.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Word = DocumentFormat.OpenXml.Wordprocessing;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	public class CertificaciónDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
	{
		public static CertificaciónDeOrdenDeIteración InstanciaÚnica { get; private set; } = new CertificaciónDeOrdenDeIteración();

		public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Certificación;

		/// <summary>
		/// Certifications can nest iterations only over authors and agents, and a new list is built
		/// on each read.
		/// </summary>
		public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>() { AutorDeOrdenDeIteración.InstanciaÚnica, AgenteDeOrdenDeIteración.InstanciaÚnica };

		public bool PuedeContenerIteracionesAnidadas => true;

		private CertificaciónDeOrdenDeIteración()
		{
			// Only properties of Certificación that pass the export check become tree nodes.
			PropiedadesEnÁrbol = typeof(Certificación).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();

			var telescópica = new List<PropiedadDeObjetoDeExportación>();
			// The flat list is filled through the ref argument and only then published as
			// Propiedades.
			ObtenerListadoPlanoDePropiedades(ref telescópica);
			Propiedades = telescópica;
		}
		
		public void ObtenerContenido(object ancestro, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
		{
			// An ancestor that is not a Documento produces no content.
			if (ancestro is Documento documento)
			{
				foreach (var certificación in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, documento.Certificaciones.ColecciónDeCertificaciones.Cast<object>().ToList()).OfType<Certificación>().ToList())
				{
					if (CumpleCondiciones(condiciones, certificación))
					{
						foreach (var orden in órdenes)
						{
							// Orders of any other type are skipped.
							if (orden is OrdenDeInserciónDePárrafo ordenDeInserciónDePárrafo)
								ordenDeInserciónDePárrafo.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, certificación);
							else if (orden is OrdenDeIteración ordenDeIteraciónAnidada)
								ordenDeIteraciónAnidada.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, certificación);
						}
						// A certification is recorded as processed only when it met the
						// conditions.
						objetosProcesados.Add(certificación);
					}

					if (ordenDeIteración.PermitirRecursividad)
						ObtenerContenido(certificación, fuentePersonalizada, condiciones, órdenes, documentoEnProceso, ref contenido, ref objetosProcesados, ordenDeIteración);
				}
			}
		}

		public override string ToString() => $"---{Nombre}";
	}
}
