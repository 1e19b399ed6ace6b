/*
 * Loads a model's BIM elements in two phases, then refreshes the counters shown in the view. In
 * the first phase the elements are split into packages. Each package becomes a task that reads the
 * IFC parameters for all its elements in one call, attaches them, and calls LlamarMétodosPrivados;
 * at most eight packages run at once. Once every started package has finished, the second phase
 * sorts each element into measurement rules, linked concepts and selection sets, either through
 * Procesar in parallel or in an inline sequential loop. One shared TareaAsíncrona is polled
 * throughout: it is cancelled when a prerequisite task has not finished, and any check that sees
 * the cancellation stops further work.
 */
using ClosedXML.Excel;
using Newtonsoft.Json;

using NLog;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class AlmacénDeElementosBim : NotificaciónAVistas
    {
        #region Miembros privados
        /// <summary>
        /// Everything before the first await runs synchronously on the caller's thread, including
        /// the blocking WaitAny calls, so the caller only gets control back once all packages have
        /// been started.
        /// </summary>
        private async void AlmacenarElementosBim(MetadatosDeModeloBim modeloAProcesar, TareaAsíncrona tareaDondeSeEjecutaElMétodo, int tamañoDelPaquete)
        {
            // When no elements are obtained, nothing runs at all, and the flags and progress
            // information are left unchanged.
            if (ObtenerElementosDeModelo(modeloAProcesar, out ICollection<ElementoBim> elementoBim, false))
            {
                // The tasks are created cold and queued here, so that the loop further down can
                // control how many run at the same time.
                var colaDeTareas = new System.Collections.Generic.Queue<Task>();

                // The package size must be positive for index to advance. For example, 2500
                // elements with a size of 1000 give packages starting at 0, 1000 and 2000, holding
                // 1000, 1000 and 500 elements.
                for (int index = 0; index < elementoBim.Count; index += tamañoDelPaquete)
                {
                    if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                    {
                        break;
                    }

                    // The slice is copied into its own set, so each queued closure captures a
                    // separate package rather than the loop index.
                    ConcurrentHashSet<ElementoBim> paquete = new ConcurrentHashSet<ElementoBim>(elementoBim.Skip(index).Take(tamañoDelPaquete));

                    colaDeTareas.Enqueue(new Task(() =>
                    {
                        // If any prerequisite is not yet finalized, the whole shared task is
                        // cancelled, not just this package. Every later cancellation check then
                        // stops.
                        if (tareaDondeSeEjecutaElMétodo?.TareasQueDebenHaberTerminadoParaIniciarse != null)
                        {
                            if (tareaDondeSeEjecutaElMétodo.TareasQueDebenHaberTerminadoParaIniciarse.Any(tareaPrevia => !tareaPrevia.Finalizada))
                            {
                                tareaDondeSeEjecutaElMétodo?.CancelarTarea();
                            }
                        }

                        if (tareaDondeSeEjecutaElMétodo != null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                        {
                            return;
                        }

                        // Los parámetros IFC del paquete se leen de una vez de la base de datos del modelo.
                        var parámetrosDelPaquete = modeloAProcesar.ObtenerModeloNativo().ObtenerParámetrosDeBaseDeDatos(paquete.Select(elemento => elemento.Identificador));

                        // A cancellation seen in the middle of a package stops it, and the
                        // elements already processed keep their parameters.
                        foreach (ElementoBim elemento in paquete)
                        {
                            if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                            {
                                break;
                            }

                            //Procesamos parámetro
                            if (parámetrosDelPaquete.TryGetValue(elemento.Identificador, out var parámetrosDelElemento))
                                foreach (var parámetro in parámetrosDelElemento)
                                    elemento.AñadirParámetro(parámetro);
                            // This runs for every element that is reached, even when the database
                            // returned no parameters for its identifier.
                            elemento.LlamarMétodosPrivados();
                        }
                    }));
                }

                // An early return here skips resetting SeEstánProcesandoParámetros, skips the view
                // notifications, and skips clearing the progress information.
                if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                {
                    return;
                }

                // Holds the tasks that have been started and are not yet seen as completed; this
                // set caps concurrency at eight.
                var tareasEnEjecución = new System.Collections.Generic.HashSet<Task>();

                while (colaDeTareas.Any())
                {
                    if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                    {
                        colaDeTareas.Clear();
                        break;
                    }

                    if (colaDeTareas.Dequeue() is Task tarea)
                    {
                        // Breaking at this point drops the dequeued task without starting it, and
                        // the rest of the queue never runs.
                        if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                        {
                            break;
                        }

                        tarea.Start();
                        tareasEnEjecución.Add(tarea);

                        // Waiting begins once eight tasks are running, or when the last package
                        // has just been started. For example, with ten packages the loop waits
                        // after the eighth and after the tenth.
                        if (tareasEnEjecución.Count == 8 || colaDeTareas.Any() is false)
                        {
                            Task.WaitAny(tareasEnEjecución.ToArray());
                            // WaitAny returns after one task finishes, but every task completed by
                            // then is removed, which can free several slots at once.
                            tareasEnEjecución.RemoveWhere(cualquierTarea => cualquierTarea?.IsCompleted is true);
                        }
                    }
                }

                // Tasks still running are awaited on a thread-pool thread, so the second phase
                // starts only after every started package has finished.
                await Task.Run(() => Task.WaitAll(tareasEnEjecución.ToArray()));

                SeEstánProcesandoParámetros = false;

                // The second phase runs in parallel only when the processor count reaches the
                // configured minimum; otherwise it uses the sequential loop below.
                if (System.Environment.ProcessorCount >= BrivaTo.MAMBA.Library.Clases.Modelos.ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    // Parallel.ForEach blocks until every element has been visited; a cancelled
                    // run only makes each remaining iteration return early.
                    System.Threading.Tasks.Parallel.ForEach(elementoBim, (cualquierElemento, estado) =>
                    {
                        if (tareaDondeSeEjecutaElMétodo?.TareasQueDebenHaberTerminadoParaIniciarse != null)
                        {
                            if (tareaDondeSeEjecutaElMétodo.TareasQueDebenHaberTerminadoParaIniciarse.Any(tareaPrevia => !tareaPrevia.Finalizada))
                            {
                                tareaDondeSeEjecutaElMétodo?.CancelarTarea();
                            }
                        }

                        if (tareaDondeSeEjecutaElMétodo != null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                        {
                            return;
                        }

                        // Procesar takes the rules and sets from modeloAProcesar.Documento, while
                        // the sequential branch reads each element's own Modelo.Documento.
                        Procesar(cualquierElemento, modeloAProcesar, tareaDondeSeEjecutaElMétodo);
                    }
                    );

                }
                else
                {
                    foreach (ElementoBim elemento in elementoBim)
                    {
                        if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                        {
                            break;
                        }

                        // A cancellation breaks only the current inner loop; the outer check then
                        // ends the loop over elements.
                        foreach (ReglaDeMedición regla in elemento.Modelo.Documento.ReglasDeMedición)
                        {
                            if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                            {
                                break;
                            }

                            if (elemento.CumpleCondiciones(regla.FiltroBim.Condiciones, false))
                            {
                                AñadirElementoAReglas(regla, elemento);

                                foreach (ConceptoVinculado conceptoVinculado in regla.ConceptosVinculados)
                                {
                                    if (elemento.CumpleCondiciones(conceptoVinculado.FiltroBim.Condiciones, false))
                                    {
                                        AñadirElementoAConceptosVinculados(conceptoVinculado, elemento);
                                    }
                                }
                            }
                        }

                        foreach (ConjuntoDeSelección conjunto in elemento.Modelo.Documento.ConjuntosDeSelección)
                        {
                            if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                            {
                                break;
                            }

                            if (elemento.CumpleCondiciones(conjunto.FiltroBim.Condiciones, false))
                            {
                                AñadirElementoAConjuntos(conjunto, elemento);
                            }
                        }
                    }
                }

                // The count properties are announced together, after both phases, so the view
                // reads them only once the elements have been sorted.
                NotificarAVistaCambioEnLaPropiedad(nameof(AlmacénDeElementosBim.NúmeroDeElementosBim), nameof(AlmacénDeElementosBim.NúmeroDeHuecosBim), nameof(AlmacénDeElementosBim.NúmeroDeNivelesBim), nameof(AlmacénDeElementosBim.NúmeroDeEspaciosBim), nameof(AlmacénDeElementosBim.NúmeroDeMaterialesBim), nameof(AlmacénDeElementosBim.NúmeroDeCategoríasBim));
                // The measure flag is recomputed from the store's current state instead of simply
                // being cleared.
                ProcesandoAlmacénDeElementosBim = DebeDesactivarseElBotónMedir();

                // Progress is cleared only on this path, which completed both phases.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
            }
        }

        /// <summary>
        /// Añade un elemento ya almacenado a las reglas de medición cuyas condiciones cumple, a los
        /// conceptos vinculados de esas reglas cuyas condiciones también cumple y a los conjuntos
        /// de selección cuyas condiciones cumple, como hace el bucle secuencial de
        /// AlmacenarElementosBim con cada elemento.
        /// </summary>
        private void Procesar(ElementoBim elemento, MetadatosDeModeloBim modeloBim, TareaAsíncrona tareaDondeSeEjecutaElMétodo)
        {
            // An element may match several rules; it is added to each matching rule and to every
            // linked concept of that rule whose own filter it meets.
            foreach (ReglaDeMedición regla in modeloBim.Documento.ReglasDeMedición)
            {
                if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                {
                    break;
                }

                if (elemento.CumpleCondiciones(regla.FiltroBim.Condiciones, false))
                {
                    AñadirElementoAReglas(regla, elemento);

                    foreach (ConceptoVinculado conceptoVinculado in regla.ConceptosVinculados)
                    {
                        if (elemento.CumpleCondiciones(conceptoVinculado.FiltroBim.Condiciones, false))
                        {
                            AñadirElementoAConceptosVinculados(conceptoVinculado, elemento);
                        }
                    }
                }
            }

            // Selection sets are checked separately from the rules, so an element can belong to
            // sets whether or not it matched any rule.
            foreach (ConjuntoDeSelección conjunto in modeloBim.Documento.ConjuntosDeSelección)
            {
                if (tareaDondeSeEjecutaElMétodo is not null && tareaDondeSeEjecutaElMétodo.SeHaSolicitadoCancelación)
                {
                    break;
                }

                if (elemento.CumpleCondiciones(conjunto.FiltroBim.Condiciones, false))
                {
                    AñadirElementoAConjuntos(conjunto, elemento);
                }
            }
        }
        #endregion
    }
}
