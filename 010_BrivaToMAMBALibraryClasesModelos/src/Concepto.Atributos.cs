/*
 * Defines the attribute properties of the partial Concepto class: its link to an Entidad, its
 * label, and its collections of claves, parametric lines, variables, pliego sections, images and
 * attached documents. The Entidad and Etiqueta setters share one pattern. They act only on a real
 * change while _Desbloqueado is true, open an undo batch on Documento.DeshacerRehacer and record
 * the old value. They then assign, set Documento.SeHaModificado, raise change events and notify
 * the view. The comment and derived-concept setters only assign and notify, collection setters
 * just replace the backing field, and the string and count properties are recomputed from the
 * collections on every read.
 */
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Clase que representa objetos de medición
	/// </summary>
	public partial class Concepto : BrivaTo.MAMBA.Utilities.Clases.Modelos.Base.NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeImagen, ICustomTypeDescriptor
	{

		#region Atributos
		/// <summary>
		/// Entidad a la que está asociado el concepto
		/// </summary>		
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[JsonIgnore]
		[Display(Order = 31)]
		[NoDisponibleEnExcel]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EntidadTexto))]
		[CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EntidadCategoría))]
		[DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EntidadDescripción))]
		[DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Entidad, Constantes.TiposDeObjetoDeOrdenDeIteración.Concepto)]
		public Entidad Entidad
		{
			get => _Entidad;
			set
			{
				// Assigning the entity already linked returns at once, so no undo step is recorded
				// and no event is raised.
				if (_Entidad != value)
				{
					// While _Desbloqueado is false the assignment is silently ignored; nothing is
					// thrown.
					if (_Desbloqueado)
					{
						// Null unlinks the concept; a non-null entity is accepted only if it
						// belongs to the same Documento as this concept, otherwise the call does
						// nothing. Documento must be non-null here, since it is dereferenced next.
						if (value is null || Documento == value.Documento)
						{
							// The undo description picks linked or unlinked and to or from wording
							// depending on whether value is null, and the origin is Capitulo when
							// EsCapítulo holds, else Uc; the bool result decides below whether
							// FinalizarLote is called.
							bool EmpezadoLoteDeMemento = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_EntidadCambiada,
								value is null ? Resources.MAMBAlibrary_General_Concepto_Desenlazado : Resources.MAMBAlibrary_General_Concepto_Enlazado,
								ValorDeCódigoAsociadoARótuloSeleccionado,
								value is null ? Resources.MAMBAlibrary_General_CualquierClase_De.ToLower() : Resources.MAMBAlibrary_General_CualquierClase_A.ToLower(),
								value is null ? string.Empty : Environment.NewLine + value.Código + @"_=‫‪E₁К]‪)е"), EsCapítulo ? Constantes.OrigenDeLaModificaciónDeConcepto.Capitulo : Constantes.OrigenDeLaModificaciónDeConcepto.Uc);
							// Captured before the field is overwritten so the concept can be
							// removed from the old entity and both values can be passed to the
							// events.
							Entidad EntidadOriginal = _Entidad;

							// Recorded before _Entidad changes, with the previous entity passed as
							// the last argument, so the undo entry holds the value to restore.
							Documento.DeshacerRehacer.PropiedadModificada(this, () => Entidad, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_EntidadCambiada,
								value is null ? Resources.MAMBAlibrary_General_Concepto_Desenlazado : Resources.MAMBAlibrary_General_Concepto_Enlazado,
								ValorDeCódigoAsociadoARótuloSeleccionado,
								value is null ? Resources.MAMBAlibrary_General_CualquierClase_De.ToLower() : Resources.MAMBAlibrary_General_CualquierClase_A.ToLower(),
								value is null ? string.Empty : $"{Environment.NewLine}{value.Código}'||{3.24468E+04.ToString()}f'||"), EsCapítulo ? Constantes.OrigenDeLaModificaciónDeConcepto.Capitulo : Constantes.OrigenDeLaModificaciónDeConcepto.Uc, _Entidad);
							_Entidad = value;
							// Keeps the two-way link consistent: moving from entity A to B removes
							// this concept from A.Conceptos and adds it to B.Conceptos; the
							// null-conditionals cover a first link (no original) and an unlink
							// (value null).
							EntidadOriginal?.Conceptos.Remove(this);
							_Entidad?.Conceptos.Add(this);
							Documento.SeHaModificado = true;
							// Both events receive the old and new entity and fire while the undo
							// batch is still open; the entity-change event comes first, then the
							// general concept-modified one.
							EventoDeCambioDeEntidad?.Invoke(this, new BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos.ArgumentosDelEventoDeObjetoModificado(nameof(Entidad), typeof(Entidad), EntidadOriginal, _Entidad));
							EventoDeConceptoModificado?.Invoke(this, new BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos.ArgumentosDelEventoDeObjetoModificado(nameof(Entidad), typeof(Entidad), EntidadOriginal, _Entidad));
							// The batch is closed only when the ComenzarLote call above returned
							// true.
							if (EmpezadoLoteDeMemento)
							{
								Documento.DeshacerRehacer.FinalizarLote();
							}

							// Selection-dependent properties in the view model are refreshed
							// before this property's own change notification.
							Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
							NotificarAVistaCambioEnLaPropiedad(nameof(Entidad));
						}
					}
				}
			}
		}

		/// <summary>
		/// Claves disponibles.
		/// </summary>
		[JsonProperty("Claves")]
		[Browsable(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Display(Order = 51)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ClavesTexto))]
		[CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ClavesCategoría))]
		[DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ClavesDescripción))]
		public Collections.Clases.Modelos.ColecciónObservableConcurrente<Clave> Claves
		{
			get => _Claves;
			// Private setter: other code can edit the collection's contents but cannot replace the
			// instance.
			private set => _Claves = value;
		}

		/// <summary>
		/// Obtiene la cadena de claves asociadas a partir de los rótulos seleccionados
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string CadenaDeClaves
		{
			get
			{
				// With no claves the resource text is returned instead; otherwise each Clave's
				// string form is joined with the fixed separator literal, in collection order.
				return Claves.Any()
					? string.Join(@"╟╟s‪‪c‪‪ría=‪u‫‬╟╟‪n‪‪ fu‪‪nc‬‪i‬ḌΔ ' y(‪♒‪C${", Claves)
					: Resources.MAMBAlibrary_General_Concepto_Añadir;
			}
		}

		/// <summary>
		/// Líneas paramétricas asociadas
		/// </summary>
		[JsonProperty("LíneasParamétricas")]
		[Browsable(false)]
		public Collections.Clases.Modelos.ColecciónObservableConcurrente<LíneaParamétrica> LíneasParamétricas
		{
			get => _LíneasParamétricas;
			// Assignable from within the assembly, unlike every other collection property here,
			// whose setters are private.
			internal set => _LíneasParamétricas = value;
		}

		/// <summary>
		/// Sentencias paramétricas (aquellas líneas paramétricas que tiene la obra y participan en este concepto)
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public HashSet<BrivaTo.MAMBA.Library.Clases.Modelos.SentenciaParamétrica> SentenciasParamétricas
		{
			// Excluded from JSON by JsonIgnore; being a HashSet, it holds each sentencia at most
			// once and keeps no order.
			get => _ConjuntoDeSentenciasParamétricas;
			private set => _ConjuntoDeSentenciasParamétricas = value;
		}

		/// <summary>
		/// Comentario sobre la selección de parámetros para que el usuario apunte lo que desee
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public string ComentarioSobreLaSelecciónDeParámetros
		{
			get => _ComentarioSobreLaSelecciónDeParámetros;
			set
			{
				// Unlike Etiqueta, this setter ignores _Desbloqueado, records no undo step and
				// leaves Documento.SeHaModificado alone; it only notifies the view on a real
				// change.
				if (_ComentarioSobreLaSelecciónDeParámetros != value)
				{
					_ComentarioSobreLaSelecciónDeParámetros = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(ComentarioSobreLaSelecciónDeParámetros));
				}
			}
		}

		/// <summary>
		/// Variables asociadas a esta medición (se utilizan para adquirir parámetros)
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public Collections.Clases.Modelos.ColecciónObservableConcurrente<Variable> Parámetros
		{
			// Exposes the _Variables backing field; JsonIgnore keeps it out of serialization.
			get => _Variables;
			private set => _Variables = value;
		}

		/// <summary>
		/// Concepto de base de datos del que deriva este concepto
		/// </summary>
		[JsonIgnore]
		[Browsable(false)]
		public Concepto ConceptoDerivado
		{
			get => _ConceptoDerivado;
			set
			{
				// Same plain pattern as the comment property: no lock check, no undo entry, no
				// document-modified flag.
				if (_ConceptoDerivado != value)
				{
					_ConceptoDerivado = value;
					NotificarAVistaCambioEnLaPropiedad(nameof(ConceptoDerivado));
				}
			}
		}

		/// <summary>
		/// Etiqueta del concepto
		/// </summary>
		[Display(Order = 6)]
		[Browsable(true)]
		[JsonIgnore]
		[DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Concepto)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EtiquetaTexto))]
		[DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EtiquetaDescripción))]
		[CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_EtiquetaCategoría))]
		public string Etiqueta
		{
			get => _Etiqueta;
			set
			{
				if (_Etiqueta != value)
				{
					// While locked, the new label is ignored.
					if (_Desbloqueado)
					{
						// The undo description embeds the concept's code, the old label and the
						// new one; the origin is Capitulo or Uc depending on EsCapítulo.
						bool EmpezadoLoteDeMemento = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_EtiquetaCambiada, ValorDeCódigoAsociadoARótuloSeleccionado, _Etiqueta, value), EsCapítulo ? Constantes.OrigenDeLaModificaciónDeConcepto.Capitulo : Constantes.OrigenDeLaModificaciónDeConcepto.Uc);
						string EtiquetaOriginal = _Etiqueta;

						// Recorded before the assignment, so the undo entry refers to the previous
						// label.
						Documento.DeshacerRehacer.PropiedadModificada(this, () => Etiqueta, string.Format(Resources.MAMBAlibrary_Mementor_Concepto_EtiquetaCambiada, ValorDeCódigoAsociadoARótuloSeleccionado, _Etiqueta, value), EsCapítulo ? Constantes.OrigenDeLaModificaciónDeConcepto.Capitulo : Constantes.OrigenDeLaModificaciónDeConcepto.Uc);
						_Etiqueta = value;
						Documento.SeHaModificado = true;
						if (EmpezadoLoteDeMemento)
						{
							Documento.DeshacerRehacer.FinalizarLote();
						}

						// Here the view is notified before the event, the reverse of the Entidad
						// setter; handlers receive the original label and the new value.
						NotificarAVistaCambioEnLaPropiedad(nameof(Etiqueta));
						EventoDeConceptoModificado?.Invoke(this, new BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos.ArgumentosDelEventoDeObjetoModificado(nameof(Etiqueta), typeof(string), EtiquetaOriginal, value));
					}
				}
			}
		}

		/// <summary>
		/// Secciones de pliego asociadas al concepto
		/// </summary>
		[DisponibilidadEnExportación(Constantes.TipoDeValorMamba.SecciónDePliego, Constantes.TiposDeObjetoDeOrdenDeIteración.Concepto)]
		[JsonProperty("SeccionesDePliego")]
		[Browsable(true)]
		[Display(Order = 41)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_SeccionesDePliegoTexto))]
		[CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_SeccionesDePliegoCategoría))]
		[DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_SeccionesDePliegoDescripción))]
		public Collections.Clases.Modelos.ColecciónObservableConcurrente<SecciónDePliego> SeccionesDePliego
		{
			get => _Secciones;
			private set => _Secciones = value;
		}

		/// <summary>
		/// Obtiene los tipos de pliego asociados a la descripción de este concepto
		/// </summary>
		[Browsable(false)]
		[JsonIgnore]
		public IEnumerable<TipoDePliego> TiposDePliegoDisponibles
		{
			get
			{
				// Returns null when there is no Documento or no DatosGenerales.
				DatosGenerales Datos = Documento?.DatosGenerales;
				// Where is lazy, so sections are checked when the result is enumerated, not when
				// the property is read. Example: document types T1, T2, T3 with sections only of
				// type T2 yields just T2, in the document's order.
				return Datos?.TiposDePliego.Where(new Func<TipoDePliego, bool>(TieneSecciónDeTipoDePliego));
			}
		}

		/// <summary>
		/// True if any associated section has exactly this TipoDePliego; an empty section list
		/// gives false.
		/// </summary>
		private bool TieneSecciónDeTipoDePliego(TipoDePliego tipoDePliego) => SeccionesDePliego.Any(sección => sección.TipoDePliego == tipoDePliego);
		/// <summary>
		/// Obtiene el número de secciones de pliego asociadas al elemento
		/// </summary>
		[BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute(nameof(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Atributos_Concepto_NúmeroDeSeccionesDePliegoTexto))]
		[Browsable(false)]
		[JsonIgnore]
		[DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
		public int NúmeroDeSeccionesDePliego => SeccionesDePliego.Count;

		/// <summary>
		/// Imágenes asociadas al concepto
		/// </summary>
		[NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ImágenesTexto))]
		[Browsable(true)]
		[JsonProperty("Imágenes")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Display(Order = 42)]
		[CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ImágenesCategoría))]
		[DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_ImágenesDescripción))]
		public Collections.Clases.Modelos.ColecciónObservableConcurrente<Uri> Imágenes
		{
			// Exposes the _RutasDeImágenesDePianos backing field, serialized under the name
			// Imágenes; NúmeroDeImágenes reads its Count on each access.
			get => _RutasDeImágenesDePianos;
			private set => _RutasDeImágenesDePianos = value;
		}

		/// <summary>
		/// Obtiene el número de imágenes asociadas al elemento
		/// </summary>
		[BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute(nameof(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Atributos_Concepto_NúmeroDeImágenesTexto))]
		[Browsable(false)]
		[JsonIgnore]
		[DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
		public int NúmeroDeImágenes => Imágenes.Count;

		/// <summary>
		/// Documentos adjuntos asociados al concepto
		/// </summary>
		[BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute(nameof(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosTexto))]
		[Browsable(true)]
		[Display(Order = 43)]
		[JsonProperty("DocumentosAdjuntos")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosCategoría))]
		[DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Concepto_DocumentosAdjuntosDescripción))]
		public Collections.Clases.Modelos.ColecciónObservableConcurrente<DocumentoAdjunto> DocumentosAdjuntos
		{
			// Serialized under DocumentosAdjuntos; NúmeroDeDocumentosAdjuntos reads this
			// collection's Count on each access, so it always reflects the current contents.
			get => _DocumentosAdjuntos;
			private set => _DocumentosAdjuntos = value;
		}

		/// <summary>
		/// Obtiene el número de documentos adjuntos asociados al elemento.
		/// </summary>
		[BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute(nameof(BrivaTo.MAMBA.Utilities.Recursos.Resources.MAMBAlibrary_Atributos_Concepto_NúmeroDeDocumentosAdjuntosTexto))]
		[Browsable(false)]
		[JsonIgnore]
		[DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
		public int NúmeroDeDocumentosAdjuntos => DocumentosAdjuntos.Count;
	}
	#endregion
}
