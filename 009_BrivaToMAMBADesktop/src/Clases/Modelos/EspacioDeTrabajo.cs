/*
 * Saves and restores a named window layout: the column layouts of the grids and tree in a document
 * window or in the main window, together with the docking manager's XML state. Each saved layout
 * is two files in app storage: Nombre_Configuración.edt holds this object as JSON (name and column
 * layouts), and Nombre_GestorDeVentanas.edt holds the dock XML, which is kept out of the JSON.
 * Saving reads the columns from the live controls, then reads the dock XML, then writes both
 * files. Restoring reads the JSON, attaches the XML, then applies the dock state, the floating
 * window bounds and the column layouts. A static list of persistent workspace names, filled on
 * first use, is shared by all instances and refreshed on save and delete; reserved names mark the
 * main window's workspace and the last used one, while "Temporal_" names go to temporary storage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Desktop.Recursos.Xaml;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using NLog;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Desktop.Clases.Modelos
{
	/// <summary>
	/// Extends NotificaciónAVistas so that each column layout property can tell bound views of a
	/// change through NotificarAVistaCambioEnLaPropiedad.
	/// </summary>
	public class EspacioDeTrabajo : NotificaciónAVistas
	{
		//CAMPOS STATIC
		[JsonIgnore]
		private static readonly Logger registroDeOperaciones = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Reserved name for the workspace that GuardarÚltimoEspacioDeTrabajo writes and
		/// AsignarÚltimoEspacioDeTrabajoAGestorDeVentanas reads; any stored file whose name starts
		/// with it is left out of the list of named workspaces.
		/// </summary>
		[JsonIgnore] 
		public const string NombreÚltimoEspacioDeTrabajo = "ÚltimoEspacioDeTrabajo";

		/// <summary>
		/// Reserved name for the main window's workspace; files starting with it are also left out
		/// of the named list, and ObtenerEspacioDeTrabajoDeGestorPrincipal makes a fresh instance
		/// with this name when nothing is stored under it.
		/// </summary>
		[JsonIgnore]
		public const string NombreEspacioDeTrabajoGestorPrincipal = "EspacioDeTrabajoDeGestorDeVentanasDeAplicación";

		//CAMPOS
		[JsonIgnore] 
		private static ColecciónObservableConcurrente<string> espaciosDeTrabajoExistentesEnAlmacenamiento;

		//DATOS QUE SE GUARDARÁN Y RESTAURARÁN
		[JsonProperty("Nombre")] 
		public string Nombre { get; private set; }

		/// <summary>
		/// The JsonProperty keys name the entries in the configuration JSON; if a key changes,
		/// files saved earlier no longer fill that field on load, the property stays null and the
		/// ?. calls in the restore methods skip it. This field and the eleven below it are captured
		/// by the document-window overload of Guardar.
		/// </summary>
		[JsonProperty("diseñoDeColumnasMediciones")]
		private DiseñoDeColumnas diseñoDeColumnasMediciones;

		[JsonProperty("diseñoColumnasÁrbolDescomposiciones")]
		private DiseñoDeColumnas diseñoColumnasÁrbolDescomposiciones;

		[JsonProperty("diseñoColumnasListadoConceptos")]
		private DiseñoDeColumnas diseñoColumnasListadoConceptos;

		[JsonProperty("diseñoColumnasCondicionesReglasDeMediciónDocumento")]
		private DiseñoDeColumnas diseñoColumnasCondicionesReglasDeMediciónDocumento;

		[JsonProperty("diseñoColumnasCondicionesConceptoReglasDeMediciónDocumento")]
		private DiseñoDeColumnas diseñoColumnasCondicionesConceptoReglasDeMediciónDocumento;

		[JsonProperty("diseñoColumnasCondicionesHuecosReglasDeMediciónDocumento")]
		private DiseñoDeColumnas diseñoColumnasCondicionesHuecosReglasDeMediciónDocumento;

		[JsonProperty("diseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento")]
		private DiseñoDeColumnas diseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento;

		[JsonProperty("diseñoColumnasReglasDeMediciónDocumento")]
		private DiseñoDeColumnas diseñoColumnasReglasDeMediciónDocumento;

		[JsonProperty("diseñoColumnasConjuntosSelecciónDocumento")]
		private DiseñoDeColumnas diseñoColumnasConjuntosSelecciónDocumento;

		[JsonProperty("diseñoColumnasCondicionesConjuntosSelecciónDocumento")]
		private DiseñoDeColumnas diseñoColumnasCondicionesConjuntosSelecciónDocumento;

		[JsonProperty("diseñoColumnasCertificaciones")]
		private DiseñoDeColumnas diseñoColumnasCertificaciones;

		[JsonProperty("diseñoColumnasConceptoVinculado")]
		private DiseñoDeColumnas diseñoColumnasConceptoVinculado;

		/// <summary>
		/// This field and the three below it are captured only by the main-window overload of
		/// Guardar and applied only by AsignarEspacioDeTrabajoAGestorDeVentanasPrincipal; the
		/// document-window overload never sets them.
		/// </summary>
		[JsonProperty("diseñoColumnasTareasAsíncronas")] 
		private DiseñoDeColumnas diseñoColumnasTareasAsíncronas;

		[JsonProperty("diseñoColumnasReglasDeAplicación")]
		private DiseñoDeColumnas diseñoColumnasReglasDeAplicación;

		[JsonProperty("diseñoColumnasConfiguraciónIfc")]
		private DiseñoDeColumnas diseñoColumnasConfiguraciónIfc;
		
		[JsonProperty("diseñoColumnasPaletaPropiedades")] 
		private DiseñoDeColumnas diseñoColumnasPaletaPropiedades;

		//PROPIEDADES
		[JsonIgnore]
		public bool ExisteEnElAlmacenamiento 
		{ 
			get
			{
				// True only when both the configuration file and the window-manager file are in
				// persistent storage; files written with esTemporal true go to the temporary type
				// and do not count, and one file on its own gives false.
				return AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo(RutaArchivoConfiguracion, AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente) && AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo(RutaArchivoConfiguracionGestorDeVentanas, AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
			}
		}

		/// <summary>
		/// Shared by every instance and meant for binding. It is read from storage on first access,
		/// then kept in step by GuardarEspacioDeTrabajo (which rebuilds it) and
		/// EliminarEspacioDeTrabajo (which removes one name); the other save methods leave it as it
		/// is.
		/// </summary>
		[JsonIgnore]
		public static ColecciónObservableConcurrente<string> EspaciosDeTrabajoExistentesEnAlmacenamiento 
		{ 
			get
			{
				// The null check means storage is read once; later reads return the same
				// collection object, so views bound to it keep seeing the changes made to it.
				if(espaciosDeTrabajoExistentesEnAlmacenamiento == null)
				{
					espaciosDeTrabajoExistentesEnAlmacenamiento =
						new ColecciónObservableConcurrente<string>(
							ObtenerNombresDeEspaciosDeTrabajoGuardados());
				}

				return espaciosDeTrabajoExistentesEnAlmacenamiento;
			}
		}

		/// <summary>
		/// Dock layout of the windows. It is ignored by the JSON and written to its own file, so it
		/// is filled separately: by the constructor, by Guardar, or by ObtenerEspacioDeTrabajo when
		/// it has no text after loading.
		/// </summary>
		[JsonIgnore] 
		public XmlDocument DocumentoXml { get; set; }

		/// <summary>
		/// Each layout property compares references and only stores and notifies when a different
		/// object is assigned; assigning the same instance again raises no notification.
		/// </summary>
		[JsonIgnore]
		public DiseñoDeColumnas DiseñoDeColumnasMediciones
		{
			get => diseñoDeColumnasMediciones;
			set
			{
				if(value != diseñoDeColumnasMediciones)
				{
					diseñoDeColumnasMediciones = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoDeColumnasMediciones));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasÁrbolDescomposiciones
		{
			get => diseñoColumnasÁrbolDescomposiciones;
			set
			{
				if(value != diseñoColumnasÁrbolDescomposiciones)
				{
					diseñoColumnasÁrbolDescomposiciones = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasÁrbolDescomposiciones));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasListadoConceptos
		{
			get => diseñoColumnasListadoConceptos;
			set
			{
				if(value != diseñoColumnasListadoConceptos)
				{
					diseñoColumnasListadoConceptos = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasListadoConceptos));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasCondicionesReglasDeMediciónDocumento
		{
			get => diseñoColumnasCondicionesReglasDeMediciónDocumento;
			set
			{
				if(value != diseñoColumnasCondicionesReglasDeMediciónDocumento)
				{
					diseñoColumnasCondicionesReglasDeMediciónDocumento = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasCondicionesReglasDeMediciónDocumento));
				}
			}
		}
		
		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasCondicionesConceptoReglasDeMediciónDocumento
		{
			get => diseñoColumnasCondicionesConceptoReglasDeMediciónDocumento;
			set
			{
				if(value != diseñoColumnasCondicionesConceptoReglasDeMediciónDocumento)
				{
					diseñoColumnasCondicionesConceptoReglasDeMediciónDocumento = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasCondicionesConceptoReglasDeMediciónDocumento));
				}
			}
		}
		
		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasCondicionesHuecosReglasDeMediciónDocumento
		{
			get => diseñoColumnasCondicionesHuecosReglasDeMediciónDocumento;
			set
			{
				if(value != diseñoColumnasCondicionesHuecosReglasDeMediciónDocumento)
				{
					diseñoColumnasCondicionesHuecosReglasDeMediciónDocumento = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasCondicionesHuecosReglasDeMediciónDocumento));
				}
			}
		}
		
		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento
		{
			get => diseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento;
			set
			{
				if(value != diseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento)
				{
					diseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento));
				}
			}
		}

		[JsonIgnore] 
		public DiseñoDeColumnas DiseñoColumnasReglasDeMediciónDocumento
		{
			get => diseñoColumnasReglasDeMediciónDocumento;
			set
			{
				if(value != diseñoColumnasReglasDeMediciónDocumento)
				{
					diseñoColumnasReglasDeMediciónDocumento = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasReglasDeMediciónDocumento));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasConjuntosSelecciónDocumento
		{
			get => diseñoColumnasConjuntosSelecciónDocumento;
			set
			{
				if(value != diseñoColumnasConjuntosSelecciónDocumento)
				{
					diseñoColumnasConjuntosSelecciónDocumento = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasConjuntosSelecciónDocumento));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasCondicionesConjuntosSelecciónDocumento
		{
			get => diseñoColumnasCondicionesConjuntosSelecciónDocumento;
			set
			{
				if(value != diseñoColumnasCondicionesConjuntosSelecciónDocumento)
				{
					diseñoColumnasCondicionesConjuntosSelecciónDocumento = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasCondicionesConjuntosSelecciónDocumento));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasCertificaciones
		{
			get => diseñoColumnasCertificaciones;
			set
			{
				if(value != diseñoColumnasCertificaciones)
				{
					diseñoColumnasCertificaciones = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasCertificaciones));
				}
			}
		}
		
		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasConceptoVinculado
		{
			get => diseñoColumnasConceptoVinculado;
			set
			{
				if(value != diseñoColumnasConceptoVinculado)
				{
					diseñoColumnasConceptoVinculado = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasConceptoVinculado));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasTareasAsíncronas
		{
			get => diseñoColumnasTareasAsíncronas;
			set
			{
				if(value != diseñoColumnasTareasAsíncronas)
				{
					diseñoColumnasTareasAsíncronas = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasTareasAsíncronas));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasReglasDeAplicación
		{
			get => diseñoColumnasReglasDeAplicación;
			set
			{
				if(value != diseñoColumnasReglasDeAplicación)
				{
					diseñoColumnasReglasDeAplicación = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasReglasDeAplicación));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasConfiguraciónIfc
		{
			get => diseñoColumnasConfiguraciónIfc;
			set
			{
				if(value != diseñoColumnasConfiguraciónIfc)
				{
					diseñoColumnasConfiguraciónIfc = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasConfiguraciónIfc));
				}
			}
		}

		[JsonIgnore]
		public DiseñoDeColumnas DiseñoColumnasPaletaPropiedades
		{
			get => diseñoColumnasPaletaPropiedades;
			set
			{
				if(value != diseñoColumnasPaletaPropiedades)
				{
					diseñoColumnasPaletaPropiedades = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(DiseñoColumnasPaletaPropiedades));
				}
			}
		}

		/// <summary>
		/// File name for the dock XML; for example, Nombre "Obra" gives
		/// "Obra_GestorDeVentanas.edt". ObtenerNombresDeEspaciosDeTrabajoGuardados filters on this
		/// suffix and ObtenerEspacioDeTrabajo builds the same name by hand, so all three must
		/// change together.
		/// </summary>
		[JsonIgnore]
		public string RutaArchivoConfiguracionGestorDeVentanas => Nombre + "_GestorDeVentanas.edt";

		/// <summary>
		/// File name for the JSON, for example "Obra_Configuración.edt"; removing this suffix from
		/// a stored file name gives back the workspace name.
		/// </summary>
		[JsonIgnore]
		public string RutaArchivoConfiguracion => Nombre + "_Configuración.edt";


		//MÉTODOS DE CLASE
		private static IEnumerable<string> ObtenerNombresDeEspaciosDeTrabajoGuardados()
		{
			// Lists workspace names from persistent storage only. Example: with the files
			// Obra_Configuración.edt, Obra_GestorDeVentanas.edt and
			// ÚltimoEspacioDeTrabajo_Configuración.edt, the third is dropped by its prefix, the
			// second by its suffix, and the first becomes "Obra". Temporary workspaces live in
			// another storage type and never show up here; ToList turns the result into a
			// snapshot.
			return AlmacenamientoMamba.InstanciaÚnica
				.NombresDeArchivosExistentesPorTipoDedatos(AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente).Where(
					cualquierRuta => 
						!cualquierRuta.StartsWith(NombreEspacioDeTrabajoGestorPrincipal) && 
						!string.IsNullOrEmpty(cualquierRuta) && 
						!cualquierRuta.StartsWith(NombreÚltimoEspacioDeTrabajo) && 
						!cualquierRuta.EndsWith("_GestorDeVentanas.edt")).Select(
					cualquierCadena => cualquierCadena.Replace("_Configuración.edt",string.Empty) ).ToList();
		}

		/// <summary>
		/// Reads the last used workspace from persistent storage; the result is null when none has
		/// been saved yet.
		/// </summary>
		private static EspacioDeTrabajo ObtenerÚltimoEspacioDeTrabajo()
		{
			return ObtenerEspacioDeTrabajo(NombreÚltimoEspacioDeTrabajo,false);
		}

		private static EspacioDeTrabajo ObtenerEspacioDeTrabajoDeGestorPrincipal()
		{
			// Never returns null. When nothing is stored under the reserved name, a new instance
			// is made, and its constructor still tries to load a window-manager file of that name.
			var espacioDeTrabajoPrincipal = ObtenerEspacioDeTrabajo(NombreEspacioDeTrabajoGestorPrincipal,false);

			espacioDeTrabajoPrincipal ??= new EspacioDeTrabajo(NombreEspacioDeTrabajoGestorPrincipal);

			return espacioDeTrabajoPrincipal;
		}


		//MÉTODOS DE INSTANCIA
		private void Guardar(ControlDeGestorDeVentanasDeDocumento controlDeGestorDeVentanasDeDocumento, bool esTemporal)
		{
			// Captures the current column layout of each grid and tree in the document window
			// through the properties, so every change notifies views. These must be set before
			// serializing, because SerializeObject reads the fields at that moment.
			DiseñoColumnasÁrbolDescomposiciones = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.árbolDeDescomposición.ÁrbolDeDescomposición);
			DiseñoDeColumnasMediciones = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListadoDeMediciones.Listado);
			DiseñoColumnasListadoConceptos = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaConcepto.Listado);
			DiseñoColumnasReglasDeMediciónDocumento = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaReglas.ListadoDeReglas);
			DiseñoColumnasCondicionesReglasDeMediciónDocumento = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondiciones);
			DiseñoColumnasCondicionesConceptoReglasDeMediciónDocumento = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondicionesDeConceptoVinculado);
			DiseñoColumnasCondicionesHuecosReglasDeMediciónDocumento = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondicionesDeHuecos);
			DiseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondicionesDeEstadoParamétrico);
			DiseñoColumnasConceptoVinculado = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaReglas.ListadoDeConceptosVinculados);
			DiseñoColumnasConjuntosSelecciónDocumento = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoConjuntosDeSelección.ListadoDeConjuntos);
			DiseñoColumnasCondicionesConjuntosSelecciónDocumento = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoConjuntosDeSelección.ListadoDeCondiciones);
			DiseñoColumnasCertificaciones = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasDeDocumento.ControlPersonalizadoListaCertificaciones.Listado);

			//GUARDO EL DISEÑO EN XML
			DocumentoXml = controlDeGestorDeVentanasDeDocumento.GestorDeVentanasAcoplablesDeDocumento.ObtenerDocumentoXml();

			// These settings add $id/$ref markers for shared objects and $type where a runtime
			// type differs from the declared one. ObtenerEspacioDeTrabajo deserializes with the
			// same settings, and both sides must stay alike so that the markers written here are
			// read back.
			var espacioDeTrabajoJson = JsonConvert.SerializeObject(this, new JsonSerializerSettings()
				{
					MaxDepth = null, ObjectCreationHandling = ObjectCreationHandling.Auto,
					PreserveReferencesHandling = PreserveReferencesHandling.All,
					ReferenceLoopHandling = ReferenceLoopHandling.Serialize, TypeNameHandling = TypeNameHandling.Auto
				});

			// Both files go to the same storage type, chosen by esTemporal. The JSON file is
			// written first, then the dock XML as raw text; a name appears in the persistent list
			// once its configuration file exists.
			AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo(RutaArchivoConfiguracion,espacioDeTrabajoJson, esTemporal ? AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales : AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
			AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo(RutaArchivoConfiguracionGestorDeVentanas,DocumentoXml.InnerXml, esTemporal ? AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales : AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
		}

		/// <summary>
		/// Main-window counterpart of the overload above. It captures only the four main-window
		/// layouts and the main docking manager's XML, then writes both files the same way; the
		/// twelve document layouts are serialized with whatever values they already hold.
		/// </summary>
		private void Guardar(ControlDeVentanasAcoplables controlDeGestorDeVentanasPrincipal, bool esTemporal)
		{
			//GUARDO DISEÑO
			diseñoColumnasTareasAsíncronas = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasPrincipal.controlDeTareasAsíncronas.Listado);
			DiseñoColumnasConfiguraciónIfc = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasPrincipal.controlDeConfiguraciónIfc.Listado);
			DiseñoColumnasReglasDeAplicación = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasPrincipal.controlDeReglasDeAplicación.Listado);
			DiseñoColumnasPaletaPropiedades = DiseñoDeColumnas.CrearDiseño(controlDeGestorDeVentanasPrincipal.RejillaPropiedades.rejillaDePropiedades);

			//GUARDO EL DISEÑO EN XML
			DocumentoXml = controlDeGestorDeVentanasPrincipal.GestorDeVentanasAcoplables.ObtenerDocumentoXml();

			var espacioDeTrabajoJson = JsonConvert.SerializeObject(this, new JsonSerializerSettings()
				{
					MaxDepth = null, ObjectCreationHandling = ObjectCreationHandling.Auto,
					PreserveReferencesHandling = PreserveReferencesHandling.All,
					ReferenceLoopHandling = ReferenceLoopHandling.Serialize, TypeNameHandling = TypeNameHandling.Auto
				});

			// Writes the same pair of files as the document overload, under the reserved
			// main-window name when called from
			// GuardarEspacioDeTrabajo(ControlDeVentanasAcoplables, bool).
			AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo(RutaArchivoConfiguracion,espacioDeTrabajoJson, esTemporal ? AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales : AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
			AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo(RutaArchivoConfiguracionGestorDeVentanas,DocumentoXml.InnerXml, esTemporal ? AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales : AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
		}

		/// <summary>
		/// Called from the constructor. It loads the window-manager file of this name from
		/// persistent storage into DocumentoXml when that file exists; otherwise DocumentoXml stays
		/// the empty document the constructor created. A read or parse failure is logged with the
		/// method name and the exception and is not rethrown, so construction goes on.
		/// </summary>
		private void ObtenerYAsignarDocumentoXml()
		{
			if (AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo(RutaArchivoConfiguracionGestorDeVentanas, AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente))
			{
				try
				{
					DocumentoXml.LoadXml(AlmacenamientoMamba.InstanciaÚnica.ObtenerTextoDeArchivo(RutaArchivoConfiguracionGestorDeVentanas, AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente));
				}
				catch (Exception e)
				{
					registroDeOperaciones.Error(new LogEventInfo()
					{
						Message = string.Format(Recursos.Resources.MAMBAdesktop_Excepciones_CualquierClase_ErrorEnMétodo, nameof(ObtenerYAsignarDocumentoXml)),
						Properties = { { "excepción", e } }
					});
				}
			}
		}

		/// <summary>
		/// Applies the saved floating window bounds after a dock state load. For each floating
		/// window open in the application, it finds the docked child whose header equals the window
		/// title, then the root child element of the saved XML whose Name equals that child's Name,
		/// and reads that element's WindowRect.
		/// </summary>
		private static void RestaurarPosiciónYTamañoDeVentanasFlotantes(DockingManager gestorDeVentanasAcoplables, XmlDocument documentoXmlGuardado)
		{
			var documentoXml = XDocument.Parse(documentoXmlGuardado.InnerXml);

			//RESTAURACIÓN ANCHURA Y ALTURA DE LAS VENTANAS FLOTANTES
			foreach (var ventana1 in Application.Current.Windows)
			{
				if (ventana1 is NativeFloatWindow ventanaFlotante)
				{
					IEnumerable<XElement> elementosXmlDeSubVentana = documentoXml.Root.Elements();

					var nombreDelControlDeContenido = string.Empty;
					// The name stays empty when no child header matches the title; the lookup
					// below then searches for an element whose Name is empty.
					foreach (ContentControl childControl in gestorDeVentanasAcoplables.Children)
					{
						if (((string)DockingManager.GetHeader(childControl)).Equals(ventanaFlotante.Title))
						{
							nombreDelControlDeContenido = childControl.Name;
							break;
						}
					}

					var elementoXmlDeSubVentana =
						elementosXmlDeSubVentana.FirstOrDefault(cualquierElementoXml =>
							cualquierElementoXml.Element("Name").Value
								.Equals(nombreDelControlDeContenido));

					if (elementoXmlDeSubVentana != null)
					{
						// WindowRect holds x,y,width,height separated by commas; anything other
						// than exactly four parts leaves the window untouched.
						var rectánguloDeVentanaFlotante = elementoXmlDeSubVentana.Element("WindowRect").Value.Split(',');

						if (rectánguloDeVentanaFlotante.Length == 4)
						{
							// The invariant culture keeps the dot as the decimal separator
							// whatever the user's locale, and each part that fails to parse
							// becomes 0. Example: "100.5,-20,300,200" gives Left 100.5, Top -20,
							// Width 300 and Height 200, while "abc,10,300,200" gives Left 0.
							if (!double.TryParse(rectánguloDeVentanaFlotante[0], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
								CultureInfo.InvariantCulture, out var posiciónX))
								posiciónX = 0;
							if (!double.TryParse(rectánguloDeVentanaFlotante[1], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
								CultureInfo.InvariantCulture, out var posiciónY))
								posiciónY = 0;
							if (!double.TryParse(rectánguloDeVentanaFlotante[2], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
								CultureInfo.InvariantCulture, out var anchura))
								anchura = 0;
							if (!double.TryParse(rectánguloDeVentanaFlotante[3], NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
								CultureInfo.InvariantCulture, out var altura))
								altura = 0;

							System.Windows.Forms.Screen.AllScreens.FirstOrDefault(cualquierMonitor =>
								cualquierMonitor.Bounds.Left <= posiciónX && 
								cualquierMonitor.Bounds.Right >= (posiciónX + anchura) && 
								cualquierMonitor.Bounds.Top <= posiciónY &&
								cualquierMonitor.Bounds.Bottom >= (posiciónY + altura));
							
							//ASIGNO EL TAMAÑO Y POSICIÓN
							ventanaFlotante.Width = anchura;
							ventanaFlotante.Height = altura;
							// An infinite coordinate falls back to 0; the width and height are
							// assigned as parsed.
							ventanaFlotante.Left = double.IsInfinity(posiciónX) ? 0 : posiciónX;
							ventanaFlotante.Top = double.IsInfinity(posiciónY) ? 0 : posiciónY;
						}
					}
				}
			}
		}

		//MÉTODOS PÚBLICOS ESTÁTICOS
		public static void AsignarEspacioDeTrabajoAGestorDeVentanasPrincipal(ControlDeVentanasAcoplables controlDeVentanasPrincipal)
		{
			// ObtenerEspacioDeTrabajoDeGestorPrincipal never returns null, so the checks below
			// need no null test.
			var espacioDeTrabajoPrincipal = ObtenerEspacioDeTrabajoDeGestorPrincipal();

			// The dock state is loaded only when the docking manager is loaded, both files exist
			// in persistent storage, the XML has text and its first Name element is not empty;
			// otherwise only the column layouts below are applied. The work runs synchronously on
			// the manager's dispatcher. The dock state loads from a clone of the root element, so
			// the stored document is not handed to the control, and the floating bounds are
			// restored afterwards so that they act on the floating windows present once the state
			// is loaded.
			if (controlDeVentanasPrincipal.GestorDeVentanasAcoplables.IsLoaded && espacioDeTrabajoPrincipal.ExisteEnElAlmacenamiento && !string.IsNullOrEmpty(espacioDeTrabajoPrincipal.DocumentoXml.InnerText) && !string.IsNullOrEmpty(espacioDeTrabajoPrincipal.DocumentoXml.GetElementsByTagName("Name").Item(0).InnerText))
			{
				//ASIGNO EL DISEÑO DEL GESTOR DE VENTANAS PRINCIPAL
				controlDeVentanasPrincipal.GestorDeVentanasAcoplables.Dispatcher.Invoke(() =>
				{
					//ASIGNO EL DISEÑO DE LAS VENTANAS ACOPLABLES
					controlDeVentanasPrincipal.GestorDeVentanasAcoplables.LoadDockState(espacioDeTrabajoPrincipal.DocumentoXml.DocumentElement.Clone());

					//ASIGNO LA POSICIÓN Y DIMENSIONES DE CADA VENTANA A CONTINUACIÓN
					RestaurarPosiciónYTamañoDeVentanasFlotantes(controlDeVentanasPrincipal.GestorDeVentanasAcoplables,
						espacioDeTrabajoPrincipal.DocumentoXml);

					return true;
				});
			}

			//ASIGNO DISEÑO COLUMNAS CONTROLES
			espacioDeTrabajoPrincipal.DiseñoColumnasTareasAsíncronas?.AsignarDiseño(controlDeVentanasPrincipal.controlDeTareasAsíncronas.Listado, true);
			// Like the line above, the column layouts are applied whether or not the dock state
			// was loaded, and each ?. skips a layout that was never saved.
			espacioDeTrabajoPrincipal.DiseñoColumnasConfiguraciónIfc?.AsignarDiseño(controlDeVentanasPrincipal.controlDeConfiguraciónIfc.Listado, true);
			espacioDeTrabajoPrincipal.DiseñoColumnasReglasDeAplicación?.AsignarDiseño(controlDeVentanasPrincipal.controlDeReglasDeAplicación.Listado, true);
			espacioDeTrabajoPrincipal.DiseñoColumnasPaletaPropiedades?.AsignarDiseño(controlDeVentanasPrincipal.RejillaPropiedades.rejillaDePropiedades, false);
		}

		/// <summary>
		/// Does nothing when no last workspace is stored; otherwise it restores that workspace into
		/// the given document window.
		/// </summary>
		public static void AsignarÚltimoEspacioDeTrabajoAGestorDeVentanas(ControlDeGestorDeVentanasDeDocumento gestorDeVentanas)
		{
			ObtenerÚltimoEspacioDeTrabajo()?.AsignarEspacioDeTrabajoAGestorDeVentanas(gestorDeVentanas);
		}
		

		//MÉTODOS DE INSTANCIA PÚBLICOS
		public bool GuardarEspacioDeTrabajo(ControlDeGestorDeVentanasDeDocumento controlDeDocumento, bool esTemporal = false)
		{
			//GUARDO LA CONFIGURACIÓN
			Guardar(controlDeDocumento, esTemporal);

			//ASIGNO LA RUTA DE CONFIGURACIÓN GUARDADA AL ALMACENADOR INTERNO DE LA APLICACIÓN
			var espaciosDeTrabajo = ObtenerNombresDeEspaciosDeTrabajoGuardados().ToList();

			//ACTUALIZO LAS RUTAS EN EL ALMACENAMIENTO COMPARTIDO
			EspaciosDeTrabajoExistentesEnAlmacenamiento.Clear();
			// Reading EspaciosDeTrabajoExistentesEnAlmacenamiento above has already created the
			// backing field, so the field is not null here. The list is rebuilt by clearing it and
			// then adding names read again from storage, so names saved or removed by other means
			// also show up.
			foreach (var cualquierRuta in espaciosDeTrabajo)
			{
				espaciosDeTrabajoExistentesEnAlmacenamiento.Add(cualquierRuta);
			}

			return true;
		}

		/// <summary>
		/// Saves the main window's layout under the reserved name. The stored instance is loaded
		/// first, so its name and file pair are reused; the shared name list is not touched, since
		/// that prefix is excluded from it anyway.
		/// </summary>
		public static bool GuardarEspacioDeTrabajo(ControlDeVentanasAcoplables controlGestorVentanasPrincipal, bool esTemporal = false)
		{
			var espacioDeTrabajoPrincipal = ObtenerEspacioDeTrabajoDeGestorPrincipal();

			//GUARDO LA CONFIGURACIÓN
			espacioDeTrabajoPrincipal.Guardar(controlGestorVentanasPrincipal, esTemporal);

			return true;
		}

		/// <summary>
		/// Removes every file of the temporary type at once, which includes all "Temporal_"
		/// workspaces.
		/// </summary>
		public static void EliminarTodosLosEspaciosTemporales()
		{
			AlmacenamientoMamba.InstanciaÚnica.EliminarTodosLosArchivosDeUnTipo(AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales);
		}

		public void EliminarEspacioDeTrabajo()
		{
			// Deletes only when both files are present; with just one of them present nothing is
			// removed and the name stays in the list.
			if (ExisteEnElAlmacenamiento)
			{
				AlmacenamientoMamba.InstanciaÚnica.EliminarArchivo(RutaArchivoConfiguracion,AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
				AlmacenamientoMamba.InstanciaÚnica.EliminarArchivo(RutaArchivoConfiguracionGestorDeVentanas, AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);

				EspaciosDeTrabajoExistentesEnAlmacenamiento.Remove(Nombre);
			}
		}

		/// <summary>
		/// Restores this workspace into a document window with the same conditions and steps as the
		/// main-window method: the dock state and floating bounds only when the manager is loaded
		/// and the saved XML is usable, then the twelve column layouts, each skipped when null.
		/// </summary>
		public bool AsignarEspacioDeTrabajoAGestorDeVentanas(ControlDeGestorDeVentanasDeDocumento controlDeDocumento)
		{
			if (controlDeDocumento.GestorDeVentanasAcoplablesDeDocumento.IsLoaded && ExisteEnElAlmacenamiento && !string.IsNullOrEmpty(DocumentoXml.InnerText) && !string.IsNullOrEmpty(DocumentoXml.GetElementsByTagName("Name").Item(0).InnerText))
			{
				//ASIGNO EL XML DE DISEÑO
				controlDeDocumento.Dispatcher.Invoke(() =>
				{
					XDocument.Parse(DocumentoXml.InnerXml);

					//ASIGNO EL DISEÑO DE LAS VENTANAS ACOPLABLES
					controlDeDocumento.GestorDeVentanasAcoplablesDeDocumento.LoadDockState(DocumentoXml.DocumentElement.Clone());

					//ASIGNO LA POSICIÓN Y DIMENSIONES DE CADA VENTANA A CONTINUACIÓN
					RestaurarPosiciónYTamañoDeVentanasFlotantes(controlDeDocumento.GestorDeVentanasAcoplablesDeDocumento,
						DocumentoXml);
					
					return true;
				});
			}

			//ASIGNO ÁRBOL DE DESCOMPOSICIONES
			DiseñoColumnasÁrbolDescomposiciones?.AsignarDiseño(controlDeDocumento.árbolDeDescomposición.ÁrbolDeDescomposición);

			DiseñoDeColumnasMediciones?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListadoDeMediciones.Listado, true);

			DiseñoColumnasListadoConceptos?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaConcepto.Listado, true);

			DiseñoColumnasReglasDeMediciónDocumento?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaReglas.ListadoDeReglas, true);

			DiseñoColumnasCondicionesReglasDeMediciónDocumento?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondiciones, true);

			DiseñoColumnasCondicionesConceptoReglasDeMediciónDocumento?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondicionesDeConceptoVinculado, true);

			DiseñoColumnasCondicionesHuecosReglasDeMediciónDocumento?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondicionesDeHuecos, true);

			DiseñoColumnasCondicionesEnlacesParametricosReglasDeMediciónDocumento?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaReglas.ListadoDeCondicionesDeEstadoParamétrico, true);

			DiseñoColumnasConceptoVinculado?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaReglas.ListadoDeConceptosVinculados, true);

			DiseñoColumnasConjuntosSelecciónDocumento?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoConjuntosDeSelección.ListadoDeConjuntos, true);

			DiseñoColumnasCondicionesConjuntosSelecciónDocumento?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoConjuntosDeSelección.ListadoDeCondiciones, true);

			DiseñoColumnasCertificaciones?.AsignarDiseño(controlDeDocumento.ControlPersonalizadoListaCertificaciones.Listado, true);

			return false;
		}

		/// <summary>
		/// Refreshes DocumentoXml from the document's docking manager when that manager has a
		/// DataContext, then always saves to temporary storage. The DataContext is read through
		/// Dispatcher.Invoke because WPF dependency properties must be read on the control's own
		/// thread.
		/// </summary>
		public void ActualizarEspacioDeTrabajoTemporal(ControlDeGestorDeVentanasDeDocumento controlDeGestorDeVentanasDeDocumento)
		{
			//COMPRUEBO SI HAY DOCUMENTOS DESDE EL GESTOR DE VENTANAS DE DOCUMENTOS 
			var contenidoListado = 
				controlDeGestorDeVentanasDeDocumento.GestorDeVentanasAcoplablesDeDocumento.Dispatcher
					.Invoke((() =>
					{
						return controlDeGestorDeVentanasDeDocumento.GestorDeVentanasAcoplablesDeDocumento.DataContext;
					}));

			if (controlDeGestorDeVentanasDeDocumento.GestorDeVentanasAcoplablesDeDocumento != null && contenidoListado != null)
			{
				var documentoXml = controlDeGestorDeVentanasDeDocumento.GestorDeVentanasAcoplablesDeDocumento.ObtenerDocumentoXml();
				if (documentoXml != null)
				{
					//ASIGNO EL DISEÑO 
					DocumentoXml = documentoXml;
				}
			}

			//GUARDO EL CONTENIDO NUEVO 
			Guardar(controlDeGestorDeVentanasDeDocumento, true);
		}

		/// <summary>
		/// Loads the stored last workspace, or makes a new one under the reserved name, then saves
		/// it to persistent storage; the shared name list is not updated, and the reserved prefix
		/// keeps this workspace out of it.
		/// </summary>
		public static void GuardarÚltimoEspacioDeTrabajo(ControlDeGestorDeVentanasDeDocumento controlDeGestorDeVentanasDeDocumento)
		{
			var espacioTrabajo = ObtenerÚltimoEspacioDeTrabajo() ?? new EspacioDeTrabajo(NombreÚltimoEspacioDeTrabajo);
			
			//GUARDO EL ESPACIO DE TRABAJO 
			espacioTrabajo.Guardar(controlDeGestorDeVentanasDeDocumento, false);
		}

		/// <summary>
		/// Deletes each listed workspace, walking backwards because every EliminarEspacioDeTrabajo
		/// removes its name from this same list, which would shift the later indices in a forward
		/// loop; with 3 names it visits indices 2, 1 and 0. A name whose configuration does not
		/// load is skipped by the ?. call. The final call removes every persistent file, which also
		/// covers the main-window and last-used workspaces that the list leaves out.
		/// </summary>
		public static void EliminarTodosLosArchivosDeLosEspaciosDeTrabajo()
		{
			//RECORRO LOS ESPACIOS DE TRABAJO GUARDADOS Y LOS ELIMINO
			for (var indiceDeEliminación = EspaciosDeTrabajoExistentesEnAlmacenamiento.Count - 1; indiceDeEliminación >= 0; indiceDeEliminación--)
			{
				//EMPIEZO A ELIMINAR DESDE EL FINAL
				ObtenerEspacioDeTrabajo(EspaciosDeTrabajoExistentesEnAlmacenamiento[indiceDeEliminación],false)?.EliminarEspacioDeTrabajo();
			}

			AlmacenamientoMamba.InstanciaÚnica.EliminarTodosLosArchivosDeUnTipo(AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
		}

		/// <summary>
		/// Builds a workspace named "Temporal_" plus ObtenerHash of the document path, so the same
		/// path always gives the same name and the same pair of temporary files. Returns null when
		/// the document window has no docking manager.
		/// </summary>
		public static EspacioDeTrabajo GuardarEspacioDeTrabajoTemporal(ControlDeGestorDeVentanasDeDocumento controlDeGestorDeVentanasDeDocumento)
		{
			EspacioDeTrabajo espacioDeTrabajo = null;

			//EL ESPACIO DE TRABAJO SE CONFIGURA CON EL NOMBRE TEMPORAL Y EL HASH CORRESPONDIENTE
			if (controlDeGestorDeVentanasDeDocumento.GestorDeVentanasAcoplablesDeDocumento != null)
			{
				espacioDeTrabajo = new EspacioDeTrabajo($"Temporal_{controlDeGestorDeVentanasDeDocumento.Documento.RutaDeDocumento.ObtenerHash()}");
				
				//ACTUALIZO EL ESPACIO DE TRABAJO DEL DOCUMENTO 
				espacioDeTrabajo.ActualizarEspacioDeTrabajoTemporal(controlDeGestorDeVentanasDeDocumento);
			}

			return espacioDeTrabajo;
		}

		/// <summary>
		/// Loads a workspace by name from persistent storage, or from temporary storage when
		/// esTemporal is true; for example, nombre "Obra" reads "Obra_Configuración.edt". Returns
		/// null when that text is null or empty.
		/// </summary>
		public static EspacioDeTrabajo ObtenerEspacioDeTrabajo(string nombre, bool esTemporal = false)
		{
			var contenidoDeArchivoComprimido = AlmacenamientoMamba.InstanciaÚnica.ObtenerTextoDeArchivo($"{nombre}_Configuración.edt", esTemporal ? AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales : AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente);
			EspacioDeTrabajo espacioDeTrabajo = null;
			
			if (!string.IsNullOrEmpty(contenidoDeArchivoComprimido))
			{
				// Uses the same settings as Guardar, so that the $id/$ref and $type markers
				// written there are resolved here.
				espacioDeTrabajo = JsonConvert.DeserializeObject<EspacioDeTrabajo>(contenidoDeArchivoComprimido, new JsonSerializerSettings()
				{
					MaxDepth = null, ObjectCreationHandling = ObjectCreationHandling.Auto,
					PreserveReferencesHandling = PreserveReferencesHandling.All,
					ReferenceLoopHandling = ReferenceLoopHandling.Serialize, TypeNameHandling = TypeNameHandling.Auto
				});
			}

			// DocumentoXml is not part of the JSON, so when it has no text after loading and both
			// files are reported present, the dock XML is read from the window-manager file into a
			// new XmlDocument and attached.
			if (espacioDeTrabajo != null && string.IsNullOrEmpty(espacioDeTrabajo.DocumentoXml.InnerText) && espacioDeTrabajo.ExisteEnElAlmacenamiento)
			{
				var documentoDeDiseño = new XmlDocument();
				
				//ASIGNO EL DISEÑO VÁLIDO
				documentoDeDiseño.LoadXml(AlmacenamientoMamba.InstanciaÚnica.ObtenerTextoDeArchivo($"{nombre}_GestorDeVentanas.edt", esTemporal ? AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales : AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente));

				espacioDeTrabajo.DocumentoXml = documentoDeDiseño;
			}

			return espacioDeTrabajo;
		}

		/// <summary>
		/// Order matters here: Nombre is set first because ObtenerYAsignarDocumentoXml builds the
		/// file name from it, and DocumentoXml is created before the load because LoadXml writes
		/// into that instance. A name with no stored file leaves an empty XmlDocument.
		/// </summary>
		public EspacioDeTrabajo(string nombreDelEspacioDeTrabajo)
		{
			Nombre = nombreDelEspacioDeTrabajo;
			DocumentoXml = new XmlDocument();

			ObtenerYAsignarDocumentoXml();
		}
	}
}
