/*
 * A single shared instance tracks the status-bar progress text and counters and manages a list of
 * background tasks. The four progress properties raise EventoDeInformaciónDeProgresoActualizada
 * with old and new values only when a value changes; ActualizarProgreso, Limpiar and
 * PublicarMensajeEnBarraDeEstado set them together. AñadirTareaAsíncrona raises the start event,
 * starts the task and adds it to ColecciónDeTareas. Under _candadoDelMonitor it then ensures a
 * live token source and a running monitor task. The monitor sweeps the list and calls
 * EliminarTareaAsíncrona for finished entries; that call raises the end event and cancels the
 * token once the list is empty, ending the monitor until the next add starts another.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed class InformaciónDeProgreso : NotificaciónAVistas
    {
        /// <summary>
        /// Backing delegates for the three events, changed only through the compare-and-swap
        /// accessors below and invoked directly by this class.
        /// </summary>
        private EventoDeObjetoModificado? _eventoDeInformaciónDeProgresoActualizada;
        private EventHandler? _eventoDeInicioDeTareaAsincrona;
        private EventHandler? _eventoDeFinalizaciónDeTareaAsincrona;
        /// <summary>
        /// Created eagerly at type initialization; the private constructor stops other code from
        /// creating more.
        /// </summary>
        private static readonly InformaciónDeProgreso _instanciaÚnicaDeInformaciónDeProgreso = new InformaciónDeProgreso();

        private string _operaciónEnCurso;
        private long _iteracionActual;
        private long _iteracionesTotales;
        private bool _botónCancelar;
        private ColecciónObservableConcurrente<TareaAsíncrona> _coleccionDeTareas;

        /// <summary>
        /// Both are read and replaced under _candadoDelMonitor on the add, remove and monitor
        /// paths, and both stay null until the first task is added.
        /// </summary>
        private CancellationTokenSource? _fuenteDeTokenDeTarea;
        private Task? _tareaPrincipal;
        private readonly object _candadoDelMonitor = new object();

        private InformaciónDeProgreso()
        {
            _operaciónEnCurso = string.Empty;
            _iteracionActual = 0;
            _iteracionesTotales = 0;
            _botónCancelar = false;
            ColecciónDeTareas = new ColecciónObservableConcurrente<TareaAsíncrona>();
            _fuenteDeTokenDeTarea = null;
            _tareaPrincipal = null;
        }

        public event EventoDeObjetoModificado EventoDeInformaciónDeProgresoActualizada
        {
            add
            {
                // Lock-free subscribe: combine the handler with a snapshot of the field and
                // publish the result with CompareExchange. If another thread changed the field
                // meanwhile, CompareExchange returns that newer value, which becomes the next
                // snapshot, and the loop retries. Example: two threads adding A and B both read
                // null; one stores A, the other gets A back instead of null and retries, storing
                // A+B.
                EventoDeObjetoModificado? eventoDeInformaciónDeProgresoActualizada = _eventoDeInformaciónDeProgresoActualizada;
                EventoDeObjetoModificado? eventoPrevio;
                EventoDeObjetoModificado eventoDeInformaciónProgresoSumado;
                do
                {
                    eventoPrevio = eventoDeInformaciónDeProgresoActualizada;
                    eventoDeInformaciónProgresoSumado = (EventoDeObjetoModificado)Delegate.Combine(
                        eventoPrevio, value);
                    eventoDeInformaciónDeProgresoActualizada = System.Threading.Interlocked.CompareExchange(
                        ref _eventoDeInformaciónDeProgresoActualizada, eventoDeInformaciónProgresoSumado,
                        eventoPrevio);
                } while (eventoDeInformaciónDeProgresoActualizada != eventoPrevio);
            }
            remove
            {
                // Same retry loop with Delegate.Remove; removing a handler that is not subscribed
                // leaves the list unchanged and the exchange succeeds on the first pass.
                EventoDeObjetoModificado? eventoDeInformaciónDeProgresoActualizada = _eventoDeInformaciónDeProgresoActualizada;
                EventoDeObjetoModificado? eventoPrevio;
                EventoDeObjetoModificado eventoDeInformaciónProgresoSumado;
                do
                {
                    eventoPrevio = eventoDeInformaciónDeProgresoActualizada;
                    eventoDeInformaciónProgresoSumado = (EventoDeObjetoModificado)Delegate.Remove(
                        eventoPrevio, value);
                    eventoDeInformaciónDeProgresoActualizada = System.Threading.Interlocked.CompareExchange(
                        ref _eventoDeInformaciónDeProgresoActualizada, eventoDeInformaciónProgresoSumado,
                        eventoPrevio);
                } while (eventoDeInformaciónDeProgresoActualizada != eventoPrevio);
            }
        }

        public event EventHandler EventoDeInicioDeTareaAsíncrona
        {
            add
            {
                // Same compare-and-swap pattern as the progress event, applied to the start event.
                EventHandler? eventoDeInicioDeTareaAsíncrona = _eventoDeInicioDeTareaAsincrona;
                EventHandler? eventoPrevio;
                EventHandler eventoDeInicioSumado;
                do
                {
                    eventoPrevio = eventoDeInicioDeTareaAsíncrona;
                    eventoDeInicioSumado = (EventHandler)Delegate.Combine(eventoPrevio, value);
                    eventoDeInicioDeTareaAsíncrona =
                        System.Threading.Interlocked.CompareExchange(ref _eventoDeInicioDeTareaAsincrona,
                            eventoDeInicioSumado, eventoPrevio);
                } while (eventoDeInicioDeTareaAsíncrona != eventoPrevio);
            }
            remove
            {
                EventHandler? eventoDeInicioDeTareaAsíncrona = _eventoDeInicioDeTareaAsincrona;
                EventHandler? eventoPrevio;
                EventHandler eventoDeInicioSumado;
                do
                {
                    eventoPrevio = eventoDeInicioDeTareaAsíncrona;
                    eventoDeInicioSumado = (EventHandler)Delegate.Remove(eventoPrevio, value);
                    eventoDeInicioDeTareaAsíncrona =
                        System.Threading.Interlocked.CompareExchange(ref _eventoDeInicioDeTareaAsincrona,
                            eventoDeInicioSumado, eventoPrevio);
                } while (eventoDeInicioDeTareaAsíncrona != eventoPrevio);
            }
        }

        public event EventHandler EventoDeFinalizaciónDeTareaAsíncrona
        {
            add
            {
                // Same pattern again for the end event.
                EventHandler? eventoDeFinDeTareaAsíncrona = _eventoDeFinalizaciónDeTareaAsincrona;
                EventHandler? eventoPrevio;
                EventHandler eventoDeFinSumado;
                do
                {
                    eventoPrevio = eventoDeFinDeTareaAsíncrona;
                    eventoDeFinSumado = (EventHandler)Delegate.Combine(eventoPrevio, value);
                    eventoDeFinDeTareaAsíncrona =
                        System.Threading.Interlocked.CompareExchange(ref _eventoDeFinalizaciónDeTareaAsincrona,
                            eventoDeFinSumado, eventoPrevio);
                } while (eventoDeFinDeTareaAsíncrona != eventoPrevio);
            }
            remove
            {
                EventHandler? eventoDeFinDeTareaAsíncrona = _eventoDeFinalizaciónDeTareaAsincrona;
                EventHandler? eventoPrevio;
                EventHandler eventoDeFinCombinado;
                do
                {
                    eventoPrevio = eventoDeFinDeTareaAsíncrona;
                    eventoDeFinCombinado = (EventHandler)Delegate.Remove(eventoPrevio, value);
                    eventoDeFinDeTareaAsíncrona =
                        System.Threading.Interlocked.CompareExchange(ref _eventoDeFinalizaciónDeTareaAsincrona,
                            eventoDeFinCombinado, eventoPrevio);
                } while (eventoDeFinDeTareaAsíncrona != eventoPrevio);
            }
        }

        public static InformaciónDeProgreso InstanciaÚnicaDeInformaciónDeProgreso =>
            _instanciaÚnicaDeInformaciónDeProgreso;
        public string OperaciónEnCurso
        {
            get => _operaciónEnCurso;
            set
            {
                // Raises the event only on change, passing the property name, this type and the
                // old and new values; these setters do not call
                // NotificarAVistaCambioEnLaPropiedad.
                if (_operaciónEnCurso != value)
                {
                    string valorPrevio = _operaciónEnCurso;
                    _operaciónEnCurso = value;
                    // The null-conditional call reads the field once, so a handler list emptied by
                    // another thread between test and call does not lead to a call on null.
                    _eventoDeInformaciónDeProgresoActualizada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(
                                                                                             nameof(OperaciónEnCurso),
                                                                                             typeof(InformaciónDeProgreso),
                                                                                             valorPrevio,
                                                                                             value));
                }
            }
        }
        public Int64 IteraciónActual
        {
            get => _iteracionActual;
            set
            {
                if (_iteracionActual != value)
                {
                    long valorPrevio = _iteracionActual;
                    _iteracionActual = value;
                    _eventoDeInformaciónDeProgresoActualizada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(
                                                                                             nameof(IteraciónActual),
                                                                                             typeof(InformaciónDeProgreso),
                                                                                             valorPrevio,
                                                                                             value));
                }
            }
        }
        public Int64 IteracionesTotales
        {
            get => _iteracionesTotales;
            set
            {
                if (_iteracionesTotales != value)
                {
                    long valorPrevio = _iteracionesTotales;
                    _iteracionesTotales = value;
                    _eventoDeInformaciónDeProgresoActualizada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(
                                                                                             nameof(IteracionesTotales),
                                                                                             typeof(InformaciónDeProgreso),
                                                                                             valorPrevio,
                                                                                             value));
                }
            }
        }
        public bool BotónCancelar
        {
            get => _botónCancelar;
            set
            {
                if (_botónCancelar != value)
                {
                    bool valorPrevio = _botónCancelar;
                    _botónCancelar = value;
                    _eventoDeInformaciónDeProgresoActualizada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(
                                                                                             nameof(BotónCancelar),
                                                                                             typeof(InformaciónDeProgreso),
                                                                                             valorPrevio,
                                                                                             value));
                }
            }
        }
        public ColecciónObservableConcurrente<TareaAsíncrona> ColecciónDeTareas { get => _coleccionDeTareas; private set => _coleccionDeTareas = value; }
        /// <summary>
        /// Only Running counts. A task that is created or waiting to run makes this false.
        /// </summary>
        /// <summary>
        /// Tarea comenzada con ComenzarTarea que está en curso, o null.
        /// </summary>
        public TareaAsíncrona? TareaAsíncronaAsociada { get; private set; }
        /// <summary>
        /// La barra de progreso se muestra mientras hay tareas en la colección.
        /// </summary>
        public bool BarraDeProgresoVisible => ColecciónDeTareas.Any();
        /// <summary>
        /// Número de tareas en la colección.
        /// </summary>
        public int TareasEnCola => ColecciónDeTareas.Count;
        public bool HayAlgunaTareaEnEjecución => ColecciónDeTareas.Any(cualquierTarea => cualquierTarea.Tarea.Status == TaskStatus.Running);

        private void ActualizarProgreso(string operacion)
        {
            // Resets both counters to 0 and hides the cancel button, leaving only the text.
            ActualizarProgreso(operacion, 0, 0, false);
        }

        public void ActualizarProgreso(string operación, long iteración, long iteracionesTotales, bool mostrarBotónCancelar)
        {
            // Each assignment raises its own event in this order, so a listener of the first event
            // still sees the previous counters and button. Example: going from ("A", 5, 10) to
            // ("B", 0, 0) raises three events, and IteraciónActual is still 5 during the first.
            OperaciónEnCurso = operación;
            IteraciónActual = iteración;
            IteracionesTotales = iteracionesTotales;
            BotónCancelar = mostrarBotónCancelar;
        }

        /// <summary>
        /// Comienza una tarea síncrona de interfaz con la descripción dada y la deja como tarea
        /// asociada hasta que se libera.
        /// </summary>
        public TareaAsíncrona ComenzarTarea(string descripción)
        {
            // Built with a null first argument and the user-interface type, and not added to
            // ColecciónDeTareas, so the monitor never sees it; a second call replaces the
            // associated task.
            TareaAsíncronaAsociada = new TareaAsíncrona(null, Constantes.TipoDeTareaAsíncrona.InterfazDeUsuario, descripción);
            ActualizarProgreso(descripción);
            return TareaAsíncronaAsociada;
        }

        /// <summary>
        /// Deja de asociar la tarea dada si es la tarea en curso.
        /// </summary>
        public void FinalizarTarea(TareaAsíncrona tareaAsíncrona)
        {
            // A handle from an earlier ComenzarTarea that has since been replaced leaves the
            // current association in place.
            if (TareaAsíncronaAsociada == tareaAsíncrona)
            {
                TareaAsíncronaAsociada = null;
            }
        }

        public void Limpiar()
        {
            OperaciónEnCurso = string.Empty;
            IteracionesTotales = 0;
            IteraciónActual = 0;
            // Setting true and then false makes the setter raise at least one event that ends with
            // false: two if the button was hidden, one if it was shown.
            BotónCancelar = true;
            BotónCancelar = false;
        }

        /// <summary>
        /// Being async void, the caller cannot await it or catch its exceptions, and it returns to
        /// the caller at the first await.
        /// </summary>
        public async void PublicarMensajeEnBarraDeEstado(string mensaje, int duración = 3000)
        {
            ActualizarProgreso(mensaje);
            // With a duración of zero or less, the message stays until something else replaces it.
            if (duración > 0)
            {
                await Task.Run(() =>
                {
                    // The wait blocks a thread-pool thread, and Limpiar then clears whatever is
                    // shown at that moment. With two calls one second apart and the default 3000
                    // ms, the second message is cleared two seconds after it appears.
                    Thread.Sleep(duración);
                    Limpiar();
                });
            }
        }

        public void AñadirTareaAsíncrona(TareaAsíncrona tareaAsíncrona)
        {
            // The start event fires with the task as sender, before the task is started or listed.
            _eventoDeInicioDeTareaAsincrona?.Invoke(tareaAsíncrona, EventArgs.Empty);

            tareaAsíncrona.IniciarTarea();
            // The list is changed outside the lock: its notifications are sent synchronously to
            // the captured context, which could be waiting for this lock.
            ColecciónDeTareas.Add(tareaAsíncrona);
            lock (_candadoDelMonitor)
            {
                // A cancelled token source is replaced, and a new monitor is created only when no
                // monitor is pending or running; neither is needed once the monitor has already
                // removed the task and the list is empty.
                bool hayTareas = ColecciónDeTareas.Any();
                if (hayTareas && (_fuenteDeTokenDeTarea == null || _fuenteDeTokenDeTarea.IsCancellationRequested))
                {
                    _fuenteDeTokenDeTarea = new CancellationTokenSource();
                }
                if (hayTareas && (_tareaPrincipal == null || _tareaPrincipal.IsCompleted))
                {
                    // The monitor checks for cancellation by reading the _fuenteDeTokenDeTarea
                    // field under the lock after each sweep, not through the token given here.
                    _tareaPrincipal = new Task(QueMonitorizaElListado, _fuenteDeTokenDeTarea.Token);
                    _tareaPrincipal.Start();
                }
            }
            // Views are notified only after the monitor has been ensured.
            NotificarAVistaCambioEnLaPropiedad(nameof(ColecciónDeTareas));
        }

        public bool EliminarTareaAsíncrona(TareaAsíncrona tareaAsíncrona)
        {
            bool tareaEncontrada = false;
            // Cleanup and the end event happen only if the task was listed; the emptiness check
            // below runs either way.
            if (ColecciónDeTareas.Contains(tareaAsíncrona))
            {
                ColecciónDeTareas.Remove(tareaAsíncrona);
                // LimpiarTarea runs after removal, and then the end event fires with the task as
                // sender.
                tareaAsíncrona.LimpiarTarea();
                _eventoDeFinalizaciónDeTareaAsincrona?.Invoke(tareaAsíncrona, EventArgs.Empty);
                tareaEncontrada = true;
            }

            lock (_candadoDelMonitor)
            {
                // Cancelling once the list is empty tells the monitor to stop after its current
                // sweep; a later add replaces the cancelled source.
                if (!ColecciónDeTareas.Any())
                {
                    _fuenteDeTokenDeTarea.Cancel();
                }
            }
            return tareaEncontrada;
        }

        public void CancelarTareasEnEjecución()
        {
            // With no listed tasks, a running monitor is stopped directly through the token.
            if (!ColecciónDeTareas.Any())
            {
                if (_tareaPrincipal?.Status == TaskStatus.Running)
                {
                    _fuenteDeTokenDeTarea.Cancel();
                }
            }
            // CancelarTarea only asks each task to stop; entries stay listed until the monitor
            // sees them as Finalizada and removes them.
            for (int indice = ColecciónDeTareas.Count - 1; indice > -1; indice--)
            {
                ColecciónDeTareas[indice].CancelarTarea();
            }
        }

        public void CancelarTareasEnEjecución(Documento documento)
        {
            // ToList takes a snapshot, so removals by the monitor during the loop do not change
            // what is iterated; tasks are matched by their Documento.
            List<TareaAsíncrona> listadoConElementos = ColecciónDeTareas.Where(cualquierTarea => cualquierTarea.Documento == documento).ToList();
            for (int indice = listadoConElementos.Count - 1; indice > -1 ; indice--)
            {
                listadoConElementos[indice].CancelarTarea();
            }
        }
        /// <summary>
        /// Polls the list without pausing and removes finished tasks until cancellation is
        /// requested. It then notifies views.
        /// </summary>
        private void QueMonitorizaElListado()
        {
            bool continuar;
            do
            {
                // Walking from the end means removing the entry at indice does not shift the
                // entries not yet visited.
                for (int indice = ColecciónDeTareas.Count - 1; indice > -1; indice -= 1)
                {
                    TareaAsíncrona? tarea = ColecciónDeTareas[indice];

                    if (tarea != null && tarea.Finalizada)
                    {
                        // This removal can cancel the token when the list empties, which the check
                        // below then picks up.
                        EliminarTareaAsíncrona(tarea);
                    }
                }
                lock (_candadoDelMonitor)
                {
                    // The list is empty here unless a task was just added, which renews the token
                    // or, once this monitor is gone, starts a new one; so it is not cleared.
                    continuar = !_fuenteDeTokenDeTarea.IsCancellationRequested;
                    // Clearing the reference under the lock lets the next AñadirTareaAsíncrona
                    // start a new monitor.
                    if (!continuar)
                        _tareaPrincipal = null;
                }
            } while (continuar);
            // Runs once, after the last sweep.
            NotificarAVistaCambioEnLaPropiedad(nameof(ColecciónDeTareas));
        }
    }
}
