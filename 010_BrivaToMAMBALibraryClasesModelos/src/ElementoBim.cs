/*
 * Wraps one element read from a BIM model together with its model metadata and exposes it to
 * views, filters and measurement code. Most properties forward to the wrapped element. Related
 * elements such as level, spaces, ancestors, nested elements and the generating element are
 * resolved again on each read through the document's AlmacénDeElementosBim, and
 * ElementosAnidados.Contains(this) picks one wrapper when the store returns several. After the
 * constructor, LlamarMétodosPrivados fills a per-instance dictionary with generated parameters,
 * which ParámetrosBim merges with the source parameters and with copies cloned from the ancestor
 * and the generating element. Legend texts are built lazily from parameter templates and cached
 * until the model reports a change, and sizes feed manual measurement lines and opening
 * deductions.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Parser.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Equality goes by universal identifier: Equals(ElementoBim) compares the string forms of
	/// IdentificadorUniversal, which the constructor builds from Identificador and the model's
	/// RutaDeArchivo. Contains(this) on candidate lists and Intersect in ObtenerHuecos go through
	/// this IEquatable implementation and GetHashCode, so changing them changes how related
	/// elements are resolved.
	/// </summary>
	[NombreAMostrar("MAMBAlibrary_Atributos_ElementoBim_NombreDeClaseTexto")]
	public class ElementoBim : NotificaciónAVistas, IEquatable<ElementoBim>, IEquatable<string>
	{
		#region DECLARACIONES
		/// <summary>
		/// Shared by all instances. TextoEsExpresiónEvaluable writes a warning through it, with the
		/// element attached as an event property, when an expression cannot be turned into a
		/// number.
		/// </summary>
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Identifiers already visited by RecopilarIdentificadoresDeElementosAnidados. The set is
		/// never cleared, so once the walk has run, a later call returns at once because the root
		/// identifier is already in it.
		/// </summary>
		private HashSet<string> elementosYaRecorridos;
        /// <summary>
        /// The wrapped source element, fixed at construction. Most read-only properties forward to
        /// it, and several lookups use its Identificador to find wrappers in the document store.
        /// </summary>
        private readonly IElementoBim elementoBimOriginal;
		private MetadatosDeModeloBim modeloBim;
		private IdentificadorDeElementoBim identificadoresDeElementoBim;
        /// <summary>
        /// Generated parameters, keyed by group name, a separator and the definition's Guid, or its
        /// name when the Guid is null. Only AñadirParámetro writes here, and because it uses TryAdd
        /// the first parameter stored under a key stays. Cloned ancestor and generator parameters
        /// are never stored here; they are rebuilt on each read of ParámetrosBim.
        /// </summary>
        private readonly ConcurrentDictionary<string, IParámetroBim> parámetrosBim;
		/// <summary>
		/// Backing store for IdentificadoresDeTodosLosElementosAnidados. A ConcurrentBag keeps no
		/// order and does not refuse duplicates by itself; the visited set in the walk prevents
		/// them.
		/// </summary>
		private ConcurrentBag<string> identificadoresDeTodosLosOtrosElementos;
		/// <summary>
		/// Cached legend texts, where null means not computed yet. The matching property calls
		/// SepararParámetros, which always stores a non-null string.
		/// Modelo_EventoDeModificacionDelElementoBim resets a field to null so that the next read
		/// rebuilds it.
		/// </summary>
		private string comentarioDeEjemplar;
		private string comentarioDeTipo;
		private string fase;
		private string opciónDeDiseño;
		private string unidadRegistral;
		/// <summary>
		/// Groups created in the constructor and attached to generated parameters. The group name
		/// is the first part of the dictionary key, so parameters with the same name in different
		/// groups do not collide.
		/// </summary>
		private readonly IGrupoDeParámetroBim grupoDeParámetrosEspecialesMAMBA;
		private readonly IGrupoDeParámetroBim grupoDeParámetrosDeMateriales;
		private readonly IGrupoDeParámetroBim grupoDeParámetrosDeClasificación;
		/// <summary>
		/// Groups given to parameters cloned from the ancestor and from the generating element.
		/// ObtenerParámetro compares against these instances by reference to leave such parameters
		/// out of name searches.
		/// </summary>
		private IGrupoDeParámetroBim _grupoDeParámetrosDeAncestro;
		private IGrupoDeParámetroBim _grupoDeParámetrosDeElementoGenerador;
		/// <summary>
		/// Delegate behind EventoDeElementoBimModificado. It is changed only through the
		/// compare-and-swap accessors below.
		/// </summary>
		private EventoDeObjetoModificado eventoDeElementoBimModificado;

        public event EventoDeObjetoModificado EventoDeElementoBimModificado
        {
            // Adds a handler without a lock. The loop reads the current delegate, builds a
            // combined one, and stores it with Interlocked.CompareExchange only if the field still
            // holds the value read. If another thread changed the field in between,
            // CompareExchange returns that newer value and the loop repeats with it, so no handler
            // added at the same time is lost.
            add
            {
                EventoDeObjetoModificado eventoDeModificacionAntiguo;
                EventoDeObjetoModificado eventoDeModificaciónAComparar = eventoDeElementoBimModificado;
                do
                {
                    eventoDeModificacionAntiguo = eventoDeModificaciónAComparar;
                    EventoDeObjetoModificado eventoDeModificacionNuevo = (EventoDeObjetoModificado)Delegate.Combine(eventoDeModificacionAntiguo, value);
                    eventoDeModificaciónAComparar = Interlocked.CompareExchange(ref eventoDeElementoBimModificado, eventoDeModificacionNuevo, eventoDeModificacionAntiguo);
                } while (eventoDeModificaciónAComparar != eventoDeModificacionAntiguo);
            }
            // Mirror of add: Delegate.Remove builds the new delegate, and the same
            // compare-and-swap loop retries until nothing changed the field between the read and
            // the write. Removing a handler that is not subscribed leaves the invocation list as
            // it was.
            remove
            {
                EventoDeObjetoModificado eventoDeModificacionAntiguo;
                EventoDeObjetoModificado eventoDeModificaciónAComparar = eventoDeElementoBimModificado;
                do
                {
                    eventoDeModificacionAntiguo = eventoDeModificaciónAComparar;
                    EventoDeObjetoModificado eventoDeModificacionNuevo = (EventoDeObjetoModificado)Delegate.Remove(eventoDeModificacionAntiguo, value);
                    eventoDeModificaciónAComparar = Interlocked.CompareExchange(ref eventoDeElementoBimModificado, eventoDeModificacionNuevo, eventoDeModificacionAntiguo);
                } while (eventoDeModificaciónAComparar != eventoDeModificacionAntiguo);
            }
        }
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// Metadata of the model holding this element, set once in the constructor. The constructor
        /// reads the model's file path at once, so every constructed instance has a model.
        /// </summary>
        public MetadatosDeModeloBim Modelo
		{
            get
            {
                return modeloBim;
            }
            private set
            {
                modeloBim = value;
            }
        }

		/// <summary>
		/// Built in the constructor from Identificador and the model's file path.
		/// Equals(ElementoBim) uses its string form and GetHashCode uses its hash.
		/// </summary>
		[Browsable(false)]
		public IdentificadorDeElementoBim IdentificadorUniversal
		{
            get
            {
                return identificadoresDeElementoBim;
            }
            private set
            {
                identificadoresDeElementoBim = value;
            }
        }

		/// <summary>
		/// Builds a new list on every read by resolving each source ancestor through
		/// ObtenerAncestros. Each read therefore costs store lookups, and the list can hold null
		/// entries for ancestors that matched no single wrapper.
		/// </summary>
		public IReadOnlyCollection<ElementoBim> Ancestros
		{
			get
			{
				return ObtenerAncestros().ToList().AsReadOnly();
			}
		}

		/// <summary>
		/// Snapshot rebuilt on every read from ObtenerElementosAnidados. Unresolved children are
		/// skipped, so the count can be lower than that of the source element's nested list.
		/// Contains on this collection matches by universal identifier.
		/// </summary>
		public IReadOnlyCollection<ElementoBim> ElementosAnidados
		{
			get
			{
				return ObtenerElementosAnidados().ToList().AsReadOnly();
			}
		}

		/// <summary>
		/// Merged view rebuilt on every read, in this order: source parameters, generated
		/// dictionary entries, copies from the single ancestor, then copies from the generating
		/// element. Nothing is deduplicated, so one name can appear several times, and
		/// FirstOrDefault searches find the earliest source first. Building it runs the hosts'
		/// generation methods; their TryAdd calls leave existing host entries unchanged.
		/// </summary>
		[Browsable(false)]
		public IReadOnlyCollection<IParámetroBim> ParámetrosBim
		{
			get
			{
				return new List<IParámetroBim>(elementoBimOriginal.Parámetros
					.Concat(parámetrosBim.Values)
					.Concat(GenerarParámetrosClonadosDelAncestro())
					.Concat(GenerarParámetrosClonadosDelElementoGenerador()))
					.ToList().AsReadOnly();
			}
		}

		/// <summary>
		/// Numeric parameters of the source element and the dictionary only. Cloned ancestor and
		/// generator parameters are left out, so expressions evaluated in TextoEsExpresiónEvaluable
		/// cannot refer to them.
		/// </summary>
		[Browsable(false)]
		public IReadOnlyCollection<IParámetroBim> ParámetrosNuméricos
		{
			get
			{
				return new List<IParámetroBim>(elementoBimOriginal.Parámetros
					.Concat(parámetrosBim.Values)
					.Where(cualquierParámetro => cualquierParámetro.EsNúmero)).ToList().AsReadOnly();
			}
		}

		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		[Browsable(false)]
		public string Identificador => elementoBimOriginal.Identificador;

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string Tag => elementoBimOriginal.Tag;

		/// <summary>
		/// Filled by RecopilarIdentificadoresDeElementosAnidados with the identifiers of every
		/// non-opening element reached from this one, this element's own included. It stays empty
		/// until LlamarMétodosPrivados has run.
		/// </summary>
		[Browsable(false)]
		public ConcurrentBag<string> IdentificadoresDeTodosLosElementosAnidados
		{
            get
            {
                return identificadoresDeTodosLosOtrosElementos;
            }
            private set
            {
                identificadoresDeTodosLosOtrosElementos = value;
            }
        }

		[Browsable(false)]
		public ICategoríaBim Categoría => elementoBimOriginal.Categoría;

		[Browsable(false)]
		public TipoDeJerarquíaBim Jerarquía => elementoBimOriginal.Jerarquía;

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string Nombre
		{
			get
			{
				// For elements at file level, the model's file name is returned instead of the
				// element's own name. Every other hierarchy returns the source name.
				return Jerarquía == TipoDeJerarquíaBim.Archivo ? Modelo.NombreDeArchivo : elementoBimOriginal.Nombre;
			}
		}

		public string Descripción => elementoBimOriginal.Descripción;
				
		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string Tipo => elementoBimOriginal.Tipo;

		public ElementoBim Nivel
		{
			get
			{
				// Resolves the source level to its wrapper on each read. With exactly one
				// candidate, that candidate is used. With several, the first one whose nested
				// elements contain this element is used. The result is null when the lookup fails
				// or nothing matches, which includes an empty candidate set.
				if (Modelo.Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBimOriginal.Nivel?.Identificador, Modelo, out var elementosHab))
				{
					var elementoPadre = elementosHab.Count == 1 ? elementosHab.First()
						: elementosHab.FirstOrDefault(cualquierNivelBim => cualquierNivelBim.ElementosAnidados.Contains(this));
					if (elementoPadre != null)
						return elementoPadre;
				}

				return null;
			}
		}

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public decimal? Elevación => elementoBimOriginal.Elevación;

		/// <summary>
		/// Reads Nivel, so each call repeats the store lookup. It is null when no level resolves or
		/// when the level has no elevation.
		/// </summary>
		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public decimal? ElevaciónDeNivel => Nivel?.Elevación;

		/// <summary>
		/// Lazy sequence: each enumeration repeats one store lookup per source space, uses the same
		/// single-candidate or containing-candidate rule as Nivel, and drops spaces that do not
		/// resolve. Callers that enumerate it several times, such as NombreDeEspacio, pay for every
		/// pass.
		/// </summary>
		public IEnumerable<ElementoBim> Espacios => elementoBimOriginal.Espacios.Select(
			cualquierEspacio =>
			{
				if (!Modelo.Documento.AlmacénDeElementosBim.ObtenerElementos(cualquierEspacio.Identificador, Modelo, out var elementosHab))
				{
					return null;
				}

				return elementosHab.Count == 1 ? elementosHab.First() : elementosHab?.FirstOrDefault(cualquierEspacioBim => cualquierEspacioBim.ElementosAnidados.Contains(this));
			}).Where(cualquierEspacioBim => cualquierEspacioBim != null);

		public bool TieneHuecosHospedados => elementoBimOriginal.TieneHuecosHospedados;

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string ComentarioDeEjemplar
		{
			get
			{
				// Computed on first read from the template held in the model's instance-comment
				// setting and from the global separator, joiner and concatenation settings, then
				// cached. The result is an empty string when any of those settings is missing or
				// when no template field yields text.
				if (comentarioDeEjemplar == null) SepararParámetros(ref comentarioDeEjemplar, Modelo.NombreDeParámetroDeComentarioDeEjemplar,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresSeparadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresConcatenadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaDeConcatenaciónDeParámetros);
				return comentarioDeEjemplar;
			}
		}

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string ComentarioDeTipo
		{
			get
			{
				// Same lazy, cached rule as ComentarioDeEjemplar, using the model's type-comment
				// template.
				if (comentarioDeTipo == null) SepararParámetros(ref comentarioDeTipo, Modelo.NombreDeParámetroDeComentarioDeTipo,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresSeparadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresConcatenadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaDeConcatenaciónDeParámetros);
				return comentarioDeTipo;
			}
		}

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string Fase
		{
			get
			{
				// Same lazy, cached rule, using the model's phase template.
				if (fase == null) SepararParámetros(ref fase, Modelo.NombreDeParámetroDeFase,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresSeparadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresConcatenadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaDeConcatenaciónDeParámetros);
				return fase;
			}
		}

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string OpciónDeDiseño
		{
			get
			{
				// Same lazy, cached rule, using the model's design-option template.
				if (opciónDeDiseño == null) SepararParámetros(ref opciónDeDiseño, Modelo.NombreDeParámetroDeOpciónDeDiseño,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresSeparadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresConcatenadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaDeConcatenaciónDeParámetros);
				return opciónDeDiseño;
			}
		}

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string NombreDeEspacio
		{
			get
			{
				// Elements whose category name differs from the fixed value take their text from
				// their resolved spaces. Elements of that category return their own Nombre.
				if (!Categoría.Nombre.Equals(LangExtensionsCs.u4eFv3Fm2Y(B.jSFFgAtWwohxetAPvwIN())))
				{
					// Zero spaces give an empty string from the join, and two or more give their
					// names joined with the separator. Only exactly one space returns its name
					// directly. Espacios is enumerated again for each Count, First and Select.
					if (Espacios.Count() != 1)
						return string.Join(LangExtensionsCs.u4eFv3Fm2Y(B.viq1oAWsf7brGMeqEbyo()), Espacios.Select(cualquierEspacioBim => cualquierEspacioBim.Nombre));

					return Espacios.First().Nombre;
				}
				else
				{
					return Nombre;
				}
			}
		}

		[Browsable(false)]
		[DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
		public string UnidadRegistral
		{
			get
			{
				// Same lazy, cached rule, using the model's registry-unit template.
				if (unidadRegistral == null) SepararParámetros(ref unidadRegistral, Modelo.NombreDeParámetroDeUnidadRegistral,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresSeparadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.MatrizDeCaracteresConcatenadoresDeParámetros,
					ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.CadenaDeConcatenaciónDeParámetros);
				return unidadRegistral;
			}
		}

		public decimal? Superficie => elementoBimOriginal.Superficie;

		public decimal? Volumen => elementoBimOriginal.Volumen;

		public decimal? Anchura
		{
			get
			{
				// Width and height are swapped only for openings, and only when the global setting
				// or the model setting asks for it. Example: an opening with source Anchura 0.9
				// and Altura 2.1 reports Anchura 2.1 and Altura 0.9 when either flag is set, while
				// a wall keeps 0.9 and 2.1 either way.
				return (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.InvertirAnchuraYAlturaEnHuecos 
					|| Modelo.InvertirAnchuraYAlturaEnHuecos) 
					&& Jerarquía == TipoDeJerarquíaBim.Hueco 
					? elementoBimOriginal.Altura : elementoBimOriginal.Anchura;
			}
		}

		public decimal? Altura
		{
			get
			{
				// Counterpart of Anchura under the same condition, so the two properties always
				// stay a swapped pair.
				return (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.InvertirAnchuraYAlturaEnHuecos 
					|| Modelo.InvertirAnchuraYAlturaEnHuecos) 
					&& Jerarquía == TipoDeJerarquíaBim.Hueco 
					? elementoBimOriginal.Anchura : elementoBimOriginal.Altura;
			}
		}

		public decimal? Profundidad => elementoBimOriginal.Profundidad;

        /// <summary>
        /// Assigned once in the constructor. ObtenerParámetro reads it on the element being
        /// searched to exclude cloned parameters by group reference.
        /// </summary>
        public IGrupoDeParámetroBim GrupoDeParámetrosDeAncestro
        {
            get
            {
                return _grupoDeParámetrosDeAncestro;
            }
            private set
            {
                _grupoDeParámetrosDeAncestro = value;
            }
        }

        public IGrupoDeParámetroBim GrupoDeParámetrosDeElementoGenerador
        {
            get
            {
                return _grupoDeParámetrosDeElementoGenerador;
            }
            private set
            {
                _grupoDeParámetrosDeElementoGenerador = value;
            }
        }

        [Browsable(false)]
		public IEnumerable<IContenedorDeFiltroBim> ReglasDeMedición
		{
			get
			{
				// Queried from the document store on every read; nothing is cached here.
				return Modelo.Documento.AlmacénDeElementosBim.ObtenerReglasPorElemento(this);
			}
		}

		[Browsable(false)]
		public ConcurrentHashSet<Descomposición> Descomposiciones
		{
			get
			{
				// Looked up on every read by the plain Identificador, not by the universal
				// identifier.
				return Modelo.Documento.Conceptos.ObtenerDescomposicionesPorElementoBim(Identificador);
			}
		}

		[Browsable(true)]
		[JsonIgnore]
		[NombreAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáOcultoTexto")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáOcultoDescripción")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáOcultoCategoría")]
		public bool EstáOculto
		{
			get
			{
				// The state lives in the store's selection, keyed by the native model and
				// Identificador, not in this object.
				return Modelo.Documento.AlmacénDeElementosBim.Selección.EstáOculto(Modelo.ObtenerModeloNativo(), Identificador);
			}
			set
			{
				// The setter acts only when the requested value differs from the current state, so
				// setting the same value does nothing and triggers no regeneration. After hiding
				// or unhiding the source element, it asks the selection to regenerate its states.
				if (value != Modelo.Documento.AlmacénDeElementosBim.Selección.EstáOculto(Modelo.ObtenerModeloNativo(), Identificador))
				{
					if (value)
					{
						Modelo.Documento.AlmacénDeElementosBim.Selección.OcultarElemento(elementoBimOriginal, true);
					}
					else
					{
						Modelo.Documento.AlmacénDeElementosBim.Selección.AnularOcultaciónDeElemento(elementoBimOriginal, true);
					}
					Modelo.Documento.AlmacénDeElementosBim.Selección.ForzarRegeneraciónDeEstados();
				}
			}
		}

		[Browsable(true)]
		[JsonIgnore]
		[NombreAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáAisladoTexto")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáAisladoDescripción")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáAisladoCategoría")]
		public bool EstáAislado
		{
			get
			{
				return Modelo.Documento.AlmacénDeElementosBim.Selección.EstáAislado(Modelo.ObtenerModeloNativo(), Identificador);
			}
			set
			{
				// Same change-only pattern as EstáOculto, using isolate and un-isolate on the
				// source element.
				if (value != Modelo.Documento.AlmacénDeElementosBim.Selección.EstáAislado(Modelo.ObtenerModeloNativo(), Identificador))
				{
					if (value)
					{
						Modelo.Documento.AlmacénDeElementosBim.Selección.AislarElemento(elementoBimOriginal, true);
					}
					else
					{
						Modelo.Documento.AlmacénDeElementosBim.Selección.AnularAislamientoDeElemento(elementoBimOriginal, true);
					}
					Modelo.Documento.AlmacénDeElementosBim.Selección.ForzarRegeneraciónDeEstados();
				}
			}
		}

		[Browsable(true)]
		[JsonIgnore]
		[NombreAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáCongeladoTexto")]
		[DescripciónAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáCongeladoDescripción")]
		[CategoríaAMostrar("MAMBAlibrary_Atributos_ElementoBim_EstáCongeladoCategoría")]
		public bool EstáCongelado
		{
			get
			{
				return Modelo.Documento.AlmacénDeElementosBim.Selección.EstáCongelado(Modelo.ObtenerModeloNativo(), Identificador);
			}
			set
			{
				// Same change-only pattern as EstáOculto, using freeze and unfreeze on the source
				// element.
				if (value != Modelo.Documento.AlmacénDeElementosBim.Selección.EstáCongelado(Modelo.ObtenerModeloNativo(), Identificador))
				{
					if (value)
					{
						Modelo.Documento.AlmacénDeElementosBim.Selección.CongelarElemento(elementoBimOriginal, true);
					}
					else
					{
						Modelo.Documento.AlmacénDeElementosBim.Selección.DescongelarElemento(elementoBimOriginal, true);
					}
					Modelo.Documento.AlmacénDeElementosBim.Selección.ForzarRegeneraciónDeEstados();
				}
			}
		}

		#endregion

		#region MÉTODOS INTERNOS
		/// <summary>
		/// Setup step run after the constructor. It collects nested identifiers, then adds the
		/// generated MAMBA, material and classification parameters to the dictionary. The
		/// generation steps read Nivel, NombreDeEspacio and the store, so those values resolve only
		/// when the related elements are already registered there. A second call adds nothing,
		/// because the walk is guarded by the visited set and TryAdd keeps existing keys.
		/// </summary>
		internal void LlamarMétodosPrivados()
        {
			RecopilarIdentificadoresDeElementosAnidados(null, false);
			GenerarParámetrosMAMBA();
			GenerarParámetrosDeMateriales();
			GenerarParámetrosDeClasificación();
		}
		/// <summary>
		/// Handler for the selection-state event subscribed in the constructor. It raises a
		/// property-change notification to views only while this element is selected.
		/// </summary>
		private void Modelo_EstadoDeFormaciónComprobado(object sender, EventArgs e)
		{
			if (Modelo.Documento.AlmacénDeElementosBim.Selección.EstáSeleccionado(Modelo.ObtenerModeloNativo(), Identificador))
			{
				NotificarAVistaCambioEnLaPropiedad(LangExtensionsCs.u4eFv3Fm2Y(B.PzfR0U7A9qeaz81rWVuE()));
			}
		}
		/// <summary>
		/// Builds nine parameters in the MAMBA group, each with id -1 and no Guid, from the model
		/// file name, category, type, name, level, level elevation, space name, Identificador and
		/// Tag. AñadirParámetro keys them by group and name with TryAdd. A parameter whose name
		/// matches one already added is therefore dropped, and on later calls existing entries keep
		/// their first values.
		/// </summary>
		private IEnumerable<IParámetroBim> GenerarParámetrosMAMBA()
		{
            IParámetroBim
				nombreElementoBim = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.XgjhON4tYATBY2oxW068()), -1, null,
					Modelo.NombreDeArchivo, default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA),
				categoríaElementoBim = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.tdc9oKbZnnc7WlQNZGri().ToString()), -1, null,
					Categoría.Nombre, default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA),
				tipoElementoBim = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.qcpim3NoQQ0me5yQMEKG()), -1, null,
					Tipo, default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA),
				argumentoElementoBim = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.xytniDhv1t6KnDtCN2Fi().ToString()),
					-1, null, Nombre,
					default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA),
				nivelElementoBim = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.fmdyEhiToHQEXFOd42O2().ToString()), -1, null,
					Nivel?.Nombre,
					default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA),
				elevaciónElementoBim = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.fmdyEhiToHQEXFOd42O2().ToString()),
					-1, null, Nivel?.Elevación,
					Nivel?.Elevación, TipoDeValorDeParámetro.RealPositivo, grupoDeParámetrosEspecialesMAMBA),
				habitaciónElementoBim = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.FjUCUjVvMgrRUkp0DSMZ().ToString()), -1, null,
					NombreDeEspacio,
					default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA),
				idLocalElementoBim = new ParámetroBim(
					LangExtensionsCs.u4eFv3Fm2Y(B.Y9ycYXNkw5UavCJjEftS() + (B.clXoRUYgssCnldnseYCU() == B.oFlX614Zg6D7pdrt39zB() ? B.rl7rCh5Ziqa9jul0Oiam() : B.UD32wZANr3NKYlrAp6jt())),
					-1, null, Identificador,
					default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA),
				estrategiaHabitación = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.BmTxl2bLvZ3AtT4WMsy1().ToString()), -1, null,
					Tag,
					default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosEspecialesMAMBA);

			AñadirParámetro(nombreElementoBim);
			AñadirParámetro(categoríaElementoBim);
			AñadirParámetro(tipoElementoBim);
			AñadirParámetro(argumentoElementoBim);
			AñadirParámetro(nivelElementoBim);
			AñadirParámetro(elevaciónElementoBim);
			AñadirParámetro(habitaciónElementoBim);
			AñadirParámetro(idLocalElementoBim);
			AñadirParámetro(estrategiaHabitación);

			// The returned list holds six of the nine parameters. Level, elevation and space name
			// are added to the dictionary but not returned, so the ancestor and generator clones
			// built from this list do not include them.
			return new List<IParámetroBim> { nombreElementoBim, categoríaElementoBim, tipoElementoBim, argumentoElementoBim, idLocalElementoBim, estrategiaHabitación };
		}
		/// <summary>
		/// Adds one count parameter per distinct pair of material identifier and layer thickness,
		/// then a summary text parameter and a list parameter holding all layers. Only the summary
		/// and list parameters are returned. An element without layers gets nothing added and an
		/// empty list back.
		/// </summary>
		private IEnumerable<IParámetroBim> GenerarParámetrosDeMateriales()
		{
			List<IParámetroBim> parámetrosAñadidos = new List<IParámetroBim>();

			var capasDeMateriales = ObtenerMateriales();
			if (capasDeMateriales.Any())
			{
				List<Tuple<string, double, int>> idsDeMaterialesIncluidosEnBim = new List<Tuple<string, double, int>>();
				foreach (var cualquierCapaDeMaterial in capasDeMateriales)
				{
					// Distinct pairs are tracked as (identifier, thickness, count) tuples.
					// Example: layers A 0.1, A 0.1 and B 0.2 give A 0.1 with count 2 and B 0.2
					// with count 1. A NaN thickness never equals itself under ==, so every NaN
					// layer passes this check; those layers share a key built from the identifier
					// alone, and TryAdd keeps the first.
					if (!idsDeMaterialesIncluidosEnBim.Any(cualquierOtraCapa => cualquierOtraCapa.Item1 == cualquierCapaDeMaterial.ElementoBim.Identificador
						&& cualquierOtraCapa.Item2 == cualquierCapaDeMaterial.Espesor))
					{
						int númeroVecesQueExisteIgual = capasDeMateriales.Count(cualquierOtraCapa => cualquierOtraCapa.Espesor.Equals(cualquierCapaDeMaterial.Espesor)
						&& cualquierOtraCapa.ElementoBim.Identificador.Equals(cualquierCapaDeMaterial.ElementoBim.Identificador));

						idsDeMaterialesIncluidosEnBim.Add(new Tuple<string, double, int>(cualquierCapaDeMaterial.ElementoBim.Identificador, cualquierCapaDeMaterial.Espesor, númeroVecesQueExisteIgual));

						// The key combines identifier and thickness through a format string. A NaN
						// thickness uses the identifier alone, or an empty string when the
						// identifier is null.
						string clave = (!double.IsNaN(cualquierCapaDeMaterial.Espesor)
											? string.Format(LangExtensionsCs.u4eFv3Fm2Y(B.spHVxxn48A7VIh2oGggf()), cualquierCapaDeMaterial.ElementoBim.Identificador, cualquierCapaDeMaterial.Espesor)
											: cualquierCapaDeMaterial.ElementoBim.Identificador ?? string.Empty);
						var parámetroMateriales = new ParámetroBim(clave, -1, null, númeroVecesQueExisteIgual,
							númeroVecesQueExisteIgual, TipoDeValorDeParámetro.EnteroPositivo, grupoDeParámetrosDeMateriales);
						AñadirParámetro(parámetroMateriales);
					}
				}

				// Generator-type elements put their own Identificador in the summary. Other
				// elements join the tracked tuples with the separator, each tuple written by its
				// ToString, and the summary is empty only when no tuple was tracked.
				var gcMaterialesParam = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.fkJkzwMA8g2rOFMvaQyc()), -1, null,
					Jerarquía == TipoDeJerarquíaBim.Generador ? Identificador
						: idsDeMaterialesIncluidosEnBim.Any() ? string.Join(LangExtensionsCs.u4eFv3Fm2Y(B.yPZbxSDGMOKqV4k28NxH()), idsDeMaterialesIncluidosEnBim.Select(CualquierParámetroDeTexto => CualquierParámetroDeTexto))
						: string.Empty, default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosDeMateriales);
				AñadirParámetro(gcMaterialesParam);

				parámetrosAñadidos.Add(gcMaterialesParam);

				// The whole layer list, repeats included, becomes the value of a list-typed
				// parameter.
				var sumMaterialesParam = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.egWKFxmE1t5CXCf4AmuE()), -1, null,
					capasDeMateriales, default(decimal?), TipoDeValorDeParámetro.Lista, grupoDeParámetrosDeMateriales);
				AñadirParámetro(sumMaterialesParam);

				parámetrosAñadidos.Add(sumMaterialesParam);
			}

			return parámetrosAñadidos;
		}
		/// <summary>
		/// Adds one text parameter per classification, then a parameter with the distinct codes
		/// joined by commas and a list parameter with the classifications. All of these are
		/// returned. With no classifications, nothing is added.
		/// </summary>
		private IEnumerable<IParámetroBim> GenerarParámetrosDeClasificación()
		{
			List<IParámetroBim> parámetrosAñadidos = new List<IParámetroBim>();

			var arrayClasificaciones = ObtenerClasificaciones();
			if (arrayClasificaciones.Any())
			{
				HashSet<string> codigoDeClasificaciones = new HashSet<string>();
				foreach (var cualquierClasificación in arrayClasificaciones)
				{
					// The parameter name falls back from classification name to classification
					// description to value description. Two classifications with the same
					// resulting name share a dictionary key, so only the first is stored, though
					// both are still returned.
					var nuevaClasificación = new ParámetroBim(cualquierClasificación.NombreDeClasificación ?? cualquierClasificación.DescripciónDeClasificación ?? cualquierClasificación.DescripciónDeValor, -1, null,
						cualquierClasificación.Valor, default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosDeClasificación);
					AñadirParámetro(nuevaClasificación);

					parámetrosAñadidos.Add(nuevaClasificación);

					// The HashSet drops repeated codes, so codes A, B and A appear once each in
					// the comma-joined text.
					codigoDeClasificaciones.Add(cualquierClasificación.Valor);
				}

				var bclParam = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.SvZjwakkBMWCPAAEqE19()), -1, null,
					codigoDeClasificaciones.Any() ? string.Join(",", codigoDeClasificaciones) : string.Empty, default(decimal?), TipoDeValorDeParámetro.Texto, grupoDeParámetrosDeClasificación);
				AñadirParámetro(bclParam);

				parámetrosAñadidos.Add(bclParam);

				// ObtenerClasificaciones is called again, so the list value is a fresh list from
				// the source element, not the list iterated above.
				var lclParam = new ParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.yz8XYMLJ3mANyz3tEqtY()), -1, null,
					ObtenerClasificaciones(), default(decimal?), TipoDeValorDeParámetro.Lista, grupoDeParámetrosDeClasificación);
				AñadirParámetro(lclParam);

				parámetrosAñadidos.Add(lclParam);
			}

			return parámetrosAñadidos;
		}
		/// <summary>
		/// Returns copies of the host's parameters in this element's ancestor group, only for
		/// non-generator elements with exactly one ancestor. The sources are the host's own
		/// parameters followed by the lists returned from its three generation methods. Each copy
		/// keeps the definition name, id and Guid and the values. The Select is lazy, so each
		/// enumeration creates new ParámetroBim objects.
		/// </summary>
		private IEnumerable<IParámetroBim> GenerarParámetrosClonadosDelAncestro()
		{
			// Ancestros is rebuilt twice here. Its single entry can still be null when that
			// ancestor did not resolve, which the check below handles.
			if (Jerarquía != TipoDeJerarquíaBim.Generador && Ancestros.Count() == 1)
			{
				ElementoBim elementoAnfitrión = Ancestros.FirstOrDefault();
				if (elementoAnfitrión != null)
				{

					// Calling the host's generation methods also runs the host's AñadirParámetro
					// calls. Existing keys make those calls no-ops, but a host that never ran
					// LlamarMétodosPrivados gets its dictionary filled here.
					return elementoAnfitrión.elementoBimOriginal.Parámetros
						.Concat(elementoAnfitrión.GenerarParámetrosMAMBA())
						.Concat(elementoAnfitrión.GenerarParámetrosDeMateriales())
						.Concat(elementoAnfitrión.GenerarParámetrosDeClasificación())
						.Select(c =>
						new ParámetroBim(c.Definición.Nombre, c.Definición.Id, c.Definición.Guid,
						c.Valor, c.ValorComoNúmero, c.TipoDeValor, GrupoDeParámetrosDeAncestro));
				}
			}

			return new List<IParámetroBim>();
		}
		/// <summary>
		/// Same cloning as for the ancestor, but from the element that generated this one and into
		/// the generator group. An empty list comes back when there is no generating element, when
		/// the store lookup fails or yields null, or when several candidates exist and none
		/// contains this element.
		/// </summary>
		private IEnumerable<IParámetroBim> GenerarParámetrosClonadosDelElementoGenerador()
		{

			if (elementoBimOriginal.ElementoGenerador == null
				|| !Modelo.Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBimOriginal.ElementoGenerador.Identificador, Modelo, out var elementosCandidatos)
				|| elementosCandidatos == null)
				return new List<IParámetroBim>();

			var elementoAnfitrión = elementosCandidatos.Count == 1 ? elementosCandidatos.First() : elementosCandidatos?.FirstOrDefault(cualquierNivelBim => cualquierNivelBim.ElementosAnidados.Contains(this));
			if (elementoAnfitrión == null)
				return new List<IParámetroBim>();

			return elementoAnfitrión.elementoBimOriginal.Parámetros
						.Concat(elementoAnfitrión.GenerarParámetrosMAMBA())
						.Concat(elementoAnfitrión.GenerarParámetrosDeMateriales())
						.Concat(elementoAnfitrión.GenerarParámetrosDeClasificación())
						.Select(c =>
						new ParámetroBim(c.Definición.Nombre, c.Definición.Id, c.Definición.Guid,
						c.Valor, c.ValorComoNúmero, c.TipoDeValor, GrupoDeParámetrosDeElementoGenerador));

		}

		/// <summary>
		/// Fills resultadoTexto from a template of parameter names. The template is split into
		/// fields at uppercase letters and at any separator character, and each field is split into
		/// subfields at any joiner character. Each subfield is matched against two patterns: one
		/// supplies the parameter name and the other the group name passed to ObtenerParámetro. The
		/// values found are joined with cadenaDeConcatenación. The first field giving non-empty
		/// text wins; if none does, or a setting is missing, the result is an empty string.
		/// </summary>
		private void SepararParámetros(ref string resultadoTexto, string nombreDePárametroAProcesar, IList<char> caracteresSeparadores, IList<char> caracteresConcatenadores, string cadenaDeConcatenación)
		{
			if (!string.IsNullOrEmpty(nombreDePárametroAProcesar) && caracteresSeparadores != null && caracteresSeparadores.Count >= 1 && caracteresConcatenadores != null && caracteresConcatenadores.Count >= 1 && cadenaDeConcatenación != null)
			{
				// Inserts a space and the first separator before every uppercase letter, so each
				// capital starts a new field. Example with separator '|': "alto|Fase" becomes
				// "alto| |Fase".
				nombreDePárametroAProcesar = Regex.Replace(nombreDePárametroAProcesar, @"\p{Lu}", " " + caracteresSeparadores[0] + "$0");

				// Esto nos permite poner combinaciones de parámetros con más de un carácter de separación por cuestiones de legibilidad
				for (int i = 1; i < caracteresSeparadores.Count; i++)
				{
					nombreDePárametroAProcesar = nombreDePárametroAProcesar.Replace(caracteresSeparadores[i], caracteresSeparadores[0]);
				}

				// Esto va a convertirnos el array de caracteres separadores se convierten en un array de strings compuestos cada uno de uno de los campos de los que está compuesto el parámetro alfanumérico.
				// Cada campo puede ser un parámetro del tipo texto, numérico o numérico con unidades
				IEnumerable<string> camposDeLeyendas = nombreDePárametroAProcesar.ObtenerCampos(caracteresSeparadores[0]).Select(cualquierCadena => cualquierCadena.Trim());

				// camposDeLeyendas is a lazy query, so Count and ElementAt repeat the split and
				// trim on every iteration. Fields are tried in the order written.
				for (int indiceParámetro = 0; indiceParámetro < camposDeLeyendas.Count(); indiceParámetro++)
				{
					string campoDeParámetroMambaAAnalizar = camposDeLeyendas.ElementAt(indiceParámetro);
					// Every other joiner character is turned into the first one, so the split
					// below needs only that character.
					for (int indiceCaracteresConcatenadores = 1; indiceCaracteresConcatenadores < caracteresConcatenadores.Count; indiceCaracteresConcatenadores++)
					{
						campoDeParámetroMambaAAnalizar = campoDeParámetroMambaAAnalizar.Replace(caracteresConcatenadores[indiceCaracteresConcatenadores],
							caracteresConcatenadores[0]);
					}

					IEnumerable<string> subcamposDelCampoDeParámetroMambaAAnalizar = campoDeParámetroMambaAAnalizar.ObtenerCampos(caracteresConcatenadores[0])
						.Select(cualquierOtroSubcampo => cualquierOtroSubcampo.Trim());

					StringBuilder leyendaIntermedia = new StringBuilder();
					foreach (string cualquierSubcampo in subcamposDelCampoDeParámetroMambaAAnalizar)
					{

						string unidadParámetroMamba = Regex.Match(cualquierSubcampo, LangExtensionsCs.u4eFv3Fm2Y(B.DQhdS1fAAmM77ikfo2OD()))?.Value;
						Match coincidenciaDeNombre = Regex.Match(cualquierSubcampo, LangExtensionsCs.u4eFv3Fm2Y(B.K9sIX7WhZeJDuvsW3stM()));
						string nombreParámetroMamba = coincidenciaDeNombre.Success ? coincidenciaDeNombre.Value : cualquierSubcampo;

						// The pattern match passed as the third argument becomes the group name in
						// ObtenerParámetro, which also decides whether the ancestor, this element
						// or the generating element is searched. A missing parameter leaves
						// parámetroEncontrado null and adds an empty string.
						ObtenerParámetro(nombreParámetroMamba, out IParámetroBim parámetroEncontrado, unidadParámetroMamba);

						// The concatenation string goes before every value after the text becomes
						// non-empty, even when that later value is empty. Example with " - ": "x"
						// then a missing parameter gives "x - "; a missing parameter then "y"
						// gives "y"; all missing gives nothing, and the next field is tried.
						if (leyendaIntermedia.Length > 0) leyendaIntermedia.Append(cadenaDeConcatenación);
						leyendaIntermedia.Append(parámetroEncontrado?.Valor?.ToString() ?? string.Empty);
					}

					if (leyendaIntermedia.Length > 0)
					{
						resultadoTexto = leyendaIntermedia.ToString();
						break;
					}
				}

				// Reached without a break when no field produced text.
				if (resultadoTexto == null) resultadoTexto = string.Empty;
			}
			else
			{
				resultadoTexto = string.Empty;
			}
		}
		/// <summary>
		/// Replaces numeric parameter names found in the text with their values, then evaluates the
		/// result with implicit multiplication turned off. It returns true only when a number was
		/// obtained. When a referenced parameter has no numeric value, or when the evaluator
		/// throws, it logs a warning and returns false with a null result.
		/// </summary>
		private bool TextoEsExpresiónEvaluable(string parámetroEnTexto, out decimal? parámetroNuméricoObtenido)
		{
			parámetroNuméricoObtenido = null;
			if (!string.IsNullOrEmpty(parámetroEnTexto))
			{
				var evaluador = new EvaluadorDeExpresiones { MultiplicaciónImplícita = false };
				string textoDeParámetroEnExpresiónParaEvaluar = parámetroEnTexto;
				// Longest names are replaced first, so a name containing a shorter one is not
				// broken. With "Largo" = 5 and "LargoTotal" = 12, "LargoTotal*2" becomes "12*2";
				// replacing the shorter name first would give "5Total*2". Matching is by
				// substring, so a name also matches inside longer words of the text.
				foreach (IParámetroBim cualquierParámetroNumérico in ParámetrosNuméricos.OrderByDescending(cualquierParámetro => cualquierParámetro.Definición.Nombre.Length).ToList())
				{
					if (textoDeParámetroEnExpresiónParaEvaluar.Contains(cualquierParámetroNumérico.Definición.Nombre))
					{
						// The invariant culture always writes a dot as the decimal mark, so 2.5
						// never becomes 2,5 under the current culture.
						if (cualquierParámetroNumérico.ValorComoNúmero.HasValue)
							textoDeParámetroEnExpresiónParaEvaluar = textoDeParámetroEnExpresiónParaEvaluar.Replace(cualquierParámetroNumérico.Definición.Nombre,
								cualquierParámetroNumérico.ValorComoNúmero.Value.ToString(CultureInfo.InvariantCulture));
						else
						{
							// A name that is present but has no numeric value stops evaluation at
							// once. The warning names the category, element, identifier, parameter
							// and expression.
							LogEventInfo logInfoExparamPadre = new LogEventInfo
							{
								Message = string.Format(Resources.MAMBAlibrary_Logger_ElementoBim_ErrorExpresiónNoEvaluable1,
									Categoría.Nombre,
									Nombre,
									Identificador,
									cualquierParámetroNumérico.Definición.Nombre,
									parámetroEnTexto)
							};
							logInfoExparamPadre.Properties.Add(LangExtensionsCs.u4eFv3Fm2Y(B.rl7rCh5Ziqa9jul0Oiam()), this);
							logger.Warn(logInfoExparamPadre);
							return false;
						}
					}
				}

				try
				{
					// Puts a dot before every uppercase letter still in the text before it reaches
					// the evaluator.
					string textoDeParámetroEnExpresiónParaEvaluarConSinComas = Regex.Replace(textoDeParámetroEnExpresiónParaEvaluar, @"\p{Lu}", ".$0");
					parámetroNuméricoObtenido = evaluador.Evaluar(textoDeParámetroEnExpresiónParaEvaluarConSinComas);
				}
				catch
				{
					// Any exception from the evaluator is logged and swallowed, which leaves the
					// result null, so the method returns false.
					LogEventInfo logInfo = new LogEventInfo
					{
						Message = string.Format(Resources.MAMBAlibrary_Logger_ElementoBim_ErrorExpresiónNoEvaluable2,
							Categoría.Nombre,
							Nombre,
							Identificador,
							parámetroEnTexto
							)
					};
					logInfo.Properties.Add(LangExtensionsCs.u4eFv3Fm2Y(B.fOFGdScT9mg2fsszTJu8()), this);
					logger.Warn(logInfo);
				}
			}

			return parámetroNuméricoObtenido != null;
		}
		/// <summary>
		/// Tries a plain number first through EsNúmero and falls back to expression evaluation only
		/// when that fails. Null or empty text, and text that is neither a number nor an evaluable
		/// expression, give null.
		/// </summary>
		private decimal? ObtenerParámetroEvaluadoONumérico(string parámetroEnTexto)
		{
			decimal? resultado;
			resultado = null;
			if (!string.IsNullOrEmpty(parámetroEnTexto))
			{
				if (!parámetroEnTexto.EsNúmero(out resultado))
				{

					TextoEsExpresiónEvaluable(parámetroEnTexto, out resultado);
				}
			}

			return resultado;
		}
		/// <summary>
		/// Depth-first walk over the source element tree, starting at the wrapped element. The
		/// visited set stops repeats and cycles, so an element reached through two parents is
		/// recorded once.
		/// </summary>
		private void RecopilarIdentificadoresDeElementosAnidados(IElementoBim elementoARecorrer = null, bool incluirHuecos = false)
		{
			IElementoBim elementoActual = elementoARecorrer ?? elementoBimOriginal;
			if (elementosYaRecorridos.Contains(elementoActual.Identificador))
				return;

			elementosYaRecorridos.Add(elementoActual.Identificador);
			foreach (IElementoBim cualquierElementoAnidado in elementoActual.ElementosAnidados)
			{
				RecopilarIdentificadoresDeElementosAnidados(cualquierElementoAnidado, incluirHuecos);
			}

			// Identifiers are added after the children have been walked, and the starting
			// element's own identifier is included. Openings are skipped unless incluirHuecos is
			// true, and LlamarMétodosPrivados passes false.
			if (incluirHuecos || elementoActual.Jerarquía != TipoDeJerarquíaBim.Hueco)
				IdentificadoresDeTodosLosElementosAnidados.Add(elementoActual.Identificador);
		}
		/// <summary>
		/// Invalidates one cached legend for each recognised property name, so its next read
		/// recomputes it; other names are ignored. One recognised name instead detaches this
		/// handler from the model event, after which the caches are no longer reset for this
		/// element.
		/// </summary>
		private void Modelo_EventoDeModificacionDelElementoBim(object sender, ArgumentosDelEventoDeObjetoModificado e)
		{
			string nombrePropiedad = e.NombreDeLaPropiedadModificada;
            if (nombrePropiedad == LangExtensionsCs.u4eFv3Fm2Y(B.Nyu256NgbEb22qnlKlp7()))
            {
                comentarioDeEjemplar = null;
            }
            else if (nombrePropiedad == LangExtensionsCs.u4eFv3Fm2Y(B.mllXgRgyGAkOmUAbS7xn()))
            {
                comentarioDeTipo = null;
            }
            else if (nombrePropiedad == LangExtensionsCs.u4eFv3Fm2Y(B.c1wT4YLPbhcnVYDeWNk4()))
            {
                fase = null;
            }
            else if (nombrePropiedad == LangExtensionsCs.u4eFv3Fm2Y(B.a368U29zR8YHv0uPNOMK()))
            {
                opciónDeDiseño = null;
            }
            else if (nombrePropiedad == LangExtensionsCs.u4eFv3Fm2Y(B.egofYqusHihE4VKPi6Wd()))
            {
                unidadRegistral = null;
            }
            else if (nombrePropiedad == LangExtensionsCs.u4eFv3Fm2Y(B.kw6XnqBGO4FewNfkdXQt()))
            {
                Modelo.EventoDeModeloBimModificado -= Modelo_EventoDeModificacionDelElementoBim;
            }
        }

		#endregion

		#region MÉTODOS PÚBLICOS
		/// <summary>
		/// Builds display text from the status-bar template in the global settings. When the
		/// template is empty, the text is built from fixed text around the category name and
		/// Nombre. Three passes run in order: placeholders carrying a group and a name,
		/// placeholders with a name only, then one regular-expression replacement per parameter
		/// name, longest first. Placeholders that match no parameter stay in the text as written.
		/// </summary>
		public override string ToString()
		{
			string resultadoFinal = null;
			if (
					!string.IsNullOrEmpty(
						ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ParámetrosAMostrarEnBarraDeEstado
						)
				)
			{
				resultadoFinal = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ParámetrosAMostrarEnBarraDeEstado;
				foreach (Match cualquierMatch in Regex.Matches(resultadoFinal,
					LangExtensionsCs.u4eFv3Fm2Y(B.NlVTKeUIFIQomLA9QErJ())))
				{
					string grupoDeParámetroBim = Regex.Match(cualquierMatch.Value,
						LangExtensionsCs.u4eFv3Fm2Y(B.NTThrVD34JU8jEKTQjpr()))?.Value.Trim();
					string nombreDeParámetroBim = Regex.Match(cualquierMatch.Value,
						LangExtensionsCs.u4eFv3Fm2Y(B.jDFwlBjaJp68alX8O8eT()))?.Value.Trim();
					if (!string.IsNullOrEmpty(grupoDeParámetroBim) && !string.IsNullOrEmpty(nombreDeParámetroBim))
					{
						// ParámetrosBim is rebuilt on each iteration here. The first parameter
						// whose name and group name both match supplies the value, and a null
						// value becomes an empty string.
						var parámetroAAsignar = ParámetrosBim.FirstOrDefault(p =>
							p.Definición.Nombre == nombreDeParámetroBim && p.GrupoDeParámetrosBim.Nombre == grupoDeParámetroBim);

						if (parámetroAAsignar != null)
						{
							resultadoFinal = resultadoFinal.Replace(cualquierMatch.Value,
								parámetroAAsignar.Valor?.ToString() ?? string.Empty);
						}
					}
				}

				foreach (Match cualquierMatch in Regex.Matches(resultadoFinal,
					LangExtensionsCs.u4eFv3Fm2Y(B.Lca0V0DmlslkAVo8Z3PF())))
				{
					string nombreDeParámetroBim = Regex.Match(cualquierMatch.Value,
						LangExtensionsCs.u4eFv3Fm2Y(B.NTThrVD34JU8jEKTQjpr()))?.Value.Trim();
					if (!string.IsNullOrEmpty(nombreDeParámetroBim))
					{
						// A name-only match takes the first parameter in ParámetrosBim order, so a
						// source parameter wins over generated and cloned ones of the same name.
						var parámetroAAsignar = ParámetrosBim.FirstOrDefault(p =>
							p.Definición.Nombre == nombreDeParámetroBim);

						if (parámetroAAsignar != null)
						{
							resultadoFinal = resultadoFinal.Replace(cualquierMatch.Value,
								parámetroAAsignar.Valor?.ToString() ?? string.Empty);
						}
					}
				}

				// Longest names go first so that a short name cannot consume part of a longer one.
				// Regex.Escape makes names containing characters such as dots or brackets match
				// literally.
				foreach (var parámetroBim in ParámetrosBim.OrderByDescending(cualquierParámetro =>
					cualquierParámetro.Definición.Nombre.Length))
				{
					resultadoFinal = Regex.Replace(resultadoFinal, LangExtensionsCs.u4eFv3Fm2Y(B.gwN6FORWndKuB74iWTnR()) + Regex.Escape(parámetroBim.Definición.Nombre) + LangExtensionsCs.u4eFv3Fm2Y(B.yvHgF9PMWXhore8PNEyw()) + Regex.Escape(parámetroBim.Definición.Nombre) + LangExtensionsCs.u4eFv3Fm2Y(B.a5gvbRY5qePwnMpOUfoi()) + Regex.Escape(parámetroBim.Definición.Nombre) + LangExtensionsCs.u4eFv3Fm2Y(B.NTThrVD34JU8jEKTQjpr()), parámetroBim.Valor?.ToString() ?? string.Empty);
				}
			}
			return resultadoFinal ?? (LangExtensionsCs.u4eFv3Fm2Y(B.RtHRbRFW8mk8PugHLEle()) + Categoría.Nombre + LangExtensionsCs.u4eFv3Fm2Y(B.oqJ7CbYzjD2Qsc0NiJkX()) + Nombre);
		}
		/// <summary>
		/// Compares the string forms of both universal identifiers. GetHashCode below hashes the
		/// identifier object itself, and hash-based collections depend on the two agreeing.
		/// </summary>
		public bool Equals(ElementoBim elementoAComparar)
		{
			return IdentificadorUniversal.ToString() == elementoAComparar.IdentificadorUniversal.ToString();
		}
		/// <summary>
		/// True only when this element's Identificador and the argument are both non-null and
		/// equal. The model is not compared, so elements of different models with the same
		/// identifier match.
		/// </summary>
		public bool Equals(string identificador)
		{
			return ((Identificador == identificador && Identificador != null) &&
				(identificador != null));
		}
		public override int GetHashCode()
		{
			return IdentificadorUniversal.GetHashCode();
		}
		public IElementoBim ObtenerElementoOriginal()
		{
			return elementoBimOriginal;
		}

		/// <summary>
		/// Lazy projection of the source ancestors onto wrappers. A single store match is returned
		/// directly. On a failed lookup or several matches, the candidate whose nested elements
		/// contain this one is chosen, and null is yielded when there is none. Unlike Espacios,
		/// null entries are not filtered out.
		/// </summary>
		public IEnumerable<ElementoBim> ObtenerAncestros()
		{
			return elementoBimOriginal.Ancestros.Select(c =>
			{
				if (!Modelo.Documento.AlmacénDeElementosBim.ObtenerElementos(c.Identificador, Modelo, out var e)
					|| e.Count != 1)
				{
					// e can be null here when the lookup failed, which the null-conditional
					// covers.
					var cualquierI = e?.FirstOrDefault(ee => ee.ElementosAnidados.Contains(this));
					if (cualquierI == null)
						return null;
					return cualquierI;
				}

				return e.First();
			});
		}

		/// <summary>
		/// Iterator that resolves each source child to its wrapper on demand. Null children and
		/// children the store cannot resolve are skipped. If the model, document or store is
		/// missing, enumeration ends with no more items.
		/// </summary>
		public IEnumerable<ElementoBim> ObtenerElementosAnidados()
		{
			if (elementoBimOriginal is {ElementosAnidados: { }})
			{
				foreach (var c in elementoBimOriginal.ElementosAnidados)
				{
					if (c == null) continue;
					var almacén = Modelo?.Documento?.AlmacénDeElementosBim;
					if (almacén == null) yield break;
					if (!almacén.ObtenerElementos(c.Identificador, Modelo, out var o) ||
					    o == null) continue;
					ElementoBim actualizado = null;
					if (o.Count == 1) actualizado = o.FirstOrDefault();
					else
					{
						// With several candidates, the first one whose own nested elements contain
						// this element is taken.
						foreach (ElementoBim e in o)
							if (e?.ElementosAnidados != null && e.ElementosAnidados.Contains(this))
							{
								actualizado = e;
								break;
							}
					}

					if (actualizado == null) continue;
					yield return actualizado;
				}
			}
        }

		/// <summary>
		/// Returns the store's lookup result for the generating element's identifier. The out set
		/// can hold several wrappers, which callers narrow with the single-candidate or
		/// containing-candidate rule.
		/// </summary>
		public bool ObtenerElementoGenerador(out ConcurrentHashSet<ElementoBim> elementoGenerador)
		{
			return Modelo.Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBimOriginal.ElementoGenerador?.Identificador, Modelo, out elementoGenerador);
		}

		/// <summary>
		/// Returns the nested elements that also appear in the model's opening list. Intersect
		/// matches through Equals(ElementoBim) and GetHashCode and drops duplicates. The lookup's
		/// return value is ignored and its out list is used as given.
		/// </summary>
		public IEnumerable<ElementoBim> ObtenerHuecos()
		{
			Modelo.Documento.AlmacénDeElementosBim.ObtenerHuecosDeModelo(Modelo, out var huecos);
			return ObtenerElementosAnidados().Intersect(huecos);
		}

		/// <summary>
		/// Copies the source layers into a new list on each call.
		/// </summary>
		public IList<ICapaDeMaterialBim> ObtenerMateriales()
		{
			return elementoBimOriginal.ObtenerCapasDeMaterial().ToList();
		}

		/// <summary>
		/// Copies the source classifications into a new list on each call.
		/// </summary>
		public IList<IClasificación> ObtenerClasificaciones()
		{
			return elementoBimOriginal.ObtenerClasificaciones().ToList();
		}

		/// <summary>
		/// Finds a parameter by name, numeric id or Guid. nombreDeGrupo picks the source: one fixed
		/// value selects the first ancestor, "$$" selects the generating element, and any other
		/// value, null included, selects this element with that group name. Returns true when a
		/// parameter was found.
		/// </summary>
		public bool ObtenerParámetro(string nombreIdOGuid, out IParámetroBim parámetro, string nombreDeGrupo = null)
		{
			var elementoAUtilizar = nombreDeGrupo == LangExtensionsCs.u4eFv3Fm2Y(B.ITrG8s4l2go2gjxZfc4w()) ? Ancestros.FirstOrDefault() :
				nombreDeGrupo != "$$" ? this :
				ObtenerElementoGenerador(out ConcurrentHashSet<ElementoBim> elementoGenerador)
					&& elementoGenerador.Count > 0 ? elementoGenerador.Count == 1 ? elementoGenerador.First() : elementoGenerador?.FirstOrDefault(e => e.ElementosAnidados.Contains(this)) : null;
			// The group name is kept only when searching this element. For an ancestor or
			// generator source it is cleared, so the search there goes by name, id or Guid alone.
			nombreDeGrupo = (elementoAUtilizar == this ? nombreDeGrupo : null);
			parámetro = null;
			if (elementoAUtilizar != null)
			{
				// With a group, the composed key is tried first. Without one, or when that key
				// misses, the dictionary values are searched, excluding the ancestor and generator
				// groups, and then the source element's own parameters. Generated entries
				// therefore win over source parameters here, the reverse of ParámetrosBim order.
				if (string.IsNullOrEmpty(nombreDeGrupo) || !elementoAUtilizar.parámetrosBim.TryGetValue(nombreDeGrupo + LangExtensionsCs.u4eFv3Fm2Y(B.yETD37oS2rxJMXHKH8v3()) + nombreIdOGuid, out parámetro))
					parámetro = elementoAUtilizar.parámetrosBim.Values.Where(c => (c.Definición.Nombre == nombreIdOGuid || c.Definición.Id.ToString() == nombreIdOGuid ||
						c.Definición.Guid == nombreIdOGuid) && c.GrupoDeParámetrosBim != elementoAUtilizar.GrupoDeParámetrosDeAncestro && c.GrupoDeParámetrosBim != elementoAUtilizar.GrupoDeParámetrosDeElementoGenerador)
						.FirstOrDefault() ?? elementoAUtilizar.elementoBimOriginal.Parámetros.FirstOrDefault(p => p != null && (p.Definición.Guid == nombreIdOGuid || p.Definición.Nombre == nombreIdOGuid || p.Definición.Id.ToString() == nombreIdOGuid));
			}

			return parámetro != null;
		}

        /// <summary>
        /// The key is the group name, a separator, and the Guid or, when there is none, the name.
        /// Returns false and leaves the stored parameter unchanged when the key already exists.
        /// </summary>
        public bool AñadirParámetro(IParámetroBim parámetroAAñadir)
        {
            return parámetrosBim.TryAdd(parámetroAAñadir.GrupoDeParámetrosBim.Nombre + LangExtensionsCs.u4eFv3Fm2Y(B.LX26LmZ5cDoS1Eu8giV2()) + (parámetroAAñadir.Definición.Guid ?? parámetroAAñadir.Definición.Nombre), parámetroAAñadir);
        }

        /// <summary>
        /// Devuelve si un elemento ifcelement cumple las condiciones indicadas
        /// </summary>
        /// <param name="condiciones">Condiciones referidas a parámetros que priven sobre el IfcElement</param>
        public bool CumpleCondiciones(IEnumerable<CondiciónDeFiltroBim> condiciones, bool comprobarTambiénParámetrosDeElementoGenerador = false)
		{
			// Checks only conditions with a parameter identifier and at least one value that has
			// text or uses an existence comparator; the rest are ignored. All checked conditions
			// must pass, so an empty set returns true.
			foreach (var condición in condiciones.Where(cualquierCondición => !string.IsNullOrEmpty(cualquierCondición.IdentificadorDeParámetro) && cualquierCondición.ValoresPosibles.Any(cualquierValor => !string.IsNullOrEmpty(cualquierValor.Valor) || cualquierValor.Comparador == Comparador.TieneValor || cualquierValor.Comparador == Comparador.NoTieneValor || cualquierValor.Comparador == Comparador.ParámetroNoExiste)))
			{
				if (!ObtenerParámetro(condición.IdentificadorDeParámetro, out var parámetroAProcesar, condición.NombreDeGrupoDeParámetro))
				{


					// A missing parameter counts as satisfying a "parameter does not exist"
					// condition, and the condition is skipped.
					if (condición.ValoresPosibles.Any(cualquierValor =>
						cualquierValor.Comparador == Comparador.ParámetroNoExiste))
						continue;

					// When the parameter is missing, an opening can still satisfy the condition
					// from its generating element if the caller asks for that. The host is picked
					// by the single-candidate or containing-candidate rule, and its lookup fills
					// parámetroAProcesar.
					bool encontradoEnElementoGenerador = false;
					if (comprobarTambiénParámetrosDeElementoGenerador && Jerarquía == TipoDeJerarquíaBim.Hueco && ObtenerElementoGenerador(out var elementosGeneradores))
					{
						var elementoAnfitrión = elementosGeneradores.Count == 1 ? elementosGeneradores.First() : elementosGeneradores?.FirstOrDefault(e => e.ElementosAnidados.Contains(this));
						encontradoEnElementoGenerador = elementoAnfitrión != null
							&& elementoAnfitrión.ObtenerParámetro(condición.IdentificadorDeParámetro, out parámetroAProcesar,
								condición.NombreDeGrupoDeParámetro);
					}

					if (!encontradoEnElementoGenerador)
						return false;
				}
				// Every value of the condition must pass, including values without text that the
				// filter above did not look at.
				foreach (var valor in condición.ValoresPosibles)
				{
					// A "does not exist" value fails once the parameter has been found, either
					// here or in the generating element.
					if (valor.Comparador == Comparador.ParámetroNoExiste) return false;

					if (!valor.CumpleCondición(parámetroAProcesar, this)) return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Builds a manual measurement line only when an active category configuration exists and
		/// has an entry for this element's category; otherwise it returns null. The line receives
		/// the configured expression, a sign, three scaled dimensions, this element and the model,
		/// and the legend properties are copied into it.
		/// </summary>
		public Medición GenerarLíneaDeMediciónManual(Descomposición descomposiciónAsociada)
		{
			Medición líneaGenerada = null;
			if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva != null)
			{
				var configuraciónCategoríaActiva = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.ObtenerCategoría(Categoría.Nombre);
				if (configuraciónCategoríaActiva != null)
				{
					// Scale factor chosen by the child concept's unit text; any unit not listed,
					// null included, gives 1. Example: unit "cm" gives 0.01, so a configured
					// length of 250 becomes 2.50.
					decimal opciónDeMezcla =
						descomposiciónAsociada.ConceptoHijo.Unidad == "cd" ? 0.0001M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "m" ? 0.001M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "cm" ? 0.01M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "dm" ? 0.1M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "c" ? 10M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "d" ? 100M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "h" ? 1000M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "dam" ? 1000M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "da" ? 10000M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "hm" ? 10000M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "km" ? 1000000M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "k" ? 1000M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "kl" ? 1000M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "l" ? 1M
						: descomposiciónAsociada.ConceptoHijo.Unidad == "a" ? 0.01M
						: 1;

					// Each dimension comes from the parameter or expression named in the category
					// configuration. A null dimension stays null after scaling instead of becoming
					// zero.
					decimal? longitudSegúnConfiguración = ObtenerLongitudSegúnConfiguraciónIfcActiva();
					decimal? latitudSegúnConfiguración = ObtenerLatitudSegúnConfiguraciónIfcActiva();
					decimal? alturaSegúnConfiguración = ObtenerAlturaSegúnConfiguraciónIfcActiva();

					// The sign is -1 when the lower-cased category name contains one fixed text,
					// and 1 otherwise.
					líneaGenerada = new Medición(descomposiciónAsociada, TipoDeMedición.ManualMetadatos,
						configuraciónCategoríaActiva.Expresión,
						new decimal(
							Categoría.Nombre.ToLower().Contains(LangExtensionsCs.u4eFv3Fm2Y(B.Cm0F8btFTAVpzfzj4cKD())) ?
								-1 : 1),
						new ColecciónObservableConcurrente<decimal?>(new List<decimal?> { longitudSegúnConfiguración.HasValue ? longitudSegúnConfiguración * opciónDeMezcla : null,
							latitudSegúnConfiguración.HasValue ? latitudSegúnConfiguración * opciónDeMezcla : null,
							alturaSegúnConfiguración.HasValue ? alturaSegúnConfiguración * opciónDeMezcla : null }),
						new ColecciónObservableConcurrente<ElementoBim> { this }, Modelo, true)
					{
						// The notes get a resource text only for categories whose lower-cased name
						// contains another fixed text. Reading the legend properties here computes
						// and caches any that were not built yet.
						Notas =
							Categoría.Nombre.ToLower()
								.Contains(LangExtensionsCs.u4eFv3Fm2Y(B.L1aGjGxaMLVOwActTH5v()))
								? Resources.MAMBAlibrary_General_CualquierClase_DeducciónDeHuecos
								: string.Empty,
						ComentarioDeEjemplar = ComentarioDeEjemplar,
						ComentarioDeTipo = ComentarioDeTipo,
						CódigoDeHabitación = NombreDeEspacio,
						Fase = Fase,
						Nivel = Nivel?.Nombre,
						OpciónDeDiseño = OpciónDeDiseño,
						TipoDelElementoBim = Tipo,
						UnidadRegistral = UnidadRegistral
					};
				}

			}

			return líneaGenerada;
		}
		/// <summary>
		/// Compares an opening's size against a minimum scaled by unit. Linear units test the
		/// width, area units test Superficie and volume units test Volumen. Any other unit, or a
		/// null one, tests Superficie against the threshold as given. A null size or a null
		/// threshold gives false, because lifted comparisons involving null are false.
		/// </summary>
		public bool CumpleUmbralMínimoParaDeducciónDeHuecos(string unidadDeMedida, decimal? umbralMínimo)
		{
			const int UnoPorCiento = 100;
			const int DiezPorCiento = 10;
			const int Milímetros = 1000;
			const int Centímetros = 10000;
			const int Decímetros = 1000000;

			// This reads Altura when the flag is set, except for a single opening, whose Anchura
			// is already swapped.
			decimal? anchoHueco = (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.InvertirAnchuraYAlturaEnHuecos || Modelo.InvertirAnchuraYAlturaEnHuecos) && Jerarquía != TipoDeJerarquíaBim.Hueco ? Altura : Anchura;

			if (unidadDeMedida != null)
			{
				switch (unidadDeMedida)
				{
					case "cd":
						// Example: unit "cd" with threshold 50 compares the width against 0.5, so
						// a width of 0.8 passes and a width of 0.4 does not.
						return anchoHueco != null && anchoHueco >= (umbralMínimo / UnoPorCiento);
					case "d":
						return anchoHueco != null && anchoHueco >= (umbralMínimo / DiezPorCiento);
					case "m":
						return anchoHueco != null && anchoHueco >= umbralMínimo;
					case "mm":
						return anchoHueco != null && anchoHueco >= (umbralMínimo / Milímetros);
					case "cm":
						return anchoHueco != null && anchoHueco >= (umbralMínimo / Milímetros);
					case "dm":
						return anchoHueco != null && anchoHueco >= (umbralMínimo / Centímetros);
					// Area cases follow the same pattern on Superficie; "mm²" multiplies the
					// threshold instead of dividing it.
					case "m²":
						return Superficie != null && Superficie >= (umbralMínimo / UnoPorCiento);
					case "d²":
						return Superficie != null && Superficie >= (umbralMínimo / DiezPorCiento);
					case "mm²":
						return Superficie != null && Superficie >= (umbralMínimo * Milímetros);
					case "cm²":
						return Superficie != null && Superficie >= ((umbralMínimo / Milímetros));
					case "dm²":
						return Superficie != null && Superficie >= (umbralMínimo / Centímetros);
					case "m³":
						return Volumen != null && Volumen >= (umbralMínimo / Decímetros);
					case "dm³":
						return Volumen != null && Volumen >= (umbralMínimo / Milímetros);
					case "l":
						return Volumen != null && Volumen >= (umbralMínimo);
					case "lm":
						return Superficie != null && Superficie >= umbralMínimo;
				}
			}

			return Superficie != null && Superficie >= umbralMínimo;
		}
		
		/// <summary>
		/// Returns three rounded magnitudes for a deduction. Linear units fill only the first slot,
		/// with the scaled width. For other units, when Anchura exists the three slots hold scaled
		/// width, width or depth, and height. Without Anchura, the first slot holds the scaled
		/// Superficie or Volumen and the other two are null. Every value is rounded to
		/// númeroDecimales with the given midpoint rule.
		/// </summary>
		public IEnumerable<decimal?> ObtenerMagnitudesParaDeducción(string unidadDeMedida, int númeroDecimales, MidpointRounding redondeoPuntoMedio)
		{
			IEnumerable<decimal?> enumeradorDeMagnitudesParaDeducción;
			switch (unidadDeMedida)
			{
				case "cd":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura * 100), númeroDecimales, redondeoPuntoMedio), null, null };
					break;
				case "d":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura * 10), númeroDecimales, redondeoPuntoMedio), null, null };
					break;
				case "m":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? (decimal?)null : Math.Round((decimal)Anchura, númeroDecimales, redondeoPuntoMedio), null, null };
					break;
				case "mm":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura * 1000), númeroDecimales, redondeoPuntoMedio), null, null };
					break;
				case "cm":
					// Example for "cm": Anchura 0.9 and Altura 2.1 with two decimals give 90.00,
					// 90.00 and 210.00. With no Anchura and Superficie 1.5, the result is
					// 15000.00, null, null.
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Superficie == null ? (decimal?)null : Math.Round((decimal)(Superficie * 10000), númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura * 100), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura * 100), númeroDecimales, redondeoPuntoMedio), Anchura == null || Altura == null ? (decimal?)null : Math.Round((decimal)(Altura * 100), númeroDecimales, redondeoPuntoMedio) };
					break;
				case "dm":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Superficie == null ? (decimal?)null : Math.Round((decimal)(Superficie * 100), númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura * 10), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura * 10), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Altura * 10), númeroDecimales, redondeoPuntoMedio) }; ;
					break;
				case "m²":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Superficie == null ? (decimal?)null : Math.Round((decimal)Superficie, númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura / 100), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura / 10), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Altura / 10), númeroDecimales, redondeoPuntoMedio) };
					break;
				case "mm²":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Superficie == null ? (decimal?)null : Math.Round((decimal)(Superficie / 10000), númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura / 100), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)Anchura, númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)Altura, númeroDecimales, redondeoPuntoMedio) };
					break;
				case "cm²":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Superficie == null ? (decimal?)null : Math.Round((decimal)(Superficie / 10000), númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura / 100), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura / 100), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Altura / 100), númeroDecimales, redondeoPuntoMedio) };
					break;
				case "dm²":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Superficie == null ? (decimal?)null : Math.Round((decimal)Superficie, númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura / 10), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Anchura / 10), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Altura / 10), númeroDecimales, redondeoPuntoMedio) };
					break;
				case "m³":
					// Volume units put the scaled Profundidad in the second slot instead of
					// repeating the width.
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Volumen == null ? (decimal?)null : Math.Round((decimal)(Volumen * 1000000), númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura * 100), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Profundidad * 100), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Altura * 100), númeroDecimales, redondeoPuntoMedio) };
					break;
				case "dm³":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Volumen == null ? (decimal?)null : Math.Round((decimal)(Volumen * 1000), númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)(Anchura * 10), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Profundidad * 10), númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)(Altura * 10), númeroDecimales, redondeoPuntoMedio) };
					break;
				case "l":
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Volumen == null ? (decimal?)null : Math.Round((decimal)Volumen, númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)Anchura, númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)Profundidad, númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)Altura, númeroDecimales, redondeoPuntoMedio) };
					break;
				default:
					// Also taken for a null unit, since a switch on a null string matches no case
					// label.
					enumeradorDeMagnitudesParaDeducción = new decimal?[] { Anchura == null ? Superficie == null ? (decimal?)null : Math.Round((decimal)Superficie, númeroDecimales, redondeoPuntoMedio) : Math.Round((decimal)Anchura, númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)Anchura, númeroDecimales, redondeoPuntoMedio), Anchura == null ? (decimal?)null : Math.Round((decimal)Altura, númeroDecimales, redondeoPuntoMedio) };
					break;
			}

			return enumeradorDeMagnitudesParaDeducción;
		}
		/// <summary>
		/// Builds the deduction expression from four template texts. The first text is always kept,
		/// and text i+1 is dropped when magnitude i is missing or null. Example: magnitudes 90, 90
		/// and null keep the first three texts. An empty list gives a fixed expression, and some
		/// linear units replace the result with one of two fixed expressions whatever the
		/// magnitudes are.
		/// </summary>
		public string ObtenerExpresiónParaDeducción(List<decimal?> magnitudes, string unidadDeMedida)
		{
			string expresiónDeDeducción = string.Empty;

			if (magnitudes.Count == 0) { expresiónDeDeducción = LangExtensionsCs.u4eFv3Fm2Y(B.aNdfDuOjmks2NLq4Mw0R()); }
			else
			{
				var expresionesSimplificadas = new List<string> { LangExtensionsCs.u4eFv3Fm2Y(B.KzWQYwrRPesN3hQ9TDL9()), LangExtensionsCs.u4eFv3Fm2Y(B.clXoRUYgssCnldnseYCU()), LangExtensionsCs.u4eFv3Fm2Y(B.viq1oAWsf7brGMeqEbyo()), LangExtensionsCs.u4eFv3Fm2Y(B.iP9pvC45wUam0yShjPmu()) };
				for (var mIterator = 0; mIterator < 3; mIterator++)
				{
					if (mIterator + 1 > magnitudes.Count || magnitudes[mIterator] == null) expresionesSimplificadas[mIterator + 1] = null;
				}

				expresiónDeDeducción = string.Join(LangExtensionsCs.u4eFv3Fm2Y(B.oGLOmkE6wSiYDuAHJrsi()), expresionesSimplificadas.Where(m => m != null));
			}

			// These unit groups override whatever expression was built above.
			switch (unidadDeMedida)
			{
				case "cd":
				case "d":
				case "km":
				case "m":
					expresiónDeDeducción = LangExtensionsCs.u4eFv3Fm2Y(B.qBHmY0tnBIIIMhMGMchM());
					break;
				case "mm":
				case "cm":
				case "dm":
				case "l":
					expresiónDeDeducción = LangExtensionsCs.u4eFv3Fm2Y(B.WySaez3Kxo1Y2xbyCAev());
					break;
			}

			return expresiónDeDeducción;
		}
		
		/// <summary>
		/// Reads the length parameter name or expression from the active category configuration and
		/// turns it into a number. The result is null when there is no category, configuration,
		/// entry or text.
		/// </summary>
		public decimal? ObtenerLongitudSegúnConfiguraciónIfcActiva()
		{
			if (Categoría != null) return !string.IsNullOrEmpty(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva?[Categoría.Nombre]?.ParámetroLongitud) ? ObtenerParámetroEvaluadoONumérico(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva?[Categoría.Nombre]?.ParámetroLongitud) : null;
			return null;
		}
		
		/// <summary>
		/// Same lookup as the length, using the latitude entry of the category configuration.
		/// </summary>
		public decimal? ObtenerLatitudSegúnConfiguraciónIfcActiva()
		{
			if (Categoría != null) return !string.IsNullOrEmpty(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva?[Categoría.Nombre]?.ParámetroLatitud) ? ObtenerParámetroEvaluadoONumérico(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva?[Categoría.Nombre]?.ParámetroLatitud) : null;
			return null;
		}
		
		/// <summary>
		/// Same lookup as the length, using the height entry of the category configuration.
		/// </summary>
		public decimal? ObtenerAlturaSegúnConfiguraciónIfcActiva()
		{
			if (Categoría != null) return !string.IsNullOrEmpty(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva?[Categoría.Nombre]?.ParámetroAltura) ? ObtenerParámetroEvaluadoONumérico(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónParaMediciónDeCategoríasIfcActiva?[Categoría.Nombre]?.ParámetroAltura) : null;
			return null;
		}

		#endregion

		/// <summary>
		/// Wraps the source element and subscribes to selection and model events; the parameter
		/// dictionary stays empty until LlamarMétodosPrivados runs. The order of assignments
		/// matters: the source element and the model are set before IdentificadorUniversal reads
		/// Identificador and the model's file path.
		/// </summary>
		public ElementoBim(IElementoBim elementoOriginal, MetadatosDeModeloBim modeloBim)
		{
			this.elementosYaRecorridos = new HashSet<string>();
			this.elementoBimOriginal = elementoOriginal;
			this.Modelo = modeloBim;
			this.IdentificadorUniversal = new IdentificadorDeElementoBim(Identificador, Modelo.RutaDeArchivo);
			this.parámetrosBim = new ConcurrentDictionary<string, IParámetroBim>(); 
			this.IdentificadoresDeTodosLosElementosAnidados = new ConcurrentBag<string>();
			// Each group gets two fixed texts plus a localised category and description. The group
			// name then prefixes the dictionary keys of the parameters placed in it.
			this.grupoDeParámetrosEspecialesMAMBA = new GrupoDeParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.JyGkrHopi1Wf2sDaD7Fo()), LangExtensionsCs.u4eFv3Fm2Y(B.bsCin7Vx4plAk0StiESL()), Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaCategoría,
				Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosGeneralesMambaDescripción);
			this.grupoDeParámetrosDeMateriales = new GrupoDeParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.MI9TjN57GOmdzw0Rb0IG()), LangExtensionsCs.u4eFv3Fm2Y(B.z0kJETrsOPOQ9NokE46X()), Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesCategoría,
				Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeMaterialesDescripción);
			this.grupoDeParámetrosDeClasificación = new GrupoDeParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.zZAa7fcnGV1BcvTpCiD()), LangExtensionsCs.u4eFv3Fm2Y(B.baRbXq1RpXIoAHIz5WJZ()), Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónCategoría,
				Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeClasificaciónDescripción);
			this.GrupoDeParámetrosDeAncestro = new GrupoDeParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.xRbK4XmxSzVzOrz0foB9()), LangExtensionsCs.u4eFv3Fm2Y(B.VyCaj1HXXXWfZfQJNF7c()), Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosCategoría,
				Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeAncestrosDescripción);
			this.GrupoDeParámetrosDeElementoGenerador = new GrupoDeParámetroBim(LangExtensionsCs.u4eFv3Fm2Y(B.yz8XYMLJ3mANyz3tEqtY()), LangExtensionsCs.u4eFv3Fm2Y(B.iOTV8MdfnwRPFxoilYzQ()), Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorCategoría,
				Resources.MAMBAlibrary_General_ParámetroBim_GrupoDeParámetrosDeGeneradorDescripción);
			
			// Both subscriptions keep this instance referenced from the store's selection and from
			// the model. Only the model subscription is ever removed, by the modification handler.
			this.Modelo.Documento.AlmacénDeElementosBim.Selección.EventoDeEstadoDeElementosBimCambiado += Modelo_EstadoDeFormaciónComprobado;
			this.Modelo.EventoDeModeloBimModificado += Modelo_EventoDeModificacionDelElementoBim;
		}
    }
}
