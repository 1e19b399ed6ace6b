/*
 * Tracks which BIM elements of one document are selected and keeps integer bit-flag states for
 * elements and for models, so views can read, for any identifier, whether it is selected, hidden,
 * isolated, frozen or preselected, and whether a model is loaded as reference. Directly selected
 * elements are held per model metadata. Element flags are held per native model and keyed by
 * identifier, and model flags per metadata. Each ModificarSelección overload resolves its input
 * through the document's element store, updates these maps, and then notifies views, fixes the
 * first selected element, can fill the property grid, and raises events. The hide, isolate, freeze
 * and preselect operations all go through ModificarEstadoDeElementoBim and AplicarEstado, and
 * their batch forms run in parallel once the processor count reaches a configured minimum.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using ConcurrentCollections;
using JetBrains.Annotations;
using ICategoríaBim = BrivaTo.MAMBA.Interfaces.ICategoríaBim;
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Derives from NotificaciónAVistas so that property changes made here reach bound views
	/// through NotificarAVistaCambioEnLaPropiedad. One instance serves one Documento, which is
	/// fixed at construction.
	/// </summary>
	public class SelecciónDeElementosBim : NotificaciónAVistas
	{
		/// <summary>
		/// Document whose model collection and element store every lookup in this class goes
		/// through.
		/// </summary>
		private Documento _documento;

		/// <summary>
		/// Directly selected elements, with one inner dictionary per model metadata, keyed by
		/// element identifier. Nested elements are not stored here; they are only flagged in
		/// _estadoPorElementosBim. Membership in this map is what SeEncuentraEnLaSelección and all
		/// the selection getters read.
		/// </summary>
		private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ElementoBim>> _selecciónDeModelos;

		/// <summary>
		/// Bit-flag state per model metadata. An entry starts at 0 when registered through
		/// AgregarMetadatosModelo, or from 1 when first written by the state methods, and
		/// ObtenerEstado reports 1 for a model with no entry.
		/// </summary>
		private readonly ConcurrentDictionary<MetadatosDeModeloBim, int> _estadoPorModelosBim;

		/// <summary>
		/// Bit-flag state per element identifier, grouped by native model rather than by metadata.
		/// An identifier that has any entry counts as altered for EstáAlterado and
		/// ObtenerElementosConEstadoAlterado, whatever its bits are.
		/// </summary>
		private readonly ConcurrentDictionary<IModeloBim, ConcurrentDictionary<string, int>> _estadoPorElementosBim;

		/// <summary>
		/// Set explicitly or chosen after each selection change, and replaced only once it stops
		/// being directly selected.
		/// </summary>
		private ElementoBim _primerElementoBimSeleccionado;

		/// <summary>
		/// Fallback returned by PrimerElementoBimSeleccionado while no first element is set.
		/// </summary>
		private ElementoBim _elementoSeleccionadoPorElUsuario;

		/// <summary>
		/// Raised by the ModificarSelección overloads when invocarEvento is true: after the state
		/// event in most overloads, and before it in the filter-container overload.
		/// </summary>
		public event EventHandler EventoDeSelecciónBimModificada;

		/// <summary>
		/// Raised when flag state changes: by selection changes with invocarEvento, and by the
		/// hide, isolate, freeze, reference and preselect methods and their reversals.
		/// </summary>
		public event EventHandler EventoDeEstadoDeElementosBimCambiado;

		/// <summary>
		/// Raised only through ForzarRegeneraciónDeEstados, which the list overloads and
		/// RestablecerVisibilidad call after the state event, so listeners can rebuild from the
		/// whole state.
		/// </summary>
		public event EventHandler EventoDeRegeneraciónDeEstados;

		public Documento Documento
		{
			get
			{
				return _documento;
			}
			private set
			{
				_documento = value;
			}
		}

		/// <summary>
		/// Each read builds a new immutable set from the current selection, so callers hold a
		/// snapshot that later selection changes do not alter.
		/// </summary>
		public IEnumerable<ElementoBim> ElementosBimSeleccionados
		{
			get
			{
				return ObtenerElementosSeleccionados();
			}
		}

		public ElementoBim PrimerElementoBimSeleccionado
		{
			get
			{
				// Reads fall back to the user-chosen element, but the setter and every
				// ModificarSelección check use the backing field only, so the fallback never
				// counts as the current first element.
				return _primerElementoBimSeleccionado ?? _elementoSeleccionadoPorElUsuario;
			}
			set
			{
				// Compares with the backing field, not with the getter result, so assigning the
				// user element while the field is null still stores it and notifies views.
				if (value != _primerElementoBimSeleccionado)
				{
					_primerElementoBimSeleccionado = value;
					NotificarAVistaCambioEnLaPropiedad("PrimerElementoBimSeleccionado");
				}
			}
		}

		public ElementoBim ElementoSeleccionadoPorElUsuario
		{
			get
			{
				return _elementoSeleccionadoPorElUsuario;
			}
			set
			{
				if (value != _elementoSeleccionadoPorElUsuario)
				{
					_elementoSeleccionadoPorElUsuario = value;
					NotificarAVistaCambioEnLaPropiedad("ElementoSeleccionadoPorElUsuario");
				}
			}
		}

		public bool SelecciónDeLaMismaCategoría
		{
			get
			{
				// True only for exactly one distinct category. An empty selection gives 0 and so
				// false, and three elements of the same category give 1 and so true.
				return ObtenerCategoríasSeleccionadas().Count<BrivaTo.MAMBA.Interfaces.ICategoríaBim>() == 1;
			}
		}

		/// <summary>
		/// The document must not be null, because its ModelosBim collection is subscribed to right
		/// away. All three maps start empty.
		/// </summary>
		public SelecciónDeElementosBim([NotNull] Documento documento)
		{
			_documento = documento;
			_selecciónDeModelos = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<string, ElementoBim>>();
			_estadoPorModelosBim = new ConcurrentDictionary<MetadatosDeModeloBim, int>();
			_estadoPorElementosBim = new ConcurrentDictionary<IModeloBim, ConcurrentDictionary<string, int>>();
			// Keeps the maps in step with the removal and reset of models in the document.
			// Additions are not handled by this handler.
			Documento.ModelosBim.CollectionChanged += AntenModificacionDeModelosBim;
		}

		/// <summary>
		/// Sets, clears or toggles one flag: true ORs it in, false masks it out, and null XORs it.
		/// For a flag of value 4 and a current state of 1, true gives 5, false gives 1, and null
		/// gives 5, then 1 again on a second call. Clearing a flag that is not set leaves the value
		/// unchanged.
		/// </summary>
		private static int AplicarEstado(int estadoActual, TipoDeEstado tipoDeEstado, bool? activar)
		{
			if (activar.HasValue && activar.Value)
			{
				return estadoActual | (int)tipoDeEstado;
			}
			if (activar.HasValue)
			{
				return estadoActual & ~(int)tipoDeEstado;
			}
			return estadoActual ^ (int)tipoDeEstado;
		}

		/// <summary>
		/// Creates the per-model dictionary on first use, then updates the identifier's flags. A
		/// new identifier starts from the base value 1 with the flag applied. An existing one has
		/// the flag applied to its current value inside AddOrUpdate, which retries when another
		/// thread wrote in between, so concurrent flag changes on one identifier are not lost.
		/// </summary>
		private void ModificarEstadoDeElementoBim(IModeloBim modeloBim, string identificador, TipoDeEstado tipoDeEstado, bool? activar)
		{
			// When two threads race here, TryAdd simply fails for the second one, and the
			// TryGetValue below then picks up whichever dictionary was stored.
			if (!_estadoPorElementosBim.ContainsKey(modeloBim))
			{
				_estadoPorElementosBim.TryAdd(modeloBim, new ConcurrentDictionary<string, int>());
			}
			ConcurrentDictionary<string, int> estadosDelModelo;
			if (_estadoPorElementosBim.TryGetValue(modeloBim, out estadosDelModelo))
			{
				estadosDelModelo.AddOrUpdate(identificador, AplicarEstado(1, tipoDeEstado, activar), (string cualquierIdentificador, int cualquierValor) => AplicarEstado(cualquierValor, tipoDeEstado, activar));
			}
		}

		private void ModificarEstadoDeModeloBim(MetadatosDeModeloBim modeloBim, TipoDeEstado tipoDeEstado, bool? activar)
		{
			// A model without an entry starts from 1 with the flag applied. A model registered by
			// AgregarMetadatosModelo holds 0, so setting a flag there yields just the flag's
			// value.
			_estadoPorModelosBim.AddOrUpdate(modeloBim, AplicarEstado(1, tipoDeEstado, activar), (MetadatosDeModeloBim cualquierModelo, int cualquierValor) => AplicarEstado(cualquierValor, tipoDeEstado, activar));
		}

		/// <summary>
		/// Adds the element under its model metadata. Only when it was not already present does it
		/// set the selected flag on its own identifier and on every nested identifier, under its
		/// native model. The TryAdd result is the guard, so adding a duplicate changes no flags.
		/// </summary>
		private void AñadirElementoASelección([NotNull] ElementoBim elementoBim)
		{
			if (!_selecciónDeModelos.ContainsKey(elementoBim.Modelo))
			{
				_selecciónDeModelos.TryAdd(elementoBim.Modelo, new ConcurrentDictionary<string, ElementoBim>());
			}
			ConcurrentDictionary<string, ElementoBim> concurrentDictionary;
			if (_selecciónDeModelos.TryGetValue(elementoBim.Modelo, out concurrentDictionary) && concurrentDictionary.TryAdd(elementoBim.Identificador, elementoBim))
			{
				IModeloBim modeloNativo = elementoBim.Modelo.ObtenerModeloNativo();
				ModificarEstadoDeElementoBim(modeloNativo, elementoBim.Identificador, TipoDeEstado.Seleccionado, new bool?(true));
				// Both branches do the same work. The parallel branch is used only when the
				// machine has at least the configured minimum number of cores, and the return
				// skips the sequential loop.
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(elementoBim.IdentificadoresDeTodosLosElementosAnidados, delegate(string cualquierIdentificador)
					{
						ModificarEstadoDeElementoBim(modeloNativo, cualquierIdentificador, TipoDeEstado.Seleccionado, new bool?(true));
					});
					return;
				}
				foreach (string current in elementoBim.IdentificadoresDeTodosLosElementosAnidados)
				{
					ModificarEstadoDeElementoBim(modeloNativo, current, TipoDeEstado.Seleccionado, new bool?(true));
				}
			}
		}

		/// <summary>
		/// Each element goes through AñadirElementoASelección on its own. The parallel branch keeps
		/// no order between elements, so nothing downstream may rely on insertion order.
		/// </summary>
		private void AñadirElementosASelección([NotNull] IEnumerable<ElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(ElementoBim cualquierElemento)
				{
					AñadirElementoASelección(cualquierElemento);
				});
				return;
			}
			foreach (ElementoBim current in elementosBim)
			{
				AñadirElementoASelección(current);
			}
		}

		/// <summary>
		/// Registra un modelo añadido al documento con su selección vacía y su estado inicial.
		/// </summary>
		internal void AgregarMetadatosModelo([NotNull] MetadatosDeModeloBim modeloBim)
		{
			// TryAdd leaves an existing selection and state untouched if the model was already
			// registered.
			_selecciónDeModelos.TryAdd(modeloBim, new ConcurrentDictionary<string, ElementoBim>());
			// Starts at 0, unlike entries created by the state methods, which start from 1.
			_estadoPorModelosBim.TryAdd(modeloBim, 0);
		}

		/// <summary>
		/// Vuelve a aplicar el estado de seleccionado a un elemento recién procesado cuando la selección de su modelo lo contiene.
		/// </summary>
		internal void ActualizarNivelesSeleccionados(IModeloBim modeloNativo, string identificador)
		{
			// Only top-level selected elements count: the identifier must be a key of a selection
			// dictionary whose metadata resolves to this native model. A nested identifier that is
			// selected only through its parent is not flagged again here.
			if (_selecciónDeModelos.Any(modelo => modelo.Key.ObtenerModeloNativo() == modeloNativo && modelo.Value.ContainsKey(identificador)))
			{
				ModificarEstadoDeElementoBim(modeloNativo, identificador, TipoDeEstado.Seleccionado, true);
			}
		}

		/// <summary>
		/// Removes the element from its model's selection and clears the selected flag on it and on
		/// each nested identifier. Nested identifiers that are themselves directly selected in the
		/// same model are skipped, so an independently selected child keeps its flag. Nothing
		/// happens if the element was not in the selection.
		/// </summary>
		internal void QuitarElementoDeSelección([NotNull] ElementoBim elementoBim)
		{
			ElementoBim elementoQuitado;
			// TryRemove is the guard, so a second removal of the same element changes no flags.
			if (_selecciónDeModelos.ContainsKey(elementoBim.Modelo) && _selecciónDeModelos[elementoBim.Modelo].TryRemove(elementoBim.Identificador, out elementoQuitado))
			{
				IModeloBim modeloNativo = elementoBim.Modelo.ObtenerModeloNativo();
				ModificarEstadoDeElementoBim(modeloNativo, elementoBim.Identificador, TipoDeEstado.Seleccionado, new bool?(false));
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(elementoBim.IdentificadoresDeTodosLosElementosAnidados, delegate(string cualquierIdentificador)
					{
						// Only the same model's selection is checked when deciding whether a
						// nested identifier stays flagged.
						if (!_selecciónDeModelos[elementoBim.Modelo].ContainsKey(cualquierIdentificador))
						{
							ModificarEstadoDeElementoBim(modeloNativo, cualquierIdentificador, TipoDeEstado.Seleccionado, new bool?(false));
						}
					});
					return;
				}
				// Sequential path that follows the same keep-if-directly-selected rule as the
				// parallel branch.
				using (IEnumerator<string> enumerator = elementoBim.IdentificadoresDeTodosLosElementosAnidados.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						string current = enumerator.Current;
						if (!_selecciónDeModelos[elementoBim.Modelo].ContainsKey(current))
						{
							ModificarEstadoDeElementoBim(modeloNativo, current, TipoDeEstado.Seleccionado, new bool?(false));
						}
					}
					return;
				}
			}
		}

		/// <summary>
		/// Removes every element of one model through QuitarElementoDeSelección, which clears flags
		/// as it goes. The model's inner dictionary stays registered and is only emptied.
		/// Enumerating a ConcurrentDictionary while it is being modified does not throw, so
		/// removing during the loop is allowed.
		/// </summary>
		internal void QuitarModeloCompletoDeLaSelección([NotNull] MetadatosDeModeloBim modeloBim)
		{
			if (_selecciónDeModelos.ContainsKey(modeloBim))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(_selecciónDeModelos[modeloBim], delegate(KeyValuePair<string, ElementoBim> cualquierPar)
					{
						QuitarElementoDeSelección(cualquierPar.Value);
					});
					return;
				}
				foreach (KeyValuePair<string, ElementoBim> current in _selecciónDeModelos[modeloBim])
				{
					QuitarElementoDeSelección(current.Value);
				}
			}
		}

		/// <summary>
		/// Clears every model's selection but keeps the model keys, so later additions reuse the
		/// existing inner dictionaries.
		/// </summary>
		private void QuitarTodaLaSelección()
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(_selecciónDeModelos.Keys, delegate(MetadatosDeModeloBim cualquierModelo)
				{
					QuitarModeloCompletoDeLaSelección(cualquierModelo);
				});
				return;
			}
			foreach (MetadatosDeModeloBim current in _selecciónDeModelos.Keys)
			{
				QuitarModeloCompletoDeLaSelección(current);
			}
		}

		/// <summary>
		/// Checks direct membership only. An element that is merely nested inside a selected one
		/// returns false.
		/// </summary>
		private bool SeEncuentraEnLaSelección([NotNull] ElementoBim elementoBim)
		{
			ConcurrentDictionary<string, ElementoBim> concurrentDictionary;
			return _selecciónDeModelos.TryGetValue(elementoBim.Modelo, out concurrentDictionary) && concurrentDictionary.ContainsKey(elementoBim.Identificador);
		}

		/// <summary>
		/// On Remove, drops each removed model's selection and model state, and also that model's
		/// element states when the metadata still resolves to a native model. On Reset, clears all
		/// three maps. Other actions, such as Add, leave the maps as they are.
		/// </summary>
		private void AntenModificacionDeModelosBim([NotNull] object sender, [NotNull] NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach (MetadatosDeModeloBim cualquierModeloBim in e.OldItems)
				{
					ConcurrentDictionary<string, ElementoBim> concurrentDictionary;
					sender = _selecciónDeModelos.TryRemove(cualquierModeloBim, out concurrentDictionary);
					int num;
					sender = _estadoPorModelosBim.TryRemove(cualquierModeloBim, out num);
					// Element states are keyed by native model, so they can only be dropped when
					// the metadata still resolves to one.
					if (cualquierModeloBim.ObtenerModeloNativo() != null)
					{
						ConcurrentDictionary<string, int> concurrentDictionary2;
						sender = _estadoPorElementosBim.TryRemove(cualquierModeloBim.ObtenerModeloNativo(), out concurrentDictionary2);
					}
				}
				return;
			}
			if (e.Action == NotifyCollectionChangedAction.Reset)
			{
				_selecciónDeModelos.Clear();
				_estadoPorModelosBim.Clear();
				_estadoPorElementosBim.Clear();
			}
		}

		/// <summary>
		/// Marks an identifier as altered with the base value 1 if it has no entry yet. An existing
		/// entry, whatever flags it holds, is left unchanged.
		/// </summary>
		internal void ModificarColorDeElementoBim(IModeloBim modeloBim, string identificador)
		{
			if (!_estadoPorElementosBim.ContainsKey(modeloBim))
			{
				_estadoPorElementosBim.TryAdd(modeloBim, new ConcurrentDictionary<string, int>());
			}
			ConcurrentDictionary<string, int> concurrentDictionary;
			if (_estadoPorElementosBim.TryGetValue(modeloBim, out concurrentDictionary))
			{
				concurrentDictionary.TryAdd(identificador, 1);
			}
		}

		/// <summary>
		/// Drops the identifier's entry and every flag with it, so EstáAlterado then reports false.
		/// A missing model or identifier is ignored.
		/// </summary>
		internal void QuitarColorDeElementoBim(IModeloBim modeloBim, string identificador)
		{
			ConcurrentDictionary<string, int> concurrentDictionary;
			if (_estadoPorElementosBim.TryGetValue(modeloBim, out concurrentDictionary))
			{
				int num;
				concurrentDictionary.TryRemove(identificador, out num);
			}
		}

		/// <summary>
		/// Overwrites the model's state with 1, plus the reference flag when the model was loaded
		/// as reference. The update lambda ignores the old value, so any other model flags are
		/// discarded.
		/// </summary>
		internal void ModificarColorDeModeloBim(MetadatosDeModeloBim modeloBim)
		{
			int estado = 1;
			if (modeloBim.CargadoComoReferencia)
			{
				estado |= (int)TipoDeEstado.CargadoComoReferencia;
			}
			_estadoPorModelosBim.AddOrUpdate(modeloBim, estado, (MetadatosDeModeloBim cualquierModelo, int cualquierValor) => estado);
		}

		/// <summary>
		/// After removal, ObtenerEstado for this model reports false with the default value 1.
		/// </summary>
		internal void QuitarColorDeModeloBim(MetadatosDeModeloBim modeloBim)
		{
			int num;
			_estadoPorModelosBim.TryRemove(modeloBim, out num);
		}

		/// <summary>
		/// Returns the model's selected elements, or a new empty list when the model has no
		/// selection dictionary.
		/// </summary>
		public ICollection<ElementoBim> ObtenerSelección(MetadatosDeModeloBim modeloBim)
		{
			ConcurrentDictionary<string, ElementoBim> concurrentDictionary;
			if (!_selecciónDeModelos.TryGetValue(modeloBim, out concurrentDictionary))
			{
				ICollection<ElementoBim> result = new List<ElementoBim>();
				return result;
			}
			return concurrentDictionary.Values;
		}

		/// <summary>
		/// Builds a new list on each call, in dictionary enumeration order, which is not tied to
		/// the order in which elements were added.
		/// </summary>
		public IList<ElementoBim> ObtenerSelección()
		{
			return (from cualquierDiccionario in _selecciónDeModelos.Values
			from cualquierElemento in cualquierDiccionario.Values
			select cualquierElemento).ToList<ElementoBim>();
		}

		/// <summary>
		/// Raises the regeneration event on the calling thread. It does nothing when there are no
		/// subscribers.
		/// </summary>
		public void ForzarRegeneraciónDeEstados()
		{
			if (this.EventoDeRegeneraciónDeEstados != null)
			{
				this.EventoDeRegeneraciónDeEstados(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Toggles every element the store holds under this identifier: selected ones are removed
		/// and the others added. Calling it twice with the same identifier, without clearing,
		/// restores the earlier selection. A null or empty identifier skips the toggle but still
		/// runs the notification, first-element and event steps, so combined with
		/// limpiarSelecciónAnterior it just clears the selection.
		/// </summary>
		public void ModificarSelección(string identificadorDeElementoBim, bool limpiarSelecciónAnterior, bool enviarARejillaDePropiedades, bool invocarEvento)
		{
			if (limpiarSelecciónAnterior)
			{
				// Clearing runs before the toggle, so with clearing on, every matching element
				// ends up added.
				QuitarTodaLaSelección();
			}
			ConcurrentHashSet<ElementoBim> concurrentHashSet;
			// The store returns a set, and each element in it is toggled on its own.
			if (!string.IsNullOrEmpty(identificadorDeElementoBim) && this.Documento.AlmacénDeElementosBim.ObtenerElementos(identificadorDeElementoBim, out concurrentHashSet))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(concurrentHashSet, delegate(ElementoBim cualquierElemento)
					{
						if (SeEncuentraEnLaSelección(cualquierElemento))
						{
							QuitarElementoDeSelección(cualquierElemento);
							return;
						}
						AñadirElementoASelección(cualquierElemento);
					});
				}
				else
				{
					foreach (ElementoBim current in concurrentHashSet)
					{
						if (SeEncuentraEnLaSelección(current))
						{
							QuitarElementoDeSelección(current);
						}
						else
						{
							AñadirElementoASelección(current);
						}
					}
				}
			}
			// Views are notified before the first element is updated. The first-element setter
			// sends its own notification if the element changes.
			NotificarAVistaCambioEnLaPropiedad(new string[]
			{
				"ElementosBimSeleccionados",
				"SelecciónDeLaMismaCategoría"
			});
			// The first element is replaced only when it is unset or no longer directly selected;
			// otherwise it survives even if other elements were added. The replacement comes from
			// a hash set, so which element is chosen does not follow selection order.
			if (_primerElementoBimSeleccionado == null || !SeEncuentraEnLaSelección(_primerElementoBimSeleccionado))
			{
				PrimerElementoBimSeleccionado = ObtenerElementosSeleccionados().FirstOrDefault<ElementoBim>();
			}
			if (enviarARejillaDePropiedades)
			{
				// Orders by whether each element is the first selected one, descending, so true
				// sorts ahead of false and that element leads. The element set is captured now,
				// but the ordering, including the read of PrimerElementoBimSeleccionado, happens
				// only when ObjetoSeleccionado is enumerated.
				this.Documento.ObjetoSeleccionado = from cualquierElemento in ObtenerElementosSeleccionados()
				orderby cualquierElemento == PrimerElementoBimSeleccionado descending
				select cualquierElemento;
			}
			// With invocarEvento, the state event is raised before the selection event.
			if (invocarEvento)
			{
				if (this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
				if (this.EventoDeSelecciónBimModificada != null)
				{
					this.EventoDeSelecciónBimModificada(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Applies the same toggle rule as the single-identifier overload to every element the
		/// store returns for these identifiers.
		/// </summary>
		public void ModificarSelección(IEnumerable<string> identificadoresDeElementosBim, bool limpiarSelecciónAnterior, bool enviarARejillaDePropiedades, bool invocarEvento)
		{
			if (limpiarSelecciónAnterior)
			{
				QuitarTodaLaSelección();
			}
			// Any enumerates the sequence once before the store walks it again, so a lazily
			// produced sequence is evaluated twice.
			if (identificadoresDeElementosBim.Any<string>())
			{
				IEnumerable<ElementoBim> enumerable = this.Documento.AlmacénDeElementosBim.ObtenerElementos(identificadoresDeElementosBim);
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(enumerable, delegate(ElementoBim cualquierElemento)
					{
						if (SeEncuentraEnLaSelección(cualquierElemento))
						{
							QuitarElementoDeSelección(cualquierElemento);
							return;
						}
						AñadirElementoASelección(cualquierElemento);
					});
				}
				else
				{
					foreach (ElementoBim current in enumerable)
					{
						if (SeEncuentraEnLaSelección(current))
						{
							QuitarElementoDeSelección(current);
						}
						else
						{
							AñadirElementoASelección(current);
						}
					}
				}
			}
			NotificarAVistaCambioEnLaPropiedad(new string[]
			{
				"ElementosBimSeleccionados",
				"SelecciónDeLaMismaCategoría"
			});
			// Here the replacement for the first element is taken from the first identifier passed
			// in while it is still selected, and otherwise from the current selection. With an empty sequence, FirstOrDefault yields
			// null and that is what is handed to the store.
			if (this._primerElementoBimSeleccionado == null || !SeEncuentraEnLaSelección(this._primerElementoBimSeleccionado))
			{
				ConcurrentHashSet<ElementoBim> concurrentHashSet;
				if (this.Documento.AlmacénDeElementosBim.ObtenerElementos(identificadoresDeElementosBim.FirstOrDefault<string>(), out concurrentHashSet))
				{
					// When the store has nothing under the first identifier, the first element is
					// left as it was, even if it is no longer selected.
					PrimerElementoBimSeleccionado = concurrentHashSet.FirstOrDefault((ElementoBim cualquierElemento) => SeEncuentraEnLaSelección(cualquierElemento)) ?? ObtenerElementosSeleccionados().FirstOrDefault<ElementoBim>();
				}
			}
			if (enviarARejillaDePropiedades)
			{
				this.Documento.ObjetoSeleccionado = from cualquierElemento in ObtenerElementosSeleccionados()
				orderby cualquierElemento == PrimerElementoBimSeleccionado descending
				select cualquierElemento;
			}
			if (invocarEvento)
			{
				if (this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
				if (this.EventoDeSelecciónBimModificada != null)
				{
					this.EventoDeSelecciónBimModificada(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Adds only and never toggles: elements already selected stay selected, because
		/// AñadirElementoASelección ignores duplicates.
		/// </summary>
		public void ModificarSelección(IEnumerable<IElementoBim> elementosASeleccionar, bool limpiarSelecciónAnterior, bool enviarARejillaDePropiedades, bool invocarEvento)
		{
			if (limpiarSelecciónAnterior)
			{
				QuitarTodaLaSelección();
			}
			if (elementosASeleccionar.Any<IElementoBim>())
			{
				IEnumerable<ElementoBim> elementosBim = this.Documento.AlmacénDeElementosBim.ObtenerElementos(elementosASeleccionar);
				AñadirElementosASelección(elementosBim);
			}
			NotificarAVistaCambioEnLaPropiedad(new string[]
			{
				"ElementosBimSeleccionados",
				"SelecciónDeLaMismaCategoría"
			});
			if (this._primerElementoBimSeleccionado == null || !SeEncuentraEnLaSelección(this._primerElementoBimSeleccionado))
			{
				// The new first element is the store's first match for the first requested
				// element, not the first element of the whole selection. An empty request passes
				// the store a one-item list holding null.
				PrimerElementoBimSeleccionado = this.Documento.AlmacénDeElementosBim.ObtenerElementos(new List<IElementoBim>
				{
					elementosASeleccionar.FirstOrDefault<IElementoBim>()
				}).FirstOrDefault<ElementoBim>();
			}
			if (enviarARejillaDePropiedades)
			{
				this.Documento.ObjetoSeleccionado = from cualquierElemento in ObtenerElementosSeleccionados()
				orderby cualquierElemento == PrimerElementoBimSeleccionado descending
				select cualquierElemento;
			}
			if (invocarEvento)
			{
				if (this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
				if (this.EventoDeSelecciónBimModificada != null)
				{
					this.EventoDeSelecciónBimModificada(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Selects the elements matched by filter containers, adding only and never toggling.
		/// </summary>
		public void ModificarSelección(IEnumerable<IContenedorDeFiltroBim> contenedoresDeFiltrosBim, bool limpiarSelecciónAnterior, bool enviarARejillaDePropiedades, bool invocarEvento)
		{
			if (limpiarSelecciónAnterior)
			{
				QuitarTodaLaSelección();
			}
			// Runs the query only if some container has a condition with a parameter identifier
			// and at least one possible value that either has text or uses a comparator needing no
			// value: has value, has no value, or parameter missing. Otherwise only the
			// notification and first-element steps run.
			if (contenedoresDeFiltrosBim.Any((IContenedorDeFiltroBim cualquierContenedorDeFiltro) => cualquierContenedorDeFiltro.FiltroBim.Condiciones.Any((CondiciónDeFiltroBim cualquierCondición) => !string.IsNullOrEmpty(cualquierCondición.IdentificadorDeParámetro) && cualquierCondición.ValoresPosibles.Any((ValorDeParámetro cualquierValor) => !string.IsNullOrEmpty(cualquierValor.Valor) || cualquierValor.Comparador == Comparador.NoTieneValor || cualquierValor.Comparador == Comparador.TieneValor || cualquierValor.Comparador == Comparador.ParámetroNoExiste))) && contenedoresDeFiltrosBim.Any<IContenedorDeFiltroBim>())
			{
				// The kind of the first container decides the store query for all of them: a
				// ReglaDeMedición uses the rule query, a ConjuntoDeSelección uses the set query,
				// and anything else uses the linked-concept query.
				IEnumerable<ElementoBim> enumerable = (contenedoresDeFiltrosBim.First<IContenedorDeFiltroBim>() is ReglaDeMedición) ? this.Documento.AlmacénDeElementosBim.ObtenerElementosPorRegla(contenedoresDeFiltrosBim) : ((
					contenedoresDeFiltrosBim.First<IContenedorDeFiltroBim>() is ConjuntoDeSelección) ? this.Documento.AlmacénDeElementosBim.ObtenerElementosPorConjunto(contenedoresDeFiltrosBim) : this.Documento.AlmacénDeElementosBim.ObtenerElementosPorConceptoVinculado(contenedoresDeFiltrosBim));
				AñadirElementosASelección(enumerable);
			}
			NotificarAVistaCambioEnLaPropiedad(new string[]
			{
				"ElementosBimSeleccionados",
				"SelecciónDeLaMismaCategoría"
			});
			if (this._primerElementoBimSeleccionado == null || !SeEncuentraEnLaSelección(this._primerElementoBimSeleccionado))
			{
				PrimerElementoBimSeleccionado = ObtenerElementosSeleccionados().FirstOrDefault<ElementoBim>();
			}
			if (enviarARejillaDePropiedades)
			{
				this.Documento.ObjetoSeleccionado = from cualquierElemento in ObtenerElementosSeleccionados()
				orderby cualquierElemento == PrimerElementoBimSeleccionado descending
				select cualquierElemento;
			}
			// Here the selection event comes before the state event, the reverse of the other
			// overloads.
			if (invocarEvento && this.EventoDeSelecciónBimModificada != null)
			{
				this.EventoDeSelecciónBimModificada(this, EventArgs.Empty);
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Collects the model-to-identifier pairs that each certification reports, keeps only
		/// models still in the document, and adds the resulting elements without toggling.
		/// </summary>
		public void ModificarSelección(IEnumerable<Certificación> certificaciones, bool limpiarSelecciónAnterior, bool enviarARejillaDePropiedades, bool invocarEvento)
		{
			if (limpiarSelecciónAnterior)
			{
				QuitarTodaLaSelección();
			}
			if (certificaciones.Any<Certificación>())
			{
				// The outer select rebuilds each pair with the same key and value. Pairs for one
				// model coming from different certifications stay separate entries.
				IEnumerable<KeyValuePair<MetadatosDeModeloBim, IEnumerable<string>>> identificadoresPorModelo = from cualquierPar in (from cualquierCertificación in certificaciones
				from cualquierPar in cualquierCertificación.ObtenerIdentificadoresDeElementosCertificados()
				where this.Documento.ModelosBim.Contains(cualquierPar.Key)
				select cualquierPar)
				select new KeyValuePair<MetadatosDeModeloBim, IEnumerable<string>>(cualquierPar.Key, cualquierPar.Value);
				AñadirElementosASelección(this.Documento.AlmacénDeElementosBim.ObtenerElementos(identificadoresPorModelo));
			}
			NotificarAVistaCambioEnLaPropiedad(new string[]
			{
				"ElementosBimSeleccionados",
				"SelecciónDeLaMismaCategoría"
			});
			if (this._primerElementoBimSeleccionado == null || !SeEncuentraEnLaSelección(this._primerElementoBimSeleccionado))
			{
				PrimerElementoBimSeleccionado = ObtenerElementosSeleccionados().FirstOrDefault<ElementoBim>();
			}
			if (enviarARejillaDePropiedades)
			{
				this.Documento.ObjetoSeleccionado = from cualquierElemento in ObtenerElementosSeleccionados()
				orderby cualquierElemento == PrimerElementoBimSeleccionado descending
				select cualquierElemento;
			}
			if (invocarEvento)
			{
				if (this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
				if (this.EventoDeSelecciónBimModificada != null)
				{
					this.EventoDeSelecciónBimModificada(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Splits measurements by how they were made. Model-generated ones are grouped by model and
		/// contribute both element and hole identifiers. Manual ones contribute element identifiers
		/// only, and these are looked up without a model.
		/// </summary>
		public void ModificarSelección(IEnumerable<Medición> medicionesASeleccionar, bool limpiarSelecciónAnterior, bool enviarARejillaDePropiedades, bool invocarEvento)
		{
			if (limpiarSelecciónAnterior)
			{
				QuitarTodaLaSelección();
			}
			IEnumerable<Medición> medicionesDeModelo = from m in medicionesASeleccionar
			where !m.GeneradaManualmente
			select m;
			if (medicionesDeModelo.Any<Medición>())
			{
				// Measurements whose model is no longer in the document are dropped before
				// grouping, so two measurements of one model yield one pair with their identifiers
				// concatenated.
				IEnumerable<KeyValuePair<MetadatosDeModeloBim, IEnumerable<string>>> identificadoresPorModelo = from cualquierGrupo in (from cualquierMedición in medicionesDeModelo
				where this.Documento.ModelosBim.Contains(cualquierMedición.ModeloBim)
				select cualquierMedición).GroupBy((Medición cualquierMedición) => cualquierMedición.ModeloBim)
				select new KeyValuePair<MetadatosDeModeloBim, IEnumerable<string>>(cualquierGrupo.Key, cualquierGrupo.SelectMany((Medición cualquierMedición) => cualquierMedición.IdentificadoresDeElementosBim.Concat(cualquierMedición.IdentificadoresDeHuecosBim)));
				AñadirElementosASelección(this.Documento.AlmacénDeElementosBim.ObtenerElementos(identificadoresPorModelo));
			}
			IEnumerable<Medición> medicionesManuales = from m in medicionesASeleccionar
			where m.GeneradaManualmente
			select m;
			if (medicionesManuales.Any<Medición>())
			{
				// There is no model filter here, so the identifier-only store lookup can match
				// elements in any loaded model.
				IEnumerable<string> identificadoresDeElementosBim = from cualquierMedición in medicionesManuales
				from cualquierElemento in cualquierMedición.IdentificadoresDeElementosBim
				select cualquierElemento;
				AñadirElementosASelección(this.Documento.AlmacénDeElementosBim.ObtenerElementos(identificadoresDeElementosBim));
			}
			NotificarAVistaCambioEnLaPropiedad(new string[]
			{
				"ElementosBimSeleccionados",
				"SelecciónDeLaMismaCategoría"
			});
			if (this._primerElementoBimSeleccionado == null || !SeEncuentraEnLaSelección(this._primerElementoBimSeleccionado))
			{
				PrimerElementoBimSeleccionado = ObtenerElementosSeleccionados().FirstOrDefault<ElementoBim>();
			}
			if (enviarARejillaDePropiedades)
			{
				this.Documento.ObjetoSeleccionado = from cualquierElemento in ObtenerElementosSeleccionados()
				orderby cualquierElemento == PrimerElementoBimSeleccionado descending
				select cualquierElemento;
			}
			if (invocarEvento)
			{
				if (this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
				if (this.EventoDeSelecciónBimModificada != null)
				{
					this.EventoDeSelecciónBimModificada(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Expands each decomposition, together with its nested ones, into one set, so a
		/// decomposition reached twice contributes its measurements once. It then delegates to the
		/// measurement overload with the same flags.
		/// </summary>
		public void ModificarSelección(IEnumerable<Descomposición> descomposicionesASeleccionar, bool limpiarSelecciónAnterior, bool enviarARejillaDePropiedades, bool invocarEvento)
		{
			HashSet<Descomposición> hashSet = new HashSet<Descomposición>();
			foreach (Descomposición current in descomposicionesASeleccionar)
			{
				current.ObtenerDescomposicionesAnidadasRecursivamente(ref hashSet, true);
			}
			ModificarSelección(from cualquierDescomposición in hashSet
			from cualquierMedición in cualquierDescomposición.Mediciones
			select cualquierMedición, limpiarSelecciónAnterior, enviarARejillaDePropiedades, invocarEvento);
		}

		public int ObtenerEstado()
		{
			// ORs every element state and every model state into one value that shows which flags
			// are set anywhere. With element states 1 and 17 and a model state of 9, the result is
			// 1|17|9 = 25. With no entries at all it is 0.
			return _estadoPorElementosBim.Values.SelectMany((ConcurrentDictionary<string, int> cualquierDiccionario) => cualquierDiccionario.Values).Aggregate(0, (int resultadoAcumulado, int cualquierValor) => resultadoAcumulado | cualquierValor)
				| _estadoPorModelosBim.Values.Aggregate(0, (int resultadoAcumulado, int cualquierValor) => resultadoAcumulado | cualquierValor);
		}

		/// <summary>
		/// Returns true with the stored flags, or false with null when the model or identifier has
		/// no entry. The Está checks below rely on the null case to return false.
		/// </summary>
		public bool ObtenerEstado(IModeloBim modeloBim, string identificador, out int? estado)
		{
			ConcurrentDictionary<string, int> concurrentDictionary;
			int value;
			if (!_estadoPorElementosBim.TryGetValue(modeloBim, out concurrentDictionary) || !concurrentDictionary.TryGetValue(identificador, out value))
			{
				int? num;
				num = null;
				estado = num;
			}
			else
			{
				estado = new int?(value);
			}
			return estado.HasValue;
		}

		/// <summary>
		/// A missing model yields false but still sets estado to 1, so callers that ignore the
		/// return value read the base value.
		/// </summary>
		public bool ObtenerEstado(MetadatosDeModeloBim modeloBim, out int estado)
		{
			bool encontrado = _estadoPorModelosBim.TryGetValue(modeloBim, out estado);
			if (!encontrado)
			{
				estado = 1;
			}
			return encontrado;
		}

		public IList<string> ObtenerElementosConEstadoAlterado()
		{
			// Lists identifiers from all native models in one list without saying which model each
			// comes from. The same identifier in two models appears twice.
			return this._estadoPorElementosBim.Values.SelectMany((ConcurrentDictionary<string, int> cualquierDiccionario) => cualquierDiccionario.Keys).ToList<string>();
		}

		/// <summary>
		/// True for any entry, including one holding only the base value 1, such as those made by
		/// ModificarColorDeElementoBim.
		/// </summary>
		public bool EstáAlterado(IModeloBim modeloBim, string identificador)
		{
			ConcurrentDictionary<string, int> concurrentDictionary;
			return this._estadoPorElementosBim.TryGetValue(modeloBim, out concurrentDictionary) && concurrentDictionary.ContainsKey(identificador);
		}

		public bool EstáSeleccionado(IModeloBim modeloBim, string identificador)
		{
			int? num;
			// Tests the bit of value 16 directly rather than through TipoDeEstado. An identifier
			// without an entry is never reported as set.
			return ObtenerEstado(modeloBim, identificador, out num) && (num.Value & 16) != 0;
		}

		public bool EstáOculto(IModeloBim modeloBim, string identificador)
		{
			int? num;
			// Tests the bit of value 8 in the same way. A missing entry gives false.
			return ObtenerEstado(modeloBim, identificador, out num) && (num.Value & 8) != 0;
		}

		public bool EstáAislado(IModeloBim modeloBim, string identificador)
		{
			int? num;
			// Tests the bit of value 4 in the same way. A missing entry gives false.
			return ObtenerEstado(modeloBim, identificador, out num) && (num.Value & 4) != 0;
		}

		public bool EstáCongelado(IModeloBim modeloBim, string identificador)
		{
			int? num;
			// Tests the bit of value 64 in the same way. A missing entry gives false.
			return ObtenerEstado(modeloBim, identificador, out num) && (num.Value & 64) != 0;
		}

		/// <summary>
		/// Sets hidden and clears isolated on the element's own entry, then removes from the
		/// selection the stored wrapper whose original is this element. Nested identifiers are not
		/// hidden, but removing the wrapper clears their selected flag. A null element only raises
		/// the event.
		/// </summary>
		public void OcultarElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Oculto, new bool?(true));
				// Hidden and isolated are kept exclusive; AislarElemento does the reverse pair of
				// steps.
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Aislado, new bool?(false));
				ConcurrentHashSet<ElementoBim> concurrentHashSet;
				if (this.Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBim.Identificador, out concurrentHashSet))
				{
					// Matches the wrapper by its original element because the store returns a set
					// of wrappers under one identifier. If none matches, the selection is left
					// alone.
					ElementoBim elementoEnSelección = concurrentHashSet.FirstOrDefault((ElementoBim cualquierElemento) => cualquierElemento.ObtenerElementoOriginal() == elementoBim);
					if (elementoEnSelección != null)
					{
						QuitarElementoDeSelección(elementoEnSelección);
					}
				}
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Hides each element without per-element events, then raises the state event once and
		/// forces regeneration, even for an empty list.
		/// </summary>
		public void OcultarElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					OcultarElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					OcultarElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Hides the category's elements one by one. The state event and regeneration follow only
		/// when invocarEvento is true, which the list overload turns off so it can raise them once.
		/// </summary>
		public void OcultarCategoría(ICategoríaBim categoríaBim, bool invocarEvento = true)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(categoríaBim.ObtenerElementos(), delegate(IElementoBim cualquierElemento)
				{
					OcultarElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in categoríaBim.ObtenerElementos())
				{
					OcultarElemento(current, false);
				}
			}
			if (invocarEvento)
			{
				if (this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
				ForzarRegeneraciónDeEstados();
			}
		}

		/// <summary>
		/// Hides each category without its own events, then raises the state event and forces
		/// regeneration once.
		/// </summary>
		public void OcultarCategoría(IEnumerable<ICategoríaBim> categoríasBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(categoríasBim, delegate(ICategoríaBim cualquierCategoría)
				{
					OcultarCategoría(cualquierCategoría, false);
				});
			}
			else
			{
				foreach (ICategoríaBim current in categoríasBim)
				{
					OcultarCategoría(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Hides every element the store holds for the model, passing each wrapper's original
		/// element. Nothing happens, not even the event, when the model is null or the store has no
		/// elements for it. Regeneration is not forced here.
		/// </summary>
		public void OcultarModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			IEnumerable<ElementoBim> enumerable;
			if (modeloBim != null && this.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim, out enumerable))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(enumerable, delegate(ElementoBim cualquierElemento)
					{
						OcultarElemento(cualquierElemento.ObtenerElementoOriginal(), false);
					});
				}
				else
				{
					foreach (ElementoBim current in enumerable)
					{
						OcultarElemento(current.ObtenerElementoOriginal(), false);
					}
				}
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Only clears the hidden flag. Isolation and selection are untouched, so an element that
		/// was removed from the selection by hiding stays unselected.
		/// </summary>
		public void AnularOcultaciónDeElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Oculto, new bool?(false));
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Reveals each element without per-element events, then raises the state event and forces
		/// regeneration once.
		/// </summary>
		public void AnularOcultaciónDeElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					AnularOcultaciónDeElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					AnularOcultaciónDeElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Reveals every stored element of the model. As with OcultarModelo, a null or unknown
		/// model does nothing and regeneration is not forced.
		/// </summary>
		public void AnularOcultaciónDeModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			IEnumerable<ElementoBim> enumerable;
			if (modeloBim != null && this.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim, out enumerable))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(enumerable, delegate(ElementoBim cualquierElemento)
					{
						AnularOcultaciónDeElemento(cualquierElemento.ObtenerElementoOriginal(), false);
					});
				}
				else
				{
					foreach (ElementoBim current in enumerable)
					{
						AnularOcultaciónDeElemento(current.ObtenerElementoOriginal(), false);
					}
				}
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Sets isolated, clears hidden, and adds the matching wrapper to the selection, which also
		/// flags its nested identifiers as selected. Unlike the FirstOrDefault in OcultarElemento,
		/// First throws InvalidOperationException when the store has entries under the identifier
		/// but none of them wraps this element.
		/// </summary>
		public void AislarElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Aislado, new bool?(true));
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Oculto, new bool?(false));
				ConcurrentHashSet<ElementoBim> concurrentHashSet;
				if (this.Documento.AlmacénDeElementosBim.ObtenerElementos(elementoBim.Identificador, out concurrentHashSet))
				{
					AñadirElementoASelección(concurrentHashSet.First((ElementoBim cualquierElemento) => cualquierElemento.ObtenerElementoOriginal() == elementoBim));
				}
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Isolates each element without per-element events, then raises the state event and forces
		/// regeneration once.
		/// </summary>
		public void AislarElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					AislarElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					AislarElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		public IEnumerable<ICategoríaBim> ObtenerCategoríasSeleccionadas()
		{
			// Distinct categories of the directly selected elements, as an immutable set;
			// SelecciónDeLaMismaCategoría counts it.
			return (from cualquierElemento in this._selecciónDeModelos.Values.SelectMany((ConcurrentDictionary<string, ElementoBim> cualquierDiccionario) => cualquierDiccionario.Values)
			select cualquierElemento.Categoría).ToImmutableHashSet<BrivaTo.MAMBA.Interfaces.ICategoríaBim>();
		}

		public IEnumerable<IElementoBim> ObtenerElementosNativosSeleccionados()
		{
			// Maps each selected wrapper to its original element. Two wrappers of one original
			// collapse into a single entry of the set.
			return (from cualquierElemento in this._selecciónDeModelos.Values.SelectMany((ConcurrentDictionary<string, ElementoBim> cualquierDiccionario) => cualquierDiccionario.Values)
			select cualquierElemento.ObtenerElementoOriginal()).ToImmutableHashSet<IElementoBim>();
		}

		public IEnumerable<ElementoBim> ObtenerElementosSeleccionados()
		{
			return (from cualquierElemento in this._selecciónDeModelos.Values.SelectMany((ConcurrentDictionary<string, ElementoBim> cualquierDiccionario) => cualquierDiccionario.Values)
			select cualquierElemento).ToImmutableHashSet<ElementoBim>();
		}

		/// <summary>
		/// Identifiers only, deduplicated across models, so the same identifier selected in two
		/// models appears once.
		/// </summary>
		public IEnumerable<string> ObtenerIdentificadoresDeElementosSeleccionados()
		{
			return (from cualquierElemento in this._selecciónDeModelos.Values.SelectMany((ConcurrentDictionary<string, ElementoBim> cualquierDiccionario) => cualquierDiccionario.Keys)
			select cualquierElemento).ToImmutableHashSet<string>();
		}

		/// <summary>
		/// Isolates the category's elements one by one. The event and regeneration follow only when
		/// invocarEvento is true.
		/// </summary>
		public void AislarCategoría(ICategoríaBim categoríaBim, bool invocarEvento = true)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(categoríaBim.ObtenerElementos(), delegate(IElementoBim cualquierElemento)
				{
					AislarElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in categoríaBim.ObtenerElementos())
				{
					AislarElemento(current, false);
				}
			}
			if (invocarEvento)
			{
				if (this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
				ForzarRegeneraciónDeEstados();
			}
		}

		/// <summary>
		/// Isolates each category without its own events, then raises the state event and forces
		/// regeneration once.
		/// </summary>
		public void AislarCategoría(IEnumerable<ICategoríaBim> categoríasBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(categoríasBim, delegate(ICategoríaBim cualquierCategoría)
				{
					AislarCategoría(cualquierCategoría, false);
				});
			}
			else
			{
				foreach (ICategoríaBim current in categoríasBim)
				{
					AislarCategoría(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Isolates every stored element of the model, which also adds each one to the selection. A
		/// null or unknown model does nothing, not even the event.
		/// </summary>
		public void AislarModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			IEnumerable<ElementoBim> enumerable;
			if (modeloBim != null && this.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim, out enumerable))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(enumerable, delegate(ElementoBim cualquierElemento)
					{
						AislarElemento(cualquierElemento.ObtenerElementoOriginal(), false);
					});
				}
				else
				{
					foreach (ElementoBim current in enumerable)
					{
						AislarElemento(current.ObtenerElementoOriginal(), false);
					}
				}
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Clears isolated only. The selection added by AislarElemento stays in place.
		/// </summary>
		public void AnularAislamientoDeElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Aislado, new bool?(false));
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Clears isolation for each element without per-element events, then raises the state
		/// event and forces regeneration once.
		/// </summary>
		public void AnularAislamientoDeElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					AnularAislamientoDeElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					AnularAislamientoDeElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Clears isolation on every stored element of the model, with no regeneration and no event
		/// for a null or unknown model.
		/// </summary>
		public void AnularAislamientoDeModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			IEnumerable<ElementoBim> enumerable;
			if (modeloBim != null && this.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim, out enumerable))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(enumerable, delegate(ElementoBim cualquierElemento)
					{
						AnularAislamientoDeElemento(cualquierElemento.ObtenerElementoOriginal(), false);
					});
				}
				else
				{
					foreach (ElementoBim current in enumerable)
					{
						AnularAislamientoDeElemento(current.ObtenerElementoOriginal(), false);
					}
				}
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Sets the frozen flag on the element's own entry. Selection, visibility and nested
		/// identifiers are left alone.
		/// </summary>
		public void CongelarElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Congelado, new bool?(true));
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Freezes each element without per-element events, then raises the state event and forces
		/// regeneration once.
		/// </summary>
		public void CongelarElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					CongelarElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					CongelarElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Freezes every stored element of the model, with no regeneration and no event for a null
		/// or unknown model.
		/// </summary>
		public void CongelarModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			IEnumerable<ElementoBim> enumerable;
			if (modeloBim != null && this.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim, out enumerable))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(enumerable, delegate(ElementoBim cualquierElemento)
					{
						CongelarElemento(cualquierElemento.ObtenerElementoOriginal(), false);
					});
				}
				else
				{
					foreach (ElementoBim current in enumerable)
					{
						CongelarElemento(current.ObtenerElementoOriginal(), false);
					}
				}
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Clears the frozen flag, creating an entry with the base value 1 if the identifier had
		/// none.
		/// </summary>
		public void DescongelarElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Congelado, new bool?(false));
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Unfreezes each element without per-element events, then raises the state event and
		/// forces regeneration once.
		/// </summary>
		public void DescongelarElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					DescongelarElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					DescongelarElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Unfreezes every stored element of the model, with no regeneration and no event for a
		/// null or unknown model.
		/// </summary>
		public void DescongelarModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			IEnumerable<ElementoBim> enumerable;
			if (modeloBim != null && this.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim, out enumerable))
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(enumerable, delegate(ElementoBim cualquierElemento)
					{
						DescongelarElemento(cualquierElemento.ObtenerElementoOriginal(), false);
					});
				}
				else
				{
					foreach (ElementoBim current in enumerable)
					{
						DescongelarElemento(current.ObtenerElementoOriginal(), false);
					}
				}
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Sets the reference flag on the model's state, creating the entry from 1 when it is
		/// absent. The event fires only for a non-null model.
		/// </summary>
		public void ReferenciarModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			if (modeloBim != null)
			{
				ModificarEstadoDeModeloBim(modeloBim, TipoDeEstado.CargadoComoReferencia, new bool?(true));
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Clears the reference flag. A model without an entry gets one holding the base value 1.
		/// </summary>
		public void DesreferenciarModelo(MetadatosDeModeloBim modeloBim, bool invocarEvento = true)
		{
			if (modeloBim != null)
			{
				ModificarEstadoDeModeloBim(modeloBim, TipoDeEstado.CargadoComoReferencia, new bool?(false));
				if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
				{
					this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Preselection is a flag only. It does not touch _selecciónDeModelos, so a preselected
		/// element never appears in the selection getters.
		/// </summary>
		public void PreseleccionarElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Preseleccionado, new bool?(true));
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Preselects each element without per-element events, then raises the state event and
		/// forces regeneration once.
		/// </summary>
		public void PreseleccionarElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					PreseleccionarElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					PreseleccionarElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Clears the preselected flag on the element's own entry and leaves the entry in place.
		/// </summary>
		public void AnularPreselecciónDeElemento(IElementoBim elementoBim, bool invocarEvento = true)
		{
			if (elementoBim != null)
			{
				ModificarEstadoDeElementoBim(elementoBim.Modelo, elementoBim.Identificador, TipoDeEstado.Preseleccionado, new bool?(false));
			}
			if (invocarEvento && this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Clears preselection for each element without per-element events, then raises the state
		/// event and forces regeneration once.
		/// </summary>
		public void AnularPreselecciónDeElemento(IEnumerable<IElementoBim> elementosBim)
		{
			if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
			{
				Parallel.ForEach(elementosBim, delegate(IElementoBim cualquierElemento)
				{
					AnularPreselecciónDeElemento(cualquierElemento, false);
				});
			}
			else
			{
				foreach (IElementoBim current in elementosBim)
				{
					AnularPreselecciónDeElemento(current, false);
				}
			}
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}

		/// <summary>
		/// Clears hidden and isolated from every stored element entry and ORs in the bit of value
		/// 2. Then, depending on configuration, it hides IfcSpace elements and opening elements
		/// again. Only identifiers that already have an entry are reset; the rest stay without one.
		/// </summary>
		public void RestablecerVisibilidad()
		{
			// A mask that keeps every bit except hidden and isolated, so an entry with both set
			// keeps all its other bits unchanged.
			int num = ~((int)TipoDeEstado.Oculto | (int)TipoDeEstado.Aislado);
			foreach (KeyValuePair<IModeloBim, ConcurrentDictionary<string, int>> current in _estadoPorElementosBim)
			{
				if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
				{
					Parallel.ForEach(current.Value.Keys, delegate(string cualquierIdentificador)
					{
						// Writing through the indexer while enumerating Keys is allowed by
						// ConcurrentDictionary.
						current.Value[cualquierIdentificador] &= num;
						current.Value[cualquierIdentificador] |= 2;
					});
				}
				else
				{
					foreach (string current2 in current.Value.Keys)
					{
						current.Value[current2] &= num;
						current.Value[current2] |= 2;
					}
				}
			}
			foreach (MetadatosDeModeloBim current3 in this.Documento.ModelosBim)
			{
				ICollection<ICategoríaBim> categoría;
				this.Documento.AlmacénDeElementosBim.ObtenerCategoríasDeModelo(current3, out categoría);
				// A model with no categories in the store leaves categoría null and is skipped by
				// both re-hide steps.
				if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.DesactivarEspaciosAlCargar && categoría != null)
				{
					// Categories are matched by their exact IFC class name.
					List<IElementoBim> list = (from cualquierOtraCategoría in categoría.Where((ICategoríaBim cualquierOtraCategoría) => cualquierOtraCategoría.Nombre == "IfcSpace")
					from cualquierElemento in cualquierOtraCategoría.ObtenerElementos()
					select cualquierElemento).ToList<IElementoBim>();
					if (list.Any<IElementoBim>())
					{
						if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
						{
							Parallel.ForEach(list, delegate(IElementoBim cualquierElemento)
							{
								// Same hide rule as OcultarElemento, but the selection is not
								// touched.
								ModificarEstadoDeElementoBim(cualquierElemento.Modelo, cualquierElemento.Identificador, TipoDeEstado.Oculto, new bool?(true));
								ModificarEstadoDeElementoBim(cualquierElemento.Modelo, cualquierElemento.Identificador, TipoDeEstado.Aislado, new bool?(false));
							});
						}
						else
						{
							foreach (IElementoBim current4 in list)
							{
								ModificarEstadoDeElementoBim(current4.Modelo, current4.Identificador, TipoDeEstado.Oculto, new bool?(true));
								ModificarEstadoDeElementoBim(current4.Modelo, current4.Identificador, TipoDeEstado.Aislado, new bool?(false));
							}
						}
					}
				}
				if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.DesactivarHuecosAlCargar && categoría != null)
				{
					// Either of the two opening class names counts.
					List<IElementoBim> list2 = (from cualquierOtraCategoría in categoría.Where((ICategoríaBim cualquierOtraCategoría) => cualquierOtraCategoría.Nombre == "IfcOpeningElement" || cualquierOtraCategoría.Nombre == "IfcOpeningStandardCase")
					from cualquierElemento in cualquierOtraCategoría.ObtenerElementos()
					select cualquierElemento).ToList<IElementoBim>();
					if (list2.Any<IElementoBim>())
					{
						if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
						{
							Parallel.ForEach(list2, delegate(IElementoBim cualquierElemento)
							{
								ModificarEstadoDeElementoBim(cualquierElemento.Modelo, cualquierElemento.Identificador, TipoDeEstado.Oculto, new bool?(true));
								ModificarEstadoDeElementoBim(cualquierElemento.Modelo, cualquierElemento.Identificador, TipoDeEstado.Aislado, new bool?(false));
							});
						}
						else
						{
							foreach (IElementoBim current5 in list2)
							{
								ModificarEstadoDeElementoBim(current5.Modelo, current5.Identificador, TipoDeEstado.Oculto, new bool?(true));
								ModificarEstadoDeElementoBim(current5.Modelo, current5.Identificador, TipoDeEstado.Aislado, new bool?(false));
							}
						}
					}
				}
			}
			// Always raises the state event and forces regeneration, even when nothing changed.
			if (this.EventoDeEstadoDeElementosBimCambiado != null)
			{
				this.EventoDeEstadoDeElementosBimCambiado(this, EventArgs.Empty);
			}
			ForzarRegeneraciónDeEstados();
		}
	}
}
