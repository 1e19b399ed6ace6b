/*
 * Keeps concurrent indexes that link BIM elements to measurement rules, selection sets and linked
 * concepts, so element data need not live in the internal document. Rules and sets are indexed
 * both ways: filter to elements keyed by universal identifier, and element identifier to filters.
 * Linked concepts are indexed one way only. The add methods create any missing inner collection
 * before inserting, and the remove methods prune inner collections once they empty. Adding an
 * element to a rule takes it out of a per-model record of elements held by no rule, and removing
 * it from its last rule puts it back. The remaining methods flatten these indexes for callers,
 * hook refresh handlers onto filters, start loading and rule recalculation on the thread pool, and
 * hide spaces and openings of a model.
 */
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using ConcurrentCollections;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que sirve como almacén de información de elementos para que no tengan que guardarse
    /// en el documento interno.
    /// </summary>
    public partial class AlmacénDeElementosBim : NotificaciónAVistas
    {
        /// <summary>
        /// Método que devuelve los elementos por
        /// regla o por regla filtrada.
        /// </summary>
        /// <param name="códigosDeReglasDeMedición">Parámetro opcional. Si no los pasas los filtra
        /// todos.</param>
        public IEnumerable<ElementoBim> ObtenerElementosPorRegla(
            IEnumerable<IContenedorDeFiltroBim> códigosDeReglasDeMedición = null)
        {
            // A null argument means every rule. The result is a deferred query over the live
            // dictionaries, so it reflects later changes. An element held by two rules appears
            // twice.
            if (códigosDeReglasDeMedición == null)
            {
                return _ElementosPorReglaDeMedición.Values.SelectMany(x => x.Values.SelectMany(y => y));
            }

            else
            {
                // An empty argument gives an empty list, not every rule. The hash set merges
                // elements shared by several requested rules, and codes with no entry are skipped.
                HashSet<ElementoBim> elementosEnReglasCalculables =
                    new HashSet<ElementoBim>();

                foreach (var códigoDeReglaDeMedición in códigosDeReglasDeMedición)
                {
                    if (_ElementosPorReglaDeMedición.TryGetValue(
                        códigoDeReglaDeMedición,
                        out var elementosPorRegla))
                    {
                        elementosEnReglasCalculables.AddRange(
                            elementosPorRegla.Values.SelectMany(x => x));
                    }
                }

                // Materialised into a list, so unlike the null branch this is a snapshot taken at
                // call time.
                return elementosEnReglasCalculables.ToList();
            }
        }

        public IEnumerable<ConjuntoDeSelección> ObtenerConjuntos()
        {
            // Keys of any other IContenedorDeFiltroBim type are dropped. Sets whose last element
            // was removed were pruned from the index, so they are not returned.
            return _ElementosPorConjuntoDeSelección.Keys
                .OfType<ConjuntoDeSelección>();
        }

        public ICollection<IContenedorDeFiltroBim> ObtenerConjuntosPorElemento(ElementoBim elemento)
        {
            // When the element is indexed, the stored set itself is returned, so changes to it
            // alter the index. Otherwise a fresh empty set is returned.
            if (!_ConjuntosDeSelecciónPorIdElemento
                .TryGetValue(elemento.IdentificadorUniversal, out var conjuntos))
            {
                return new ConcurrentHashSet<IContenedorDeFiltroBim>();
            }

            return conjuntos;
        }

        public IEnumerable<ElementoBim> ObtenerElementosPorConceptoVinculado(
            IContenedorDeFiltroBim conceptoVinculado)
        {
            if (!_ElementoPorConceptoVinculado
                .TryGetValue(conceptoVinculado, out var elementos))
            {
                return new List<ElementoBim>();
            }

            // Deferred query over the concept's live dictionary. Only an unknown concept gets a
            // new empty list.
            return elementos.Values.Distinct();
        }

        public ImmutableHashSet<ElementoBim> ObtenerElementosPorConceptoVinculado(
            IEnumerable<IContenedorDeFiltroBim> conceptosVinculados)
        {
            // Union over all requested concepts. Unknown concepts add nothing, and duplicates
            // shared between concepts collapse into one.
            HashSet<ElementoBim> elementos = new HashSet<ElementoBim>();
            foreach(var conceptoVincu in conceptosVinculados)
            {
                if(_ElementoPorConceptoVinculado.TryGetValue(conceptoVincu,
                    out var elem))
                {
                    elementos.AddRange(elem.Values);
                }
            }

            // Immutable snapshot, so later index changes do not show through.
            return elementos.ToImmutableHashSet();
        }

        public ICollection<ElementoBim> ObtenerElementosPorConjunto(
            IContenedorDeFiltroBim conjunto)
        {
            if (!_ElementosPorConjuntoDeSelección.TryGetValue(
            conjunto,
            out var d))
            {
                return new List<ElementoBim>();
            }

            // Flattens every identifier's set for this set into a list copied at call time.
            return d
                .SelectMany(x => x.Value).ToList();
        }

        public ImmutableHashSet<ElementoBim> ObtenerElementosPorConjunto(
            IEnumerable<IContenedorDeFiltroBim> conjuntos)
        {
            // Same merge as the rule overload: one copy per element across all requested sets.
            HashSet<ElementoBim> elementosEnReglasCalculables =
                new HashSet<ElementoBim>();

            foreach (var códigoDeConjunto in conjuntos)
            {
                if (_ElementosPorConjuntoDeSelección.TryGetValue(
                    códigoDeConjunto,
                    out var elementosPorConjunto))
                {
                    elementosEnReglasCalculables.AddRange(
                        elementosPorConjunto.Values.SelectMany(x => x));
                }
            }

            return elementosEnReglasCalculables.ToImmutableHashSet();
        }

        public bool DebeDesactivarseElBotónMedir()
        {
            // Returns false (button enabled) only when there is at least one rule, at least one
            // model has a null TieneElementos, and editing in the concept tree is allowed. For
            // example, two rules, one model with TieneElementos null, and editing allowed give
            // false. With no rules the result is true regardless of models.
            if (_ancestro.ReglasDeMedición.Any() && _ancestro.ModelosBim.Any() &&
                _ancestro.ModelosBim.Any(x => x.TieneElementos == null))
            {
                return !ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            }
            else
            {
                return true;
            }
        }

        public void SuscripciónAEventosDeRefrescoDeElementosBim()
        {
            // Each handler is unsubscribed before it is subscribed, so repeated calls leave one
            // subscription per filter. Rules and sets without a filter (yet: a set whose exported
            // document is being read back) are skipped.
            foreach (var regla in _ancestro.ReglasDeMedición)
            {
                if (regla.FiltroBim == null)
                    continue;

                regla.FiltroBim.EventoDeRefrescoDeElementosBIM -=
                    AlRefrescarElementosDeReglaDeMedición;
                regla.FiltroBim.EventoDeRefrescoDeElementosBIM +=
                    AlRefrescarElementosDeReglaDeMedición;
            }

            foreach (var conjunto in _ancestro.ConjuntosDeSelección)
            {
                if (conjunto.FiltroBim == null)
                    continue;

                conjunto.FiltroBim.EventoDeRefrescoDeElementosBIM -=
                    AlRefrescarElementosDeConjuntoDeSelección;
                conjunto.FiltroBim.EventoDeRefrescoDeElementosBIM +=
                    AlRefrescarElementosDeConjuntoDeSelección;
            }

            // Linked concepts are reached through their rules. A concept linked to two rules is
            // visited twice, but unsubscribing first still leaves a single handler.
            foreach (var conceptoVisual in _ancestro.ReglasDeMedición.SelectMany(x => x.ConceptosVinculados))
            {
                ((IContenedorDeFiltroBim)conceptoVisual).FiltroBim.EventoDeRefrescoDeElementosBIM -=
                    AlRefrescarElementosDeConceptoVinculado;
                ((IContenedorDeFiltroBim)conceptoVisual).FiltroBim.EventoDeRefrescoDeElementosBIM +=
                    AlRefrescarElementosDeConceptoVinculado;
            }
        }

        public void AñadirElementoAReglas(IContenedorDeFiltroBim reglaAsociada,
            ElementoBim elementoAAñadir)
        {
            // ContainsKey then TryAdd can race with another thread. If it does, TryAdd fails and
            // the TryGetValue below picks up whichever dictionary won.
            if (!_ElementosPorReglaDeMedición.ContainsKey(reglaAsociada))
            {
                _ElementosPorReglaDeMedición.TryAdd(reglaAsociada,
                    new ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>());
            }

            // Backward index entry (element to rules), created on demand in the same way.
            if (!_ReglasDeMediciónPorIdElemento.ContainsKey(elementoAAñadir.IdentificadorUniversal))
            {
                _ReglasDeMediciónPorIdElemento.TryAdd(elementoAAñadir.IdentificadorUniversal,
                    new ConcurrentHashSet<IContenedorDeFiltroBim>());
            }

            if (_ElementosPorReglaDeMedición.TryGetValue(reglaAsociada, out var diccionario))
            {
                // TryAdd keeps an existing entry: if this identifier is already in the rule, the
                // stored set stays as it was and the new object is not added.
                diccionario.TryAdd(elementoAAñadir.IdentificadorUniversal,
                    new ConcurrentHashSet<ElementoBim>() { elementoAAñadir });
            }

            if (_ReglasDeMediciónPorIdElemento.TryGetValue(elementoAAñadir.IdentificadorUniversal,
                    out var conjRegla))
            {
                // Records the rule against the element, so EliminarElementoDeReglas can tell when
                // the element has left its last rule.
                conjRegla.Add(reglaAsociada);
            }

            // Once a rule holds the element, it leaves the per-model record of rule-less elements,
            // which is keyed by Identificador. The model entry is dropped when its last element
            // goes. This reverses the final step of EliminarElementoDeReglas.
            if (_ElementosPorRegla.TryGetValue(elementoAAñadir.Modelo, out var d))
            {
                if (d.TryRemove(elementoAAñadir.Identificador, out _))
                {
                    if (d.IsEmpty)
                    {
                        _ElementosPorRegla.TryRemove(elementoAAñadir.Modelo, out _);
                    }
                }
            }
        }

        public void AñadirElementoAConjuntos(IContenedorDeFiltroBim conjuntoAsociado,
            ElementoBim elementoAAñadir)
        {
            // Same two-way pattern as AñadirElementoAReglas. Sets have no per-model record, so
            // nothing more is updated.
            if (!_ElementosPorConjuntoDeSelección.ContainsKey(conjuntoAsociado))
            {
                _ElementosPorConjuntoDeSelección.TryAdd(conjuntoAsociado,
                    new ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>());
            }

            if (!_ConjuntosDeSelecciónPorIdElemento.ContainsKey(elementoAAñadir.IdentificadorUniversal))
            {
                _ConjuntosDeSelecciónPorIdElemento.TryAdd(elementoAAñadir.IdentificadorUniversal,
                    new ConcurrentHashSet<IContenedorDeFiltroBim>());
            }

            if (_ElementosPorConjuntoDeSelección.TryGetValue(conjuntoAsociado,
                out var diccionario))
            {
                diccionario.TryAdd(elementoAAñadir.IdentificadorUniversal,
                    new ConcurrentHashSet<ElementoBim>() { elementoAAñadir });
            }

            if (_ConjuntosDeSelecciónPorIdElemento.TryGetValue(elementoAAñadir.IdentificadorUniversal,
                out var d))
            {
                d.Add(conjuntoAsociado);
            }
        }

        public void AñadirElementoAConceptosVinculados(
            IContenedorDeFiltroBim conceptoVinculadoAsociado,
            ElementoBim elementoAAñadir)
        {
            // Linked concepts keep one element per universal identifier and no backward index. A
            // second element with the same identifier is ignored by TryAdd.
            if (!_ElementoPorConceptoVinculado.ContainsKey(conceptoVinculadoAsociado))
            {
                _ElementoPorConceptoVinculado.TryAdd(conceptoVinculadoAsociado,
                    new ConcurrentDictionary<IdentificadorDeElementoBim, ElementoBim>());
            }

            if (_ElementoPorConceptoVinculado.TryGetValue(conceptoVinculadoAsociado,
                out var diccionario))
            {
                diccionario.TryAdd(elementoAAñadir.IdentificadorUniversal,
                    elementoAAñadir);
            }
        }

        public void EliminarElementoDeReglas(IContenedorDeFiltroBim reglaAsociada,
            ElementoBim elementoAEliminar)
        {
            // Backward index first. The element's entry is removed when this was its last rule, so
            // ObtenerConjuntosPorElemento-style lookups fall back to empty.
            if (_ReglasDeMediciónPorIdElemento.TryGetValue(elementoAEliminar.IdentificadorUniversal,
                out var conjRegla))
            {
                if (conjRegla.TryRemove(reglaAsociada))
                {
                    if (conjRegla.IsEmpty)
                    {
                        _ReglasDeMediciónPorIdElemento.TryRemove(elementoAEliminar.IdentificadorUniversal,
                            out _);
                    }
                }
            }

            // Later steps run only if this rule really held the element. A call for an element the
            // rule never had leaves _ElementosPorRegla untouched.
            if (_ElementosPorReglaDeMedición.TryGetValue(reglaAsociada,
                out var diccionario))
            {
                if (diccionario.TryRemove(elementoAEliminar.IdentificadorUniversal,
                    out _))
                {
                    // This flag decides whether the element goes back into _ElementosPorRegla, the
                    // per-model record of elements that no rule holds.
                    bool leSigueQuedandoLasReglasAlModelo = false;

                    // The rule's entry is pruned before the search. The search also skips
                    // reglaAsociada by comparison, so only the other rules are checked.
                    if (diccionario.IsEmpty)
                    {
                        _ElementosPorReglaDeMedición.TryRemove(reglaAsociada, out _);
                    }

                    // The parallel scan is used only when the machine has at least the configured
                    // minimum number of cores. Otherwise the sequential loop below does the same
                    // check.
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo
                    .InstanciaÚnicaDeConfiguración
                    .NúmeroMínimoDeCoresParalelismo)
                    {
                        System.Threading.Tasks.Parallel.ForEach(
                        _ElementosPorReglaDeMedición.Keys, (x, estadoParalelo) =>
                        {
                            //this check is to ensure that the iterator does not check the itered one.
                            if (x != reglaAsociada &&
                            _ElementosPorReglaDeMedición.TryGetValue(
                                x,
                                out var diccionarioRegla))
                            {
                                if (diccionarioRegla.ContainsKey(
                                    elementoAEliminar.IdentificadorUniversal))
                                {
                                    leSigueQuedandoLasReglasAlModelo = true;
                                    // Break stops new iterations from being scheduled, but
                                    // iterations already running may still finish. They only ever
                                    // write true, so the flag ends true if any other rule holds
                                    // the element.
                                    estadoParalelo.Break();
                                }
                            }
                        });
                    }
                    else
                    {
                        // Example: E is held by rules R1 and R2. Removing E from R1 finds it under
                        // R2, so the flag is true and E is not recorded under its model. Removing
                        // it later from R2 finds no other rule, so E is recorded under E.Modelo
                        // with key E.Identificador.
                        foreach (var x in _ElementosPorReglaDeMedición.Keys)
                        {
                            if (x != reglaAsociada &&
                            _ElementosPorReglaDeMedición.TryGetValue(
                                x,
                                out var diccionarioRegla))
                            {
                                if (diccionarioRegla.ContainsKey(
                                    elementoAEliminar.IdentificadorUniversal))
                                {
                                    leSigueQuedandoLasReglasAlModelo = true;
                                    break;
                                }
                            }
                        }
                    }

                    // The element is recorded under its model only when no other rule in
                    // _ElementosPorReglaDeMedición holds it. The record is keyed by Identificador, not by
                    // IdentificadorUniversal. If that key is already there, TryAdd keeps the
                    // existing set and does not add this element.
                    if (!leSigueQuedandoLasReglasAlModelo)
                    {
                        if (!_ElementosPorRegla.ContainsKey(elementoAEliminar.Modelo))
                        {
                            _ElementosPorRegla.TryAdd(elementoAEliminar.Modelo,
                                new ConcurrentDictionary<string, ConcurrentHashSet<ElementoBim>>());
                        }

                        if (_ElementosPorRegla.TryGetValue(elementoAEliminar.Modelo,
                            out var d))
                        {
                            d.TryAdd(elementoAEliminar.Identificador,
                                new ConcurrentHashSet<ElementoBim>() { elementoAEliminar });
                        }
                    }
                }
            }
        }

        public void EliminarElementoDeConjuntos(IContenedorDeFiltroBim conjuntoAsociado,
            ElementoBim elementoAEliminar)
        {
            if (_ConjuntosDeSelecciónPorIdElemento.TryGetValue(elementoAEliminar.IdentificadorUniversal,
                out var conjRegla))
            {
                // Unlike the rule version, pruning runs whether or not the set was found in the
                // element's collection.
                conjRegla.TryRemove(conjuntoAsociado);

                if (conjRegla.IsEmpty)
                {
                    _ConjuntosDeSelecciónPorIdElemento.TryRemove(
                        elementoAEliminar.IdentificadorUniversal, out _);
                }
            }

            if (_ElementosPorConjuntoDeSelección.TryGetValue(conjuntoAsociado,
                out var diccionario))
            {
                // Pruning runs even when the identifier was absent, so an already-empty dictionary
                // for this set is dropped too.
                diccionario.TryRemove(elementoAEliminar.IdentificadorUniversal,
                    out _);

                if (diccionario.IsEmpty)
                {
                    _ElementosPorConjuntoDeSelección.TryRemove(
                        conjuntoAsociado, out _);
                }
            }
        }

        public void EliminarElementoDeConceptosVinculados(
            IContenedorDeFiltroBim conceptoVinculadoAsociado,
            ElementoBim elementoAEliminar)
        {
            if (_ElementoPorConceptoVinculado.TryGetValue(conceptoVinculadoAsociado,
                out var diccionario))
            {
                // The concept entry is pruned only when this call removed the concept's last
                // element.
                if (diccionario.TryRemove(elementoAEliminar.IdentificadorUniversal,
                    out _))
                {
                    if (diccionario.IsEmpty)
                    {
                        _ElementoPorConceptoVinculado.TryRemove(
                            conceptoVinculadoAsociado, out _);
                    }
                }
            }
        }

        /// <summary>
        /// async void gives the caller no task, so control returns to the caller at the await and
        /// completion cannot be awaited.
        /// </summary>
        public async void RellenarParámetros(MetadatosDeModeloBim modeloAProcesar,
            TareaAsíncrona tareaDondeSeEjecutaElMétodo,
            int tamañoDelPaquete)
        {
            // Cancellation is checked only once, before loading starts, and only for tasks that
            // show a cancel button. A request marks the task as failed and skips the load
            // entirely.
            if (tareaDondeSeEjecutaElMétodo.MostrarBotónDeCancelación
                && tareaDondeSeEjecutaElMétodo.PeticionDeCancelacion != null
                && tareaDondeSeEjecutaElMétodo.PeticionDeCancelacion.IsCancellationRequested)
            {
                tareaDondeSeEjecutaElMétodo.Fracasado = true;
                return;
            }

            //Using Task.Run to avoid freezing the UI while in the local thread
            await Task.Run(async () =>
            {
                // Loading runs on a thread-pool thread in packages of tamañoDelPaquete elements.
                AlmacenarElementosBim(modeloAProcesar, tareaDondeSeEjecutaElMétodo, tamañoDelPaquete);
            }).ConfigureAwait(false);
        }

        public async void VolverACalcularReglas(
            IEnumerable<IContenedorDeFiltroBim> conjuntosOReglasASeleccionarAlFinalizar)
        {
            // With no rules nothing happens, not even task creation.
            if (_ancestro.ReglasDeMedición.Any())
            {
                TareaAsíncrona tarea = new TareaAsíncrona(_ancestro, Constantes.TipoDeTareaAsíncrona.ModelosBim,
                    $"Calculating rules... ({Environment.ProcessorCount} threads)",
                    true);

                // Measurement runs on the thread pool. The given rules or sets are passed along so
                // they can be selected once it ends.
                await Task.Run(() => RealizarMediciónSobreBimSiCorresponde(conjuntosOReglasASeleccionarAlFinalizar));
            }
        }

        public void OcutarCategoríasPredefinidas(MetadatosDeModeloBim modeloBim)
        {
            ObtenerCategoríasDeModelo(modeloBim, out var categorías);

            HashSet<IElementoBim> categoríasOcultables =
                new HashSet<IElementoBim>();

            // Spaces are hidden on load only when the configuration asks for it, and openings are
            // handled the same way below.
            if (ConfiguraciónDeModelo
                .InstanciaÚnicaDeConfiguración
                .DesactivarEspaciosAlCargar)
            {
                categoríasOcultables.AddRange(
                    modeloBim.ObtenerEspacios()
                    );
            }

            if (ConfiguraciónDeModelo
                .InstanciaÚnicaDeConfiguración
                .DesactivarHuecosAlCargar)
            {
                categoríasOcultables.AddRange(
                    modeloBim.ObtenerHuecos()
                    );
            }

            // Both kinds are hidden in one call. With neither option set, an empty set is passed.
            Selección
                .OcultarElemento(categoríasOcultables);
        }
    }
}
