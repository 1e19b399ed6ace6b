using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using BrivaTo.MAMBA.Memento.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Memento.Recursos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos {
    /// <summary>
    /// Keeps an undo stack, a redo stack and at most one open batch. Registration can be switched
    /// off so that applying an undo or redo is not itself recorded.
    /// </summary>
    public sealed partial class Mementor : NotificaciónAVistas, IDisposable {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        #region Campos

        /// <summary>
        /// El evento manejador del evento de mememtor modificado.
        /// </summary>
        private MementorModificado mementorModificado;

        /// <summary>
        /// Colección de eventos registrados.
        /// </summary>
        private readonly LoteDeEventos eventosParaDeshacer;

        /// <summary>
        /// Colección de eventos registrados.
        /// </summary>
        private readonly LoteDeEventos eventosParaRehacer;

        /// <summary>
        /// Almacena eventos registrados directamente como lote.
        /// </summary>
        private LoteDeEventos loteEnCurso;

        /// <summary>
        /// Determina si en este momento se registran los cambios realizados en la aplicación.
        /// </summary>
        private bool seEstánRegistrandoLosCambios;

        /// <summary>
        /// Sirve como toquen de bloqueo de la propiedad de valor true o false que determina si hay un lote
        /// en curso.
        /// </summary>
        private readonly object siHayUnLoteEnCursoObjeto;
        #endregion Campos

        #region Propiedades

        /// <summary>
        /// El evento que se notifica para indicar que el mementor se modificó.
        /// </summary>
        public event MementorModificado EventoDeMementorModificado {
            // Same lock-free retry loop as LoteDeEventos.EventoDePilaModificada.
            add {
                MementorModificado manejador, originalEvento = this.mementorModificado;
                do {
                    manejador = originalEvento;
                    MementorModificado combinación = (MementorModificado)Delegate.Combine(manejador, value);
                    originalEvento = System.Threading.Interlocked.CompareExchange(ref this.mementorModificado, combinación, manejador);
                } while (originalEvento != manejador);
            }
            remove {
                MementorModificado manejador, originalEvento = this.mementorModificado;
                do {
                    manejador = originalEvento;
                    MementorModificado remoción = (MementorModificado)Delegate.Remove(manejador, value);
                    originalEvento = System.Threading.Interlocked.CompareExchange(ref this.mementorModificado, remoción, manejador);
                } while (originalEvento != manejador);
            }
        }

        /// <summary>
        /// Obtiene los eventos registrados.
        /// </summary>
        public LoteDeEventos PilaDeshacer => this.eventosParaDeshacer;

        /// <summary>
        /// Obtiene los eventos que se pueden deshacer.
        /// </summary>
        public List<EventoBase> ColecciónDeshacer => this.PilaDeshacer.Eventos.ToList();

        /// <summary>
        /// Obtiene los eventos para rehacer.
        /// </summary>
        public LoteDeEventos PilaRehacer => this.eventosParaRehacer;


        /// <summary>
        /// Obtiene los eventos que se pueden rehacer.
        /// </summary>
        public List<EventoBase> ColecciónRehacer => this.PilaRehacer.Eventos.ToList();

        /// <summary>
        /// Obtiene true si hay un lote en curso.
        /// </summary>
        public bool HayUnLoteEnCurso {
            get {
                lock (this.siHayUnLoteEnCursoObjeto) { return this.loteEnCurso != null; }
            }
        }

        /// <summary>
        /// Obtiene o establece un valor que determina si los cambios realizados en la aplicación se están registrando.
        /// </summary>
        public bool SeEstánRegistrandoLosCambios { get => this.seEstánRegistrandoLosCambios; set => this.seEstánRegistrandoLosCambios = value; }

        /// <summary>
        /// Determina si hay eventos para deshacer y se puede realizar la operación de deshacer.
        /// </summary>
        public bool PuedeDeshacerse => this.PilaDeshacer.Contar > 0;

        /// <summary>
        /// Determina si hay eventos para rehacer y se puede realizar la operación de rehacer.
        /// </summary>
        public bool PuedeRehacerse => this.PilaRehacer.Contar > 0;

        /// <summary>
        /// Obtiene la cantidad de eventos registrados en la pila de eventos para deshacer.
        /// </summary>
        public int ContarOperacionesDeDeshacer => this.PilaDeshacer.Contar;

        /// <summary>
        /// Obtiene la cantidad de eventos registrados en la pila de eventos para rehacer.
        /// </summary>
        public int ContarOperacionesDeRehacer => this.PilaRehacer.Contar;
        #endregion Propiedades

        #region Métodos privados

        /// <summary>
        /// Realiza la operación de deshacer o rehacer sin registrar los cambios, aplicándolos en el contexto de la interfaz de usuario.
        /// </summary>
        /// <param name="evento">El evento donde hacer la operación de deshacer o rehacer.</param>
        /// <param name="deshacer">Determina si debe hacerse la operación de deshacer.</param>
        /// <param name="informaciónDelProgreso">El método delegado que informa del progreso.</param>
        /// <param name="contextoDeLaIU">El contexto de la interface de usuario a partir de la cual se lanzo la operación.</param>
        private void EjecutarDeshacerORehacer(EventoBase evento, bool deshacer, EventoBase.DelegadoDeInformaciónDeProgreso informaciónDelProgreso, System.Threading.SynchronizationContext contextoDeLaIU) {
            // Registration is off while the inverse is applied, so the property and list changes
            // it causes are not recorded as new events. Any exception inside is logged by
            // EjecutarSinRegistrar and not rethrown.
            this.EjecutarSinRegistrar(() => {
                EventoBase evt = null;
                // Send blocks until the delegate has run on the UI context, so evt is assigned
                // before it is read below.
                contextoDeLaIU.Send(_ => {
                    evt = evento.Deshacer(informaciónDelProgreso, deshacer);
                    // The inverse keeps the original description and icon, so the other stack
                    // shows the same entry.
                    evt.DescripciónDelEvento = evento.DescripciónDelEvento;
                    evt.RutaDelIcono = evento.RutaDelIcono;
                }, null);
                if (evt == null) { return; }
                // Only a batch may produce a batch. Its inverse is collapsed like a new batch: an
                // empty one is discarded and a single event is stored alone.
                if (evt is LoteDeEventos el) {
                    if (!(evento is LoteDeEventos)) {
                        throw new InvalidOperationException(Resources.MAMBAmementor_Excepciones_LoteDeEventos_ErrorDeshaciendo);
                    }
                    evt = this.ObtenerEventoDelLote(el);
                    if (evt == null) { return; }
                }

                // An undo feeds the redo stack and a redo feeds the undo stack. The push runs on
                // the UI context because it raises view notifications.
                contextoDeLaIU.Send(_ => (deshacer ? this.PilaRehacer : this.PilaDeshacer).Push(evt), null);
            });
        }

        /// <summary>
        /// Registra un lote de eventos que se hayan almacenado en el lote en curso y lo pasa a la pila de eventos para poder deshacer.
        /// </summary>
        /// <param name="mementor">La pila donde se coloca el evento resultante del lote en curso.</param>
        private EventoBase RegistrarLoteEnCurso(LoteDeEventos mementor) {
            // An empty batch pushes nothing, a one-event batch pushes that event alone, and a
            // larger batch is pushed whole. The open batch is always closed afterwards.
            EventoBase evento = this.ObtenerEventoDelLote(this.loteEnCurso);
            if (evento != null) {
                mementor.Push(evento);
            }
            this.loteEnCurso = null;
            return evento;
        }

        /// <summary>
        /// Determina de el lote actual tiene eventos registrados y los devuelve, si solo tiene uno ese evento devuelve y si tiene más de uno el lote completo.
        /// </summary>
        private EventoBase ObtenerEventoDelLote(LoteDeEventos el) {
            // With one event, Pop empties the batch, and the batch's own description and icon are
            // not carried over.
            if (el.Contar == 0) { return null; }
            if (el.Contar == 1) {
                return el.Pop();
            } else {
                return el;
            }
        }

        /// <summary>
        /// Vacía la pila de rehacer y notifica que se modificó el mementor.
        /// </summary>
        private void VaciarRehacerYNotificar(EventoBase el) {
            this.eventosParaRehacer.Clear();
            NotificarMementorModificado(el);
        }

        /// <summary>
        /// Notifica que se modificó este objeto.
        /// </summary>
        private void NotificarMementorModificado(EventoBase evento) {
            this.mementorModificado?.Invoke(this, new ArgumentosDelEventoDeMementorModificado() { Evento = evento });
        }
        #endregion Métodos privados

        #region Métodos de los eventos de notificación

        /// <summary>
        /// Notifica que una de las pilas se modificó.
        /// </summary>
        /// <param name="modificador">El objeto que modificó la colección.</param>
        /// <param name="e">La información suplementaria de la modificación.</param>
        private void AlModificarPila(object modificador, EventArgs e) => this.NotificarAVistaCambioEnLaPropiedad(nameof(this.ContarOperacionesDeDeshacer),
                                                                                                            nameof(this.ContarOperacionesDeRehacer),
                                                                                                            nameof(this.ColecciónDeshacer),
                                                                                                            nameof(this.ColecciónRehacer));
        #endregion Métodos de los eventos de notificación          

        #region Métodos principales

        /// <summary>
        /// Registra el cambio dado.
        /// </summary>
        /// <param name="evento">El evento a registrar para poder deshacer o rehacer.</param>
        public void MarcarEvento(EventoBase evento) {
            // When registration is off, the call is ignored entirely, even for null.
            if (!this.SeEstánRegistrandoLosCambios) { return; }
            if (evento == null) { throw new ArgumentNullException(nameof(evento)); }
            (this.loteEnCurso ?? this.PilaDeshacer).Push(evento);
            // A standalone event clears the redo history. Inside an open batch, the redo stack is
            // left alone until the batch ends.
            if (!this.HayUnLoteEnCurso) {
                this.VaciarRehacerYNotificar(evento);
            }
        }

        /// <summary>
        /// Realiza la acción del bloque de código como un LoteDeEventos.
        /// </summary>
        /// <param name="bloqueDeCódigo">El bloque de código con el código que se ejecutará.</param>
        /// <param name="descripción">La descripción del evento o evento en el Mementor.</param>
        /// <param name="rutaDelIcono">Ruta del ícono del evento o evento en la interfaz gráfica.</param>
        public void Lote(Action bloqueDeCódigo, string descripción, string rutaDelIcono = null) {
            // When registration is off, the block runs without opening a batch.
            if (!this.SeEstánRegistrandoLosCambios) { bloqueDeCódigo?.Invoke(); return; }
            if (bloqueDeCódigo == null) { throw new ArgumentNullException(nameof(bloqueDeCódigo)); }
            // Throws if a batch is already open; batches do not nest.
            this.IniciarLote(descripción, rutaDelIcono);
            try {
                bloqueDeCódigo();
            } finally {
                // Runs even if the block throws, so the batch is always closed and registered; the
                // exception still propagates.
                EventoBase el = this.RegistrarLoteEnCurso(this.PilaDeshacer);
                if (el != null) {
                    this.VaciarRehacerYNotificar(el);
                }
                this.PilaRehacer.Clear();
            }
        }

        /// <summary>
        /// Finaliza y registra un lote de eventos y lo pasa a la pila de eventos para poder deshacer.
        /// </summary>
        public void FinalizarLote() {
            // With registration off, this returns without closing, and an open batch stays open.
            if (!this.SeEstánRegistrandoLosCambios) { return; }
            if (!this.HayUnLoteEnCurso) { throw new InvalidOperationException(Resources.MAMBAmementor_Excepciones_Mementor_ErrorLoteNoIniciado); }
            EventoBase el = this.RegistrarLoteEnCurso(this.PilaDeshacer);
            if (el != null) {
                this.VaciarRehacerYNotificar(el);
            }
            this.PilaRehacer.Clear();
        }

        /// <summary>
        /// Ejecuta el código dado de forma normal, pero desactiva temporalmente el registro de forma que los eventos que se desencadenen no serán registrados por el mementor para deshacer.
        /// </summary>
        /// <param name="bloqueDeCódigo">El bloque de código con las operaciones que se realizaran sin registrarse.</param>
        public void EjecutarSinRegistrar(Action bloqueDeCódigo) {
            // The previous flag is restored afterwards, so nested calls leave registration as they
            // found it.
            bool estabaRegistrando = this.SeEstánRegistrandoLosCambios;
            this.SeEstánRegistrandoLosCambios = false;
            try {
                bloqueDeCódigo();
            } catch (Exception ex) {
                // Exceptions are logged and not rethrown; the caller sees normal completion.
                logger.Error(new NLog.LogEventInfo() { Exception = ex, Message = string.Format(Resources.MAMBAmementor_Excepciones_Mementor_ErrorEnMétodo, nameof(this.EjecutarSinRegistrar)) });
            } finally {
                this.SeEstánRegistrandoLosCambios = estabaRegistrando;
            }
        }

        /// <summary>
        /// Deshace los eventos actuales del objeto.
        /// </summary>
        public void Deshacer(EventoBase.DelegadoDeInformaciónDeProgreso actualizaciónDeProgreso, System.Threading.SynchronizationContext contextoDeLaIU) {
            if (!this.PuedeDeshacerse) { return; }
            // Undoing while a batch is open would interleave replayed changes with the batch, so
            // it is refused.
            if (this.HayUnLoteEnCurso) {
                throw new InvalidOperationException(Resources.MAMBAmementor_Excepciones_Mementor_ErrorDeshacerSinFinalizarLote);
            }
            EventoBase evento = null;
            // Popping raises view notifications, so it runs on the UI context.
            contextoDeLaIU.Send(_ => evento = this.PilaDeshacer.Pop(), null);
            EventoBase deseche;
            // Undoing a batch empties it. A copy is undone so the popped batch stays whole for the
            // notification below.
            if (evento is LoteDeEventos lotep) {
                deseche = new LoteDeEventos(lotep) { DescripciónDelEvento = evento.DescripciónDelEvento, RutaDelIcono = evento.RutaDelIcono };
            } else {
                deseche = evento;
            }
            this.EjecutarDeshacerORehacer(deseche, true, actualizaciónDeProgreso, contextoDeLaIU);
            // Listeners receive the popped event, not its inverse.
            this.NotificarMementorModificado(evento);
        }

        /// <summary>
        /// Rehace los eventos actuales del objeto.
        /// </summary>
        public void Rehacer(EventoBase.DelegadoDeInformaciónDeProgreso actualizaciónDeProgreso, System.Threading.SynchronizationContext contextoDeLaIU) {
            if (!this.PuedeRehacerse) { return; }
            if (this.HayUnLoteEnCurso) {
                throw new InvalidOperationException(Resources.MAMBAmementor_Excepciones_Mementor_ErrorRehacerSinFinalizarLote);
            }
            EventoBase evento = null;
            contextoDeLaIU.Send(_ => evento = this.PilaRehacer.Pop(), null);
            // Same copy as in Deshacer, so the popped batch survives the replay.
            this.EjecutarDeshacerORehacer(evento is LoteDeEventos lotep ? new LoteDeEventos(lotep) : evento, false, actualizaciónDeProgreso, contextoDeLaIU);
            this.NotificarMementorModificado(evento);
        }

        /// <summary>
        /// Vacía la pilla de deshacer y rehacer. NOTA: Esto es una operación directa que no registra el evento.
        /// </summary>
        public void Vaciar() {
            // Notification is sent only if something was removed. Registration is turned back on,
            // and any open batch is discarded without being registered.
            bool notificar = this.ContarOperacionesDeDeshacer > 0 || this.ContarOperacionesDeRehacer > 0;
            this.PilaDeshacer.Clear();
            this.PilaRehacer.Clear();
            this.loteEnCurso = null;
            this.SeEstánRegistrandoLosCambios = true;
            if (notificar) { this.NotificarMementorModificado(null); }
        }
        #endregion Métodos principales

        #region Métodos IDisposable

        /// <summary>
        /// Finalzia esta instancia.
        /// </summary>
        public void Dispose() {
            // Subscribers are dropped first, so clearing raises no EventoDeMementorModificado. The
            // stacks still call AlModificarPila, so view property notifications are still sent.
            this.mementorModificado = null;
            this.eventosParaDeshacer.Clear();
            this.eventosParaRehacer.Clear();
            this.loteEnCurso = null;
        }
        #endregion Métodos IDisposable

        #region Métodos auxiliares para los eventos

        /// <summary>
        /// Registra un evento basado en el cambio de una propiedad.
        /// </summary>
        /// <param name="objetivo">El objeto aplicado el cambio.</param>
        /// <param name="selectorDePropiedad">Función que indica la propiedad cambiada del objeto dado.</param>
        /// <param name="descripción">Cadena que indica la descripción del evento (justificación, descripción, etc.).</param>
        /// <param name="rutaDelIcono">La ruta del ícono a mostrar para el evento en la GUI.</param>
        /// <param name="valorAnterior">El valor anterior de la propiedad modificada.</param>
        public void PropiedadModificada<TProp>(object objetivo, Expression<Func<TProp>> selectorDePropiedad, string descripción, string rutaDelIcono = null, object valorAnterior = null) {
            if (!this.SeEstánRegistrandoLosCambios) { return; }
            // The expression body must be a member access such as () => obj.Prop. Any other shape,
            // such as a conversion, makes this cast throw InvalidCastException.
            this.MarcarEvento(new OperaciónDeCambioDePropiedad(objetivo, ((MemberExpression)selectorDePropiedad.Body).Member.Name, descripción, rutaDelIcono, valorAnterior));
        }

        /// <summary>
        /// Registra un evento de adición de un elemento a una colección.
        /// </summary>
        /// <typeparam name="T">Tipo de elementos de la colección.</typeparam>
        /// <param name="colección">Colección a la cual añadir el elemento.</param>
        /// <param name="elemento">Elemento a añadir a la colección.</param>
        /// <param name="descripción">Descripción del evento.</param>
        /// <param name="rutaDeIcono">Ícnono del evento.</param>
        public void AñadirElemento<T>(IList<T> colección, T elemento, string descripción, string rutaDeIcono = null) {
            if (!this.SeEstánRegistrandoLosCambios) { return; }
            this.MarcarEvento(new OperaciónDeAdiciónDeElemento<T>(colección, elemento, descripción, rutaDeIcono));
        }

        /// <summary>
        /// Registra un evento de eliminación de un elemento a una colección.
        /// </summary>
        /// <typeparam name="T">Tipo de elementos de la colección.</typeparam>
        /// <param name="colección">Colección a la cual eliminar el elemento.</param>
        /// <param name="elemento">Elemento a eliminar de la colección.</param>
        /// <param name="descripción">Descripción del evento.</param>
        /// <param name="rutaDelIcono">Ícono del evento.</param>
        public void EliminarElemento<T>(IList<T> colección, T elemento, string descripción, string rutaDelIcono = null, int? índiceDelElemento = null) {
            if (!this.SeEstánRegistrandoLosCambios) { return; }
            this.MarcarEvento(new OperaciónDeEliminaciónDeElemento<T>(colección, elemento, descripción, rutaDelIcono, índiceDelElemento));
        }

        /// <summary>
        /// Registra un evento de cambio de índice de un elemento en una colección.
        /// </summary>
        /// <typeparam name="T">Tipo de elementos de la colección.</typeparam>
        /// <param name="colección">Colección a la cual ajustar un elemento.</param>
        /// <param name="elemento">Elemento a ajustar en la colección.</param>
        /// <param name="descripción">Descripción del evento.</param>
        /// <param name="rutaDelIcono">Ícono del evento.</param>
        public void CambiarÍndiceDeElemento<T>(IList<T> colección, T elemento, string descripción, string rutaDelIcono = null, int? índiceDelElemento = null) {
            if (!this.SeEstánRegistrandoLosCambios) { return; }
            this.MarcarEvento(new OperaciónDeCambioDeÍndiceDeElemento<T>(colección, elemento, descripción, rutaDelIcono, índiceDelElemento));
        }
        #endregion Métodos auxiliares para los eventos

        #region Métodos auxiliares para el lote en curso

        /// <summary>
        /// Inicia un lote y se retorna false si ya había un lote en curso.
        /// </summary>
        /// <param name="descripción">Descripción del lote.</param>
        /// <param name="rutaDeIcono">Ruta del ícono del lote.</param>
        public bool ComenzarLote(string descripción, string rutaDeIcono = null) {
            bool resultado;
            // The check and the start share one lock, so two callers cannot both open a batch. The
            // loser gets false instead of an exception.
            lock (this.siHayUnLoteEnCursoObjeto) {
                resultado = this.loteEnCurso == null;
                if (resultado) {
                    // When registration is off, IniciarLote opens nothing, yet true is still
                    // returned.
                    this.IniciarLote(descripción, rutaDeIcono);
                }
            }
            return resultado;
        }

        /// <summary>
        /// Inicia un nuevo lote en curso en el mementor.
        /// </summary>
        /// <param name="descripción">Descripción del lote.</param>
        /// <param name="rutaDeIcono">Ruta del ícono del lote.</param>
        private void IniciarLote(string descripción, string rutaDeIcono) {
            if (!this.SeEstánRegistrandoLosCambios) { return; }
            // When called from ComenzarLote, this getter re-enters the same Monitor lock, which is
            // reentrant, so it does not deadlock.
            if (this.HayUnLoteEnCurso) {
                throw new InvalidOperationException(Resources.MAMBAmementor_Excepciones_Mementor_ErrorLotesAnidados);
            }
            this.loteEnCurso = new LoteDeEventos() { DescripciónDelEvento = descripción, RutaDelIcono = rutaDeIcono };
        }

        /// <summary>
        /// Obtiene el lote actual.
        /// </summary>
        /// <returns>El lote actual.</returns>
        public LoteDeEventos ObtenerLoteActual() => this.loteEnCurso;
        #endregion Métodos auxiliares para el lote en curso

        #region Constructores y finalizadores

        /// <summary>
        /// Inicializa la instancia con valores predeterminados.
        /// </summary>
        /// <param name="activado">Establece si se registran los eventos.</param>
        public Mementor(bool activado = true) {
            this.eventosParaDeshacer = new LoteDeEventos();
            this.eventosParaRehacer = new LoteDeEventos();
            this.SeEstánRegistrandoLosCambios = activado;
            this.siHayUnLoteEnCursoObjeto = new object();
            // Changes to either stack refresh the counts and lists bound by views.
            this.eventosParaDeshacer.EventoDePilaModificada += this.AlModificarPila;
            this.eventosParaRehacer.EventoDePilaModificada += this.AlModificarPila;
        }
        #endregion Constructores y finalizadores
    }
}
