using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Memento.Recursos;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos {
    /// <summary>
    /// Representa un evento compuesto con los eventos internos que se produjeron mientras se manteniía el lote.
    /// </summary>
    public sealed class LoteDeEventos : EventoBase, IEnumerable<EventoBase> {
        #region Campos

        /// <summary>
        /// Notifica que se modificó el contenido de la pila de eventos.
        /// </summary>
        private EventHandler eventoDePilaModificada;

        /// <summary>
        /// Almacena los eventos que ocurrieron.
        /// </summary>
        private ConcurrentStack<EventoBase> eventos;

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// Notifica que se modificó el contenido de la pila de eventos.
        /// </summary>
        public event EventHandler EventoDePilaModificada {
            // Adds the handler without a lock. The loop retries Combine until CompareExchange
            // shows no other thread replaced the delegate in between, so a concurrent subscriber
            // is never lost.
            add {
                EventHandler manejador,
                             originalEvento = this.eventoDePilaModificada;
                do {
                    manejador = originalEvento;
                    EventHandler combinación = (EventHandler)Delegate.Combine(manejador, value);
                    originalEvento = System.Threading.Interlocked.CompareExchange(ref this.eventoDePilaModificada, combinación, manejador);
                } while (originalEvento != manejador);
            }
            // Same retry loop as add, using Delegate.Remove instead.
            remove {
                EventHandler manejador,
                             originalEvento = this.eventoDePilaModificada;
                do {
                    manejador = originalEvento;
                    EventHandler remoción = (EventHandler)Delegate.Remove(manejador, value);
                    originalEvento = System.Threading.Interlocked.CompareExchange(ref this.eventoDePilaModificada, remoción, manejador);
                } while (originalEvento != manejador);
            }
        }

        /// <summary>
        /// Obtiene los eventos que ocurrieron.
        /// </summary>
        public ConcurrentStack<EventoBase> Eventos {
            get => this.eventos;
            private set {
                if (value != this.eventos) {
                    this.eventos = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Eventos));
                }
            }
        }

        /// <summary>
        /// Obtiene la cantidad de eventos que se registraron.
        /// </summary>
        public int Contar => this.eventos.Count;
        #endregion Propiedades

        #region Constructores

        /// <summary>
        /// Inicializa la instancia usando valores nuevos o de otra instancia.
        /// </summary>
        /// <param name="otro">Instancia que proporciona los valores iniciales de esta nueva instancia.</param>
        internal LoteDeEventos(LoteDeEventos otro = null) {
            if (otro == null) {
                this.eventos = new ConcurrentStack<EventoBase>();
            } else {
                // The enumerable constructor pushes items in enumeration order, and enumeration
                // yields the top first. Reversing keeps the same top: a source pushed A, B, C
                // enumerates C, B, A; pushing A, B, C again leaves C on top. The copy has its own
                // stack, so popping it leaves otro intact.
                this.eventos = new ConcurrentStack<EventoBase>(otro.eventos.Reverse());
                this.DescripciónDelEvento = otro.DescripciónDelEvento;
                this.RutaDelIcono = otro.RutaDelIcono;
            }
        }
        #endregion Constructores

        #region Métodos principales

        /// <summary>
        /// Vacía los eventos guardados en este lote.
        /// </summary>
        internal void Clear() {
            // Subscribers are notified even if the stack was already empty.
            this.eventos.Clear();
            this.eventoDePilaModificada?.Invoke(this, EventArgs.Empty);
        }
        #endregion Métodos principales

        #region Métodos de sobreescritura

        /// <summary>
        /// Consumes this batch, popping until it is empty, so inner events are undone
        /// last-registered first. Inverses are pushed in that order. For A, B, C the result holds
        /// A' on top, so undoing the result replays A, B, C in their original order.
        /// </summary>
        protected internal override EventoBase Deshacer(DelegadoDeInformaciónDeProgreso actualizaciónDeProgreso, bool deshaciendo) {
            LoteDeEventos loteReverso = new LoteDeEventos();
            long i = 0;
            int totalDeEventos = this.Contar,
                pasos = totalDeEventos > 500 ? 50 : totalDeEventos > 100 ? 10 : totalDeEventos > 50 ? 5 : 1;
            while (this.Contar > 0) {
                EventoBase evento = this.Pop().Deshacer(actualizaciónDeProgreso, deshaciendo);
                // The test uses the value before the increment, so the first event is always
                // reported. The count passed is the number of events already processed.
                if (i++ % pasos == 0) {
                    actualizaciónDeProgreso.Invoke((deshaciendo ?
                                                        Resources.MAMBAmementor_General_LoteDeEvetntos_Deshaciendo
                                                        : Resources.MAMBAmementor_General_LoteDeEvetntos_Rehaciendo) + evento?.DescripciónDelEvento,
                                                   i,
                                                   totalDeEventos,
                                                   false);
                }
                // A null inverse is dropped. A nested batch is rejected, so the returned batch is
                // always flat.
                if (evento != null) {
                    if (evento is LoteDeEventos) {
                        throw new InvalidOperationException(Resources.MAMBAmementor_Excepciones_LoteDeEventos_ErrorDeshaciendo);
                    }
                    loteReverso.Push(evento);
                }
            }
            return loteReverso;
        }
        #endregion Métodos de sobreescritura

        #region Implementaciones de IEnumerable

        /// <summary>
        /// Retorna el recolector de la colección.
        /// </summary>
        /// <returns>Recolectodr de la colección.</returns>
        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
        #endregion Implementaciones de IEnumerable

        #region Implementaciones de la pila

        /// <summary>
        /// Extrae el último objeto de la pila.
        /// </summary>
        /// <returns>El objeto extraido de la pila.</returns>
        public EventoBase Pop() {
            // On an empty stack this returns null, and subscribers are still notified.
            this.eventos.TryPop(out EventoBase evento);
            this.eventoDePilaModificada?.Invoke(this, EventArgs.Empty);
            return evento;
        }

        /// <summary>
        /// Retorna el último objeto de la pila.
        /// </summary>
        /// <returns>El último objeto de la pila.</returns>
        public EventoBase Peek() {
            this.eventos.TryPeek(out EventoBase evento);
            return evento;
        }

        /// <summary>
        /// Pone un nuevo objeto en la pila.
        /// </summary>
        /// <param name="evento">El elemento a colocar en la pila.</param>
        public void Push(EventoBase evento) {
            this.eventos.Push(evento);
            this.eventoDePilaModificada?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Retorna un recolector de los elementos de la pila.
        /// </summary>
        /// <returns>Un recolector de los elementos de la pila.</returns>
        public IEnumerator<EventoBase> GetEnumerator() => this.eventos.GetEnumerator();
        #endregion Implementaciones de la pila
    }
}
