/*
 * Keeps the store's indexes in step with the collections of measurement rules, selection sets and
 * linked concepts, and answers queries for BIM elements by model, by identifier or from native
 * elements. Add and Remove notifications snapshot the changed items and queue a TareaAsíncrona
 * with the single progress-information instance, so the indexing or unsubscribing runs later as a
 * queued task. Reset notifications instead clear the matching indexes at once on the calling
 * thread. Several loops choose between Parallel.ForEach and a plain loop by comparing the
 * processor count with the configured minimum core count. The queries all read
 * _ElementosPorModelo, which maps a model to identifiers and each identifier to a set of elements.
 */
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Almacena de manera segmentada los elementos BIM cargados en la aplicación. Esta información se usa para comparar y actualizar la información de los modelos federados en función de los conjuntos de selección y las reglas de medición.
    /// </summary>
    public partial class AlmacénDeElementosBim : NotificaciónAVistas
    {
        /// <summary>
        /// Procesa la eliminación de un conjunto de selección.
        /// </summary>
        private void ProcesarEliminaciónDeConjuntoDeSelección(ConjuntoDeSelección c)
        {
            // The selection set's per-identifier map is taken out of the index first. Cleanup and
            // unsubscribing happen only if the set was in the index, so a set with no entry is
            // left untouched.
            if (_ElementosPorConjuntoDeSelección.TryRemove(c, out ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>> l))
            {
                // Parallel work is used only when the machine has at least the configured number
                // of cores. For example, with a minimum of 4, an 8-core machine flattens all
                // element sets and handles them in parallel, while a 2-core machine walks them one
                // by one.
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    // Each value is a hash set, so one identifier can hold several elements.
                    // SelectMany flattens them so every element is passed with the set to
                    // EliminarElementoDeConjuntos.
                    Parallel.ForEach(l.Values.SelectMany(e => e), ElementoBimNoRelacionado =>
                    {
                        EliminarElementoDeConjuntos(c, ElementoBimNoRelacionado);
                    });
                }
                else
                {
                    foreach (ConcurrentHashSet<ElementoBim> ListaDeElementosBimPorCVL in l.Values)
                    {
                        foreach (ElementoBim ElementoBimNoRelacionado in ListaDeElementosBimPorCVL)
                        {
                            EliminarElementoDeConjuntos(c, ElementoBimNoRelacionado);
                        }
                    }
                }

                // The refresh handler is detached after the elements are processed, so later
                // filter refreshes of this set no longer reach the store.
                c.FiltroBim.EventoDeRefrescoDeElementosBIM -= AlRefrescarElementosDeConjuntoDeSelección;
            }
        }

        /// <summary>
        /// Procesa la eliminación de un concepto vinculado.
        /// </summary>
        private void ProcesarEliminaciónDeCVL(IContenedorDeFiltroBim c)
        {
            // Only the concept's entry is dropped. The removed element map d is not walked, and
            // the handler is detached only when an entry existed.
            if (_ElementoPorConceptoVinculado.TryRemove(c, out ConcurrentDictionary<IdentificadorDeElementoBim, ElementoBim> d))
            {
                c.FiltroBim.EventoDeRefrescoDeElementosBIM -= AlRefrescarElementosDeConceptoVinculado;
            }
        }

        /// <summary>
        /// Procesa los cambios en la colección de reglas de medición.
        /// </summary>
        private void ProcesarCambioColecciónReglasMedición(object c, NotifyCollectionChangedEventArgs d)
        {
            SynchronizationContext ObtenedorDeContextoDeSincronización = SynchronizationContext.Current ?? new SynchronizationContext();

            // Add and Remove defer their work to a queued task, while Reset runs immediately
            // below; any other action, such as Replace or Move, is ignored.
            if (d.Action == NotifyCollectionChangedAction.Add)
            {
                // OfType keeps only ReglaDeMedición items, and ToList snapshots them so the queued
                // task does not read the event arguments later.
                List<ReglaDeMedición> ListaDeReglasDeMedición = d.NewItems?.OfType<ReglaDeMedición>().ToList();

                // The task is tagged as a BIM-model task and given the localized description for
                // adding measurement rules, which the progress display can show.
                TareaAsíncrona TareaAppModel = new TareaAsíncrona(_ancestro, TipoDeTareaAsíncrona.ModelosBim, Resources.MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeReglasDeMedición);
                // Each added rule is indexed against the loaded elements and subscribed to its
                // filter refresh by AñadirReglaDeMedición, inside the queued task.
                TareaAppModel.Tarea = new Task(() => ListaDeReglasDeMedición.ForEach(AñadirReglaDeMedición));

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(TareaAppModel);
            }
            else if (d.Action == NotifyCollectionChangedAction.Remove)
            {
                List<ReglaDeMedición> ListaDeReglasDeMedición = d.OldItems?.OfType<ReglaDeMedición>().ToList();

                TareaAsíncrona TareaAppModel = new TareaAsíncrona(_ancestro, TipoDeTareaAsíncrona.ModelosBim, Resources.MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeReglasDeMedición);
                // Each removed rule leaves the indexes and is unsubscribed by DesvincularReglaDelAlmacén,
                // inside the queued task.
                TareaAppModel.Tarea = new Task(() => ListaDeReglasDeMedición.ForEach(DesvincularReglaDelAlmacén));

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(TareaAppModel);
            }
            else if (d.Action == NotifyCollectionChangedAction.Reset)
            {
                // Reset empties all three rule indexes synchronously before rebuilding the
                // unruled-element index.
                _ReglasDeMediciónPorIdElemento.Clear();
                _ElementosPorReglaDeMedición.Clear();
                _ElementosPorRegla.Clear();

                // With no rules left, every loaded element counts as unruled. Each model therefore
                // gets a new dictionary filled from its _ElementosPorModelo entry. The dictionary
                // object is new, but the hash-set values are the same instances, so later changes
                // to a set show in both indexes.
                foreach (KeyValuePair<MetadatosDeModeloBim, ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>> ElementoDeModelo in _ElementosPorModelo)
                {
                    _ElementosPorRegla.TryAdd(ElementoDeModelo.Key, new ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>(ElementoDeModelo.Value));
                }
            }
        }

        /// <summary>
        /// Procesa los cambios en la colección de conjuntos de selección.
        /// </summary>
        private void ProcesarCambioColecciónDeConjuntosDeSelección(object c, NotifyCollectionChangedEventArgs d)
        {
            if (SynchronizationContext.Current == null)
            {
                SynchronizationContext ObtenedorDeContextoDeSincronización = new SynchronizationContext();
            }

            // Adding a selection set only subscribes to its filter refresh. No entry is put into
            // _ElementosPorConjuntoDeSelección here.
            if (d.Action == NotifyCollectionChangedAction.Add)
            {
                List<ConjuntoDeSelección> ListaDeConjuntosDeSelección = d.NewItems?.OfType<ConjuntoDeSelección>().ToList();

                TareaAsíncrona TareaAppModel = new TareaAsíncrona(_ancestro, TipoDeTareaAsíncrona.ModelosBim, Resources.MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConjuntosDeSelección);
                TareaAppModel.Tarea = new Task(() =>
                {
                    foreach (ConjuntoDeSelección ConjuntoDeSelección in ListaDeConjuntosDeSelección)
                    {
                        ConjuntoDeSelección.FiltroBim.EventoDeRefrescoDeElementosBIM += AlRefrescarElementosDeConjuntoDeSelección;
                    }
                });

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(TareaAppModel);
            }
            else if (d.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removed sets are snapshotted now and handed, one by one, to
                // ProcesarEliminaciónDeConjuntoDeSelección when the queued task runs.
                List<ConjuntoDeSelección> ListaDeConjuntosDeSelección = d.OldItems?.OfType<ConjuntoDeSelección>().ToList();

                TareaAsíncrona TareaAppModel = new TareaAsíncrona(_ancestro, TipoDeTareaAsíncrona.ModelosBim, Resources.MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConjuntoDeSelección);
                TareaAppModel.Tarea = new Task(() =>
                {
                    foreach (ConjuntoDeSelección ConjuntoDeSelección in ListaDeConjuntosDeSelección)
                    {
                        ProcesarEliminaciónDeConjuntoDeSelección(ConjuntoDeSelección);
                    }
                });

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(TareaAppModel);
            }
            else if (d.Action == NotifyCollectionChangedAction.Reset)
            {
                // Reset clears both selection-set indexes directly, without queuing a task and
                // without walking the sets.
                _ConjuntosDeSelecciónPorIdElemento.Clear();
                _ElementosPorConjuntoDeSelección.Clear();
            }
        }

        /// <summary>
        /// Procesa los cambios en la colección de conceptos vinculados.
        /// </summary>
        private void ProcesarCambioColecciónConceptosVinculados(object c, NotifyCollectionChangedEventArgs d)
        {
            SynchronizationContext ObtenedorDeContextoDeSincronización = SynchronizationContext.Current ?? new SynchronizationContext();

            // Linked concepts follow the same pattern as selection sets: subscribe on Add, remove
            // the index entry and unsubscribe on Remove, and clear synchronously on Reset.
            if (d.Action == NotifyCollectionChangedAction.Add)
            {
                List<ConceptoVinculado> ListaDeConceptosVinculados = d.NewItems?.OfType<ConceptoVinculado>().ToList();

                TareaAsíncrona TareaAppModel = new TareaAsíncrona(_ancestro, TipoDeTareaAsíncrona.ModelosBim, Resources.MAMBAlibrary_Tareas_AlmacénDeObjetosBim_AdiciónDeConceptoVinculado);
                TareaAppModel.Tarea = new Task(() =>
                {
                    foreach (ConceptoVinculado Elemento in ListaDeConceptosVinculados)
                    {
                        Elemento.FiltroBim.EventoDeRefrescoDeElementosBIM += AlRefrescarElementosDeConceptoVinculado;
                    }
                });

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(TareaAppModel);
            }
            else if (d.Action == NotifyCollectionChangedAction.Remove)
            {
                List<ConceptoVinculado> ListaDeConceptosVinculados = d.OldItems?.OfType<ConceptoVinculado>().ToList();

                TareaAsíncrona TareaAppModel = new TareaAsíncrona(_ancestro, TipoDeTareaAsíncrona.ModelosBim, Resources.MAMBAlibrary_Tareas_AlmacénDeObjetosBim_EliminaciónDeConceptoVinculado);
                TareaAppModel.Tarea = new Task(() =>
                {
                    foreach (ConceptoVinculado Elemento in ListaDeConceptosVinculados)
                    {
                        ProcesarEliminaciónDeCVL(Elemento);
                    }
                });

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(TareaAppModel);
            }
            else if (d.Action == NotifyCollectionChangedAction.Reset)
            {
                // Only the concept-to-element index is cleared; no handlers are detached here.
                _ElementoPorConceptoVinculado.Clear();
            }
        }

        /// <summary>
        /// Procesa la eliminación de un elemento BIM específico.
        /// </summary>
        private void EliminarElementoBimDeColecciones(ElementoBim c)
        {
            // Both per-identifier lookups are keyed by the element's universal identifier. The
            // second call reuses the same out variable, and the removed values are discarded.
            _ReglasDeMediciónPorIdElemento.TryRemove(c.IdentificadorUniversal, out ConcurrentHashSet<IContenedorDeFiltroBim> ConjuntoDeSeleccionesRelacionadas);

            _ConjuntosDeSelecciónPorIdElemento.TryRemove(c.IdentificadorUniversal, out ConjuntoDeSeleccionesRelacionadas);

            // The identifier is then removed from every per-rule, per-set and per-concept map.
            // _ElementosPorModelo and _ElementosPorRegla are not changed here.
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(_ElementosPorReglaDeMedición, d =>
                {
                    d.Value.TryRemove(c.IdentificadorUniversal, out _);
                });

                Parallel.ForEach(_ElementosPorConjuntoDeSelección, d =>
                {
                    d.Value.TryRemove(c.IdentificadorUniversal, out _);
                });

                Parallel.ForEach(_ElementoPorConceptoVinculado, d =>
                {
                    d.Value.TryRemove(c.IdentificadorUniversal, out _);
                });
            }
            else
            {
                foreach (KeyValuePair<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>> Elemento in _ElementosPorReglaDeMedición)
                {
                    Elemento.Value.TryRemove(c.IdentificadorUniversal, out _);
                }

                foreach (KeyValuePair<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>> Elemento in _ElementosPorConjuntoDeSelección)
                {
                    Elemento.Value.TryRemove(c.IdentificadorUniversal, out _);
                }

                foreach (KeyValuePair<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ElementoBim>> Elemento in _ElementoPorConceptoVinculado)
                {
                    Elemento.Value.TryRemove(c.IdentificadorUniversal, out _);
                }
            }

            // The element is finally taken out of the current selection, after the indexes no
            // longer refer to it.
            Selección.QuitarElementoDeSelección(c);
        }

        /// <summary>
        /// Obtiene una colección con todos los elementos BIM del documento.
        /// </summary>
        public IEnumerable<ElementoBim> ObtenerElementos()
        {
            // Flattens models, then identifiers, then element sets. The result is lazy, so it
            // reflects the dictionaries at the moment it is enumerated.
            return _ElementosPorModelo.SelectMany(e => e.Value.SelectMany(f => f.Value));
        }

        /// <summary>
        /// Obtiene una colección con los elementos BIM de un modelo concreto.
        /// </summary>
        public Boolean ObtenerElementos(MetadatosDeModeloBim modeloBim, out IEnumerable<ElementoBim> elementos)
        {
            Boolean ParoDeModeloEncontrado;

            // The assignment inside the condition keeps the lookup result. For an unknown model
            // the method returns false and sets elementos to null.
            if (ParoDeModeloEncontrado = _ElementosPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> ListasDeElementosBimPorIdentificador))
            {
                elementos = ListasDeElementosBimPorIdentificador.SelectMany(e => e.Value);
            }
            else
            {
                elementos = null;
            }

            return ParoDeModeloEncontrado; ;
        }

        /// <summary>
        /// Obtiene una colección con los elementos BIM relacionados con una colección específica de ids BIM.
        /// </summary>
        public IEnumerable<ElementoBim> ObtenerElementos(IEnumerable<string> identificadoresDeElementos)
        {
            // A concurrent hash set lets the parallel branch add from many threads. It also keeps
            // an element only once if two identifiers lead to it.
            ConcurrentHashSet<ElementoBim> ColecciónDeElementosOriginales = new ConcurrentHashSet<ElementoBim>();

            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(identificadoresDeElementos, IdentificadorDeElementoBim =>
                {
                    // Each identifier is searched across all models. The overload copies any hits
                    // into a fresh set, which AddRange then merges into the result.
                    if (ObtenerElementos(IdentificadorDeElementoBim, out ConcurrentHashSet<ElementoBim> ListaDeElementosBim))
                    {
                        ColecciónDeElementosOriginales.AddRange(ListaDeElementosBim);
                    }
                });
            }
            else
            {
                foreach (string IdentificadorDeElementoBim in identificadoresDeElementos)
                {
                    if (ObtenerElementos(IdentificadorDeElementoBim, out ConcurrentHashSet<ElementoBim> ListaDeElementosBim))
                    {
                        ColecciónDeElementosOriginales.AddRange(ListaDeElementosBim);
                    }
                }
            }

            return ColecciónDeElementosOriginales;
        }

        /// <summary>
        /// Obtiene una colección con los elementos BIM relacionados con una colección específica de ids BIM de un modelo BIM concreto.
        /// </summary>
        public IEnumerable<ElementoBim> ObtenerElementos(IEnumerable<KeyValuePair<MetadatosDeModeloBim, IEnumerable<string>>> colecciónDeElementosPorModelo)
        {
            ConcurrentHashSet<ElementoBim> ColecciónDeElementosOriginales = new ConcurrentHashSet<ElementoBim>();

            foreach (KeyValuePair<MetadatosDeModeloBim, IEnumerable<string>> Modelo in colecciónDeElementosPorModelo)
            {
                // Models missing from the store are skipped, so their identifiers add nothing.
                // Present models are searched per identifier, restricted to that model.
                if (_ElementosPorModelo.ContainsKey(Modelo.Key))
                {
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        Parallel.ForEach(Modelo.Value, IdentificadorDeElementoBim =>
                        {
                            // This overload returns the stored set itself. AddRange copies its
                            // elements into the result, so the stored set is not shared with the
                            // caller.
                            if (ObtenerElementos(IdentificadorDeElementoBim, Modelo.Key, out ConcurrentHashSet<ElementoBim> ListaDeElementosBim))
                            {
                                ColecciónDeElementosOriginales.AddRange(ListaDeElementosBim);
                            }
                        });
                    }
                    else
                    {
                        foreach (string IdentificadorDeElementoBim in Modelo.Value)
                        {
                            if (ObtenerElementos(IdentificadorDeElementoBim, Modelo.Key, out ConcurrentHashSet<ElementoBim> ListaDeElementosBim))
                            {
                                ColecciónDeElementosOriginales.AddRange(ListaDeElementosBim);
                            }
                        }
                    }
                }
            }

            return ColecciónDeElementosOriginales;
        }

        /// <summary>
        /// Obtiene una colección de elementos BIM relacionados con la colección nativa específica.
        /// </summary>
        public IEnumerable<ElementoBim> ObtenerElementos(IEnumerable<IElementoBim> colecciónDeElementosOriginales)
        {
            // A null input gives an empty list. Otherwise each native element is looked up by its
            // Identificador across all models, and null entries are dropped. There is no
            // deduplication here, so an element reached twice appears twice. The query is lazy.
            return colecciónDeElementosOriginales?.SelectMany(e => ObtenerElementos(e.Identificador, out ConcurrentHashSet<ElementoBim> ElementosEncontrados) ? ElementosEncontrados : Enumerable.Empty<ElementoBim>()).Where(e => e != null) ?? new List<ElementoBim>();
        }

        /// <summary>
        /// Obtiene todos los elementos BIM que no están relacionados con ninguna regla de medición.
        /// </summary>
        public IEnumerable<ElementoBim> ObtenerElementosNoReglados()
        {
            // Reads the unruled-element index, which Reset fills from the per-model data.
            // AsParallel makes the final flattening run in parallel, so the order of the results
            // is not guaranteed.
            return _ElementosPorRegla.SelectMany(e => e.Value.Values).AsParallel().SelectMany(f => f).Where(e => e != null);
        }

        /// <summary>
        /// Obtiene todos los elementos nativos que no están relacionados con ninguna regla de medición.
        /// </summary>
        public IEnumerable<IElementoBim> ObtenerElementosNativosNoReglados()
        {
            // Maps each unruled element back to its native element through
            // ObtenerElementoOriginal, keeping the lazy, parallel query.
            return ObtenerElementosNoReglados().Select(e => e.ObtenerElementoOriginal());
        }

        /// <summary>
        /// Obtiene una colección de elementos BIM por su id.
        /// </summary>
        public Boolean ObtenerElementos(String identificador, out ConcurrentHashSet<ElementoBim> elementos)
        {
            // The out set is always a new instance, never null, so callers can add to it. For
            // example, identifier "A" present in two models with one element each yields a set of
            // 2 and returns true.
            elementos = new ConcurrentHashSet<ElementoBim>();

            foreach (ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> DiccionarioDeListasDeElementosBimPorModeloBim in _ElementosPorModelo.Values)
            {
                if (DiccionarioDeListasDeElementosBimPorModeloBim.TryGetValue(identificador, out ConcurrentHashSet<ElementoBim> ListaDeElementosBim))
                {
                    foreach (ElementoBim ElementoEncontrado in ListaDeElementosBim)
                    {
                        elementos.Add(ElementoEncontrado);
                    }
                }
            }

            // Returns true only if at least one model held the identifier with a non-empty set.
            return elementos.Any();
        }

        /// <summary>
        /// Obtiene una colección de elementos BIM por su id y por el identificador del modelo (necesario ya que puede haber objetos con el mismo id en diferentes modelos de un mismo documento).
        /// </summary>
        public Boolean ObtenerElementos(String identificador, MetadatosDeModeloBim modeloBim, out ConcurrentHashSet<ElementoBim> elementos)
        {
            // elementos stays null unless both lookups succeed. A null or empty identifier returns
            // false without touching the dictionaries.
            elementos = null;

            // The short-circuit order skips the inner lookup when the model is missing. On success
            // the out value is the stored set itself, so changes made by a caller alter the index.
            return !string.IsNullOrEmpty(identificador) && _ElementosPorModelo.TryGetValue(modeloBim, out ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>> DiccionarioDeListasDeElementosBimPorModeloBim) && DiccionarioDeListasDeElementosBimPorModeloBim.TryGetValue(identificador, out elementos);
        }
    }
}
