/*
 * Keeps the BIM elements of loaded models indexed per model and by kind, and tracks which elements
 * belong to each measurement rule, selection set and linked concept according to their filter
 * conditions. When a rule, set or concept is registered, its members are matched immediately if
 * any condition selects values, and a handler is attached to its filter's refresh event. Each
 * refresh builds a TareaAsíncrona around a background recomputation, registers it with the
 * progress singleton, and posts the resulting processing state back to the synchronization context
 * captured when the refresh began. Changes to the model collection go to the selection or to model
 * removal, and counts and levels are computed on each read.
 */
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    #region Clases

    public partial class AlmacénDeElementosBim : NotificaciónAVistas
    {
        #region Eventos

        public event EventoDeAlmacénBim EventoDeEstructuraJerárquicaCompletada;

        #endregion

        #region Miembros

        /// <summary>
        /// Owner passed to every TareaAsíncrona this class creates for filter refreshes.
        /// </summary>
        private readonly Documento _ancestro;
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ElementoBim> _MetadatosDeModelosBim;
        /// <summary>
        /// Per model, a string key maps to a set of elements; the Número... properties count these
        /// keys, not the elements inside the sets.
        /// </summary>
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<String, ConcurrentHashSet<ElementoBim>>> _ElementosPorModelo;
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<String, ConcurrentHashSet<ElementoBim>>> _HuecosPorModelo;
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<String, ConcurrentHashSet<ElementoBim>>> _NivelesPorModelo;
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<String, ConcurrentHashSet<ElementoBim>>> _EspaciosPorModelo;
        /// <summary>
        /// Unlike the other per-model maps, each key holds a single element, so
        /// NúmeroDeMaterialesBim equals the number of stored materials.
        /// </summary>
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<String, ElementoBim>> _MaterialesPorModelo;
        private SelecciónDeElementosBim _selección;
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<String, ICategoríaBim>> _CategoríasPorModelo;
        /// <summary>
        /// Membership of each measurement rule, grouped by element id;
        /// _ReglasDeMediciónPorIdElemento is keyed the other way, from an element id to its rules.
        /// EliminarElementosDeContenedor and DesvincularReglaDelAlmacén read this map to decide
        /// what to remove.
        /// </summary>
        private readonly ConcurrentDictionary<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>> _ElementosPorReglaDeMedición;
        private readonly ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<IContenedorDeFiltroBim>> _ReglasDeMediciónPorIdElemento;
        private readonly ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentDictionary<String, ConcurrentHashSet<ElementoBim>>> _ElementosPorRegla;
        /// <summary>
        /// Same layout as the rule maps, for selection sets; _ConjuntosDeSelecciónPorIdElemento is
        /// keyed from element id to sets.
        /// </summary>
        private readonly ConcurrentDictionary<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<ElementoBim>>> _ElementosPorConjuntoDeSelección;
        private readonly ConcurrentDictionary<IdentificadorDeElementoBim, ConcurrentHashSet<IContenedorDeFiltroBim>> _ConjuntosDeSelecciónPorIdElemento;
        /// <summary>
        /// Linked-concept membership keeps one element per id rather than a set; its keys also
        /// serve AñadirConceptoVinculado as the check for an already registered concept.
        /// </summary>
        private readonly ConcurrentDictionary<IContenedorDeFiltroBim, ConcurrentDictionary<IdentificadorDeElementoBim, ElementoBim>> _ElementoPorConceptoVinculado;
        private bool _procesandoAlmacénDeElementosBim;
        private bool _seEstánProcesandoParámetros;

        #endregion

        #region Propiedades

        public IReadOnlyCollection<ElementoBim> NivelesBim
        {
            get
            {
                // Builds a new list on every read by flattening each model's level sets, so the
                // caller gets a snapshot that later changes to _NivelesPorModelo do not alter.
                return new ReadOnlyCollection<ElementoBim>(
                                                           _NivelesPorModelo
                                                               .SelectMany(selector: par => par.Value.SelectMany(selector: _ => _.Value))
                                                               .ToList());
            }
        }

        public SelecciónDeElementosBim Selección
        {
            get { return _selección; }
            private set { _selección = value; }
        }

        public Int32 NúmeroDeElementosBim
        {
            get
            {
                // Sums, over models, the key count of each inner dictionary: a model whose map has
                // keys A (3 elements) and B (1 element) adds 2, not 4. With no models the result
                // is the seed, 0.
                return _ElementosPorModelo.Values.Aggregate(seed: 0, func: (total, elementos) => total + elementos.Count);
            }
        }

        public Int32 NúmeroDeHuecosBim
        {
            get { return _HuecosPorModelo.Values.Aggregate(seed: 0, func: (total, huecos) => total + huecos.Count); }
        }

        public Int32 NúmeroDeNivelesBim
        {
            get { return _NivelesPorModelo.Values.Aggregate(seed: 0, func: (total, niveles) => total + niveles.Count); }
        }

        public Int32 NúmeroDeEspaciosBim
        {
            get { return _EspaciosPorModelo.Values.Aggregate(seed: 0, func: (total, espacios) => total + espacios.Count); }
        }

        public Int32 NúmeroDeMaterialesBim
        {
            get { return _MaterialesPorModelo.Values.Aggregate(seed: 0, func: (total, materiales) => total + materiales.Count); }
        }

        public Int32 NúmeroDeCategoríasBim
        {
            get { return _CategoríasPorModelo.Values.Aggregate(seed: 0, func: (total, categorías) => total + categorías.Count); }
        }

        public Boolean ProcesandoAlmacénDeElementosBim
        {
            set
            {
                // Only a real change updates the field and raises the notification, so repeated
                // assignments of the same value, as each finished refresh makes, cause no view
                // update.
                if (value != _procesandoAlmacénDeElementosBim)
                {
                    _procesandoAlmacénDeElementosBim = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ProcesandoAlmacénDeElementosBim));
                }
            }
            get { return _procesandoAlmacénDeElementosBim; }
        }

        public Boolean SeEstánProcesandoParámetros
        {
            set
            {
                // Same change-only notification rule as ProcesandoAlmacénDeElementosBim.
                if (value != _seEstánProcesandoParámetros)
                {
                    _seEstánProcesandoParámetros = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(SeEstánProcesandoParámetros));
                }
            }
            get { return _seEstánProcesandoParámetros; }
        }

        #endregion

        #region Métodos

        #region Privados

        private void ElementoBimProcesado(ElementoBim elemento)
        {
        }

        private void AlRefrescarElementosDeReglaDeMedición(Object sender, EventArgs e)
        {
            // Senders that are not a FiltroBim are ignored; the task returned by ProcesarFiltro is
            // discarded here, as it is already registered for progress tracking.
            if (sender is FiltroBim filtro)
            {
                ProcesarFiltro(filtro);
            }
        }

        private void AlRefrescarElementosDeConjuntoDeSelección(Object sender, EventArgs e)
        {
            // Identical to the rule handler; ProcesarFiltro decides from the filter's Ancestro
            // whether the container is a rule or a set.
            if (sender is FiltroBim filtro)
            {
                ProcesarFiltro(filtro);
            }
        }

        private TareaAsíncrona ProcesarFiltro(FiltroBim filtro)
        {
            // Captured on the calling thread so the finished refresh can post its state change
            // back there; with no current context a base SynchronizationContext is used, whose
            // Post runs the callback on the thread pool.
            var contextoDeSincronización = System.Threading.SynchronizationContext.Current ?? new System.Threading.SynchronizationContext();

            // The status text is chosen by container type and filled with the container's Código.
            var formato =
                filtro.Ancestro is ReglaDeMedición
                    ? Resources.MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoReglaDeMedición
                    : Resources.MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConjuntoDeSelección;

            var tarea = new TareaAsíncrona(
                                           _ancestro,
                                           TipoDeTareaAsíncrona.ModelosBim,
                                           String.Format(format: formato, arg0: filtro.Ancestro.Código),
                                           false);

            // The Task is created unstarted; this method does not start it and leaves it to the
            // progress singleton it is registered with below.
            tarea.Tarea = new Task(
                                   () => RefrescarElementosDeFiltro(filtro, contextoDeSincronización, tarea));

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tarea);

            return tarea;
        }

        private void EliminarElementosDeContenedor(IContenedorDeFiltroBim contenedor)
        {
            // Copies the container's elements into a list first, because each removal below
            // changes the dictionaries being read; a container with no entry yields an empty list
            // and nothing is removed.
            var elementos = contenedor is ReglaDeMedición
                                ? _ElementosPorReglaDeMedición.TryGetValue(key: contenedor, value: out var elementosDeRegla)
                                      ? elementosDeRegla.SelectMany(selector: pair => pair.Value).ToList()
                                      : new List<ElementoBim>()
                                : _ElementosPorConjuntoDeSelección.TryGetValue(key: contenedor, value: out var elementosDeConjunto)
                                    ? elementosDeConjunto.SelectMany(selector: pair => pair.Value).ToList()
                                    : new List<ElementoBim>();

            // Runs in parallel only when the machine has at least the configured minimum number of
            // cores; the same test chooses between parallel and sequential loops throughout this
            // class.
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(
                                 source: elementos,
                                 body: (elemento, estado) =>
                                       {
                                           if (contenedor is ReglaDeMedición)
                                               EliminarElementoDeReglas(contenedor, elemento);
                                           else
                                               EliminarElementoDeConjuntos(contenedor, elemento);
                                       });
            }
            else
            {
                foreach (var elemento in elementos)
                    if (contenedor is ReglaDeMedición)
                        EliminarElementoDeReglas(contenedor, elemento);
                    else
                        EliminarElementoDeConjuntos(contenedor, elemento);
            }
        }

        private void AlRefrescarElementosDeConceptoVinculado(Object sender, EventArgs e)
        {
            // Same scheme as ProcesarFiltro, but for a linked concept: the filter's Ancestro is
            // taken as the ConceptoVinculado, and the task is only registered, not returned.
            var contextoDeSincronización = System.Threading.SynchronizationContext.Current ?? new System.Threading.SynchronizationContext();
            var filtro = sender as FiltroBim;
            var concepto = filtro.Ancestro as ConceptoVinculado;
            var tarea = new TareaAsíncrona(
                                           _ancestro,
                                           TipoDeTareaAsíncrona.ModelosBim,
                                           String.Format(format: Resources.MAMBAlibrary_BarraDeEstado_AlmacénDeObjetosBim_ProcesandoConceptosVinculados, arg0: filtro.Ancestro.Código),
                                           false);

            tarea.Tarea = new Task(
                                   () => RefrescarElementosDeConceptoVinculado(filtro, concepto, contextoDeSincronización, tarea));

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tarea);
        }

        /// <summary>
        /// Vuelve a calcular los elementos de una regla o de un conjunto de selección tras refrescarse
        /// su filtro: se quitan los que tenía y se añaden los que cumplen ahora sus condiciones. Al
        /// terminar, el estado de procesamiento se actualiza en el contexto de la llamada.
        /// </summary>
        private void RefrescarElementosDeFiltro(FiltroBim filtro, SynchronizationContext contextoDeSincronización, TareaAsíncrona tarea)
        {
            var contenedor = filtro.Ancestro;
            // Existing membership is cleared first so elements that no longer meet the conditions
            // do not stay; the loop then adds back only current matches.
            EliminarElementosDeContenedor(contenedor);

            foreach (var elemento in ObtenerElementos())
            {
                // On cancellation the loop stops early, leaving the container holding only the
                // matches found so far; the state is still posted below.
                if (tarea.SeHaSolicitadoCancelación)
                    break;

                if (elemento.CumpleCondiciones(filtro.Condiciones, false))
                {
                    if (contenedor is ReglaDeMedición)
                        AñadirElementoAReglas(contenedor, elemento);
                    else
                        AñadirElementoAConjuntos(contenedor, elemento);
                }
            }

            // Posted rather than assigned directly, so the property and its change notification
            // happen on the captured context instead of this worker thread.
            contextoDeSincronización.Post(_ => ProcesandoAlmacénDeElementosBim = DebeDesactivarseElBotónMedir(), null);
        }

        /// <summary>
        /// Vuelve a calcular los elementos de un concepto vinculado tras refrescarse su filtro, entre
        /// los elementos de su regla. Al terminar, el estado de procesamiento se actualiza en el
        /// contexto de la llamada.
        /// </summary>
        private void RefrescarElementosDeConceptoVinculado(FiltroBim filtro, ConceptoVinculado concepto, SynchronizationContext contextoDeSincronización, TareaAsíncrona tarea)
        {
            // Values is copied with ToList because EliminarElementoDeConceptosVinculados changes
            // the dictionary being read.
            if (_ElementoPorConceptoVinculado.TryGetValue(concepto, out var elementosActuales))
                foreach (var elemento in elementosActuales.Values.ToList())
                    EliminarElementoDeConceptosVinculados(concepto, elemento);

            // Candidates are only the elements of the concept's rule, so a concept gains no
            // element outside it; the sequence is materialized before any additions.
            foreach (var elemento in ObtenerElementosPorRegla(concepto.ReglaDeMedición).ToList())
            {
                if (tarea.SeHaSolicitadoCancelación)
                    break;

                if (elemento.CumpleCondiciones(filtro.Condiciones, false))
                    AñadirElementoAConceptosVinculados(concepto, elemento);
            }

            contextoDeSincronización.Post(_ => ProcesandoAlmacénDeElementosBim = DebeDesactivarseElBotónMedir(), null);
        }

        private void AlCambiarMetadatosDeModelos(Object sender, NotifyCollectionChangedEventArgs e)
        {
            // Added models are only passed to the selection; removed ones go through
            // EliminarModelo. Move and Replace actions are ignored.
            if (e.Action == NotifyCollectionChangedAction.Add)
                foreach (MetadatosDeModeloBim metadatos in e.NewItems)
                    _selección.AgregarMetadatosModelo(metadatos);
            else if (e.Action == NotifyCollectionChangedAction.Remove)
                foreach (MetadatosDeModeloBim metadatos in e.OldItems)
                    EliminarModelo(metadatos);
            else if (e.Action == NotifyCollectionChangedAction.Reset)
                foreach (var metadatos in _ElementosPorModelo.Keys)
                    EliminarModelo(metadatos);
        }

        private void AñadirReglaDeMedición(ReglaDeMedición regla)
        {
            // A null rule or filter, or a rule that already holds an entry, is skipped.
            if (regla?.FiltroBim != null && !_ElementosPorReglaDeMedición.ContainsKey(key: regla))
            {
                // Elements are matched here only if some condition has SeleccionarValores;
                // otherwise no element is added at this point.
                if (regla.FiltroBim.Condiciones.Any(predicate: _ => _.SeleccionarValores))
                {
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        Parallel.ForEach(
                                         source: ObtenerElementos(),
                                         body: _ =>
                                               {
                                                   if (_.CumpleCondiciones(regla.FiltroBim.Condiciones, false))
                                                       AñadirElementoAReglas(regla, _);
                                               });
                    }
                    else
                    {
                        foreach (ElementoBim elemento in ObtenerElementos())
                            if (elemento.CumpleCondiciones(regla.FiltroBim.Condiciones, false))
                                AñadirElementoAReglas(regla, elemento);
                    }
                }

                // Later refreshes of the filter reach AlRefrescarElementosDeReglaDeMedición, which
                // recomputes this rule on a background task.
                regla.FiltroBim.EventoDeRefrescoDeElementosBIM += AlRefrescarElementosDeReglaDeMedición;

                regla.ConceptosVinculados.CollectionChanged += ProcesarCambioColecciónConceptosVinculados;

                // Concepts are processed after the rule's own elements are added, because their
                // candidates come from ObtenerElementosPorRegla(regla).
                foreach (ConceptoVinculado concepto in regla.ConceptosVinculados)
                {
                    if (concepto.FiltroBim.Condiciones.Any(predicate: _ => _.SeleccionarValores))
                    {
                        if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                        {
                            Parallel.ForEach(
                                             source: ObtenerElementosPorRegla(regla).AsParallel(),
                                             body: _ =>
                                             {
                                                 if (_.CumpleCondiciones(concepto.FiltroBim.Condiciones, false))
                                                     AñadirElementoAConceptosVinculados(concepto, _);
                                             });
                        }
                        else
                        {
                            foreach (ElementoBim elemento in ObtenerElementosPorRegla(regla))
                                if (elemento.CumpleCondiciones(concepto.FiltroBim.Condiciones, false))
                                    AñadirElementoAConceptosVinculados(concepto, elemento);
                        }
                    }

                    concepto.FiltroBim.EventoDeRefrescoDeElementosBIM += AlRefrescarElementosDeConceptoVinculado;
                }
            }
        }

        private void AñadirConjuntoDeSelección(ConjuntoDeSelección conjunto)
        {
            // Same steps as AñadirReglaDeMedición without linked concepts: candidates are all
            // elements and matches go to AñadirElementoAConjuntos.
            if (conjunto?.FiltroBim != null && !_ElementosPorConjuntoDeSelección.ContainsKey(key: conjunto))
            {
                if (conjunto.FiltroBim.Condiciones.Any(predicate: _ => _.SeleccionarValores))
                {
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        Parallel.ForEach(
                                         source: ObtenerElementos(),
                                         body: _ =>
                                               {
                                                   if (_.CumpleCondiciones(conjunto.FiltroBim.Condiciones, false))
                                                       AñadirElementoAConjuntos(conjunto, _);
                                               });
                    }
                    else
                    {
                        foreach (ElementoBim elemento in ObtenerElementos())
                            if (elemento.CumpleCondiciones(conjunto.FiltroBim.Condiciones, false))
                                AñadirElementoAConjuntos(conjunto, elemento);
                    }
                }

                conjunto.FiltroBim.EventoDeRefrescoDeElementosBIM += AlRefrescarElementosDeConjuntoDeSelección;
            }
        }

        private void AñadirConceptoVinculado(IContenedorDeFiltroBim contenedor)
        {
            if (contenedor is ConceptoVinculado concepto && !_ElementoPorConceptoVinculado.ContainsKey(key: contenedor))
            {
                // Conditions of both the rule and the concept are checked for SeleccionarValores,
                // so either one having it triggers matching; the match itself tests only the
                // concept's conditions, since candidates already come from the rule.
                if (concepto.ReglaDeMedición.FiltroBim.Condiciones
                            .Concat(second: contenedor.FiltroBim.Condiciones).Any(predicate: _ => _.SeleccionarValores))
                {
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        Parallel.ForEach(
                                         source: ObtenerElementosPorRegla(concepto.ReglaDeMedición).AsParallel(),
                                         body: _ =>
                                         {
                                             if (_.CumpleCondiciones(contenedor.FiltroBim.Condiciones, false))
                                                 AñadirElementoAConceptosVinculados(contenedor, _);
                                         });
                    }
                    else
                    {
                        foreach (ElementoBim elemento in ObtenerElementosPorRegla(concepto.ReglaDeMedición))
                            if (elemento.CumpleCondiciones(contenedor.FiltroBim.Condiciones, false))
                                AñadirElementoAConceptosVinculados(contenedor, elemento);
                    }
                }

                // Attached even when no matching was done above, so a later filter refresh still
                // fills the concept.
                contenedor.FiltroBim.EventoDeRefrescoDeElementosBIM += AlRefrescarElementosDeConceptoVinculado;
            }
        }

        internal void DesvincularReglaDelAlmacén(ReglaDeMedición regla)
        {
            // The entry stays for EliminarElementoDeReglas, which needs it to put each element back
            // among the unruled ones and drops it once empty; its TryRemove of each element makes the
            // removal happen once, and a later call, or a rule never added, finds no entry. The
            // handlers are detached either way, which is harmless if absent.
            if (_ElementosPorReglaDeMedición.TryGetValue(key: regla, value: out var elementosPorId))
            {
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(
                                     source: elementosPorId.SelectMany(selector: _ => _.Value),
                                     body: _ => EliminarElementoDeReglas(regla, _));
                }
                else
                {
                    foreach (var elementos in elementosPorId.Values)
                        foreach (var elemento in elementos)
                            EliminarElementoDeReglas(regla, elemento);
                }
            }

            // AñadirReglaDeMedición attaches handlers only when FiltroBim is set, so without a
            // filter there is nothing to detach.
            if (regla.FiltroBim != null)
            {
                regla.FiltroBim.EventoDeRefrescoDeElementosBIM -= AlRefrescarElementosDeReglaDeMedición;

                regla.ConceptosVinculados.CollectionChanged -= ProcesarCambioColecciónConceptosVinculados;

                foreach (var concepto in regla.ConceptosVinculados)
                {
                    // Each concept's elements are handled by ProcesarEliminaciónDeCVL before its
                    // refresh handler is detached.
                    ProcesarEliminaciónDeCVL(concepto);

                    concepto.FiltroBim.EventoDeRefrescoDeElementosBIM -= AlRefrescarElementosDeConceptoVinculado;
                }
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
