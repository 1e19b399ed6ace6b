using BrivaTo.MAMBA.Collections.Recursos;
using Locking;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Collections.Clases.Modelos
{
    //
    // Acción a realizar en la colección debe estar ajustada a los siguiente eventos de INotifyPropertyChanged
    //
    // PropertyChangedEventArgs.PropertyName = "Item[]" PropertyChangedEventArgs.Count

    // Mutaciones en la lista, los tres eventos son requeridos:
    // Add -> Accion=NotifyCollectionChangedAction.Add,      la Lista(Lístado=null) y el Índice(Número >=0, indice donde se colocara el nuevo objeto)
    // Reemplazo -> Accion=NotifyCollectionChangedAction.Replace, un objeto (Lístado=null), el anterior (Lístado=null) y el Índice (Número >=0, indice donde se colocara el nuevo objeto)
    // Omitir -> Accion=NotifyCollectionChangedAction.Remove,   -> un objeto el cual sera omitido(Lístado=null) y el Índice(Número >=0, indice donde actualmente se encontraba el objeto omitido)
    // Mover -> Accion=NotifyCollectionChangedAction.Move, un objeto, Índice(Número >=0, indice hacia donde se movió el objeto), Índice Anterior(Número >=0, indice antes de que se moviera el objeto)
    // Resestablecer -> Accion=NotifyCollectionChangedAction.Reset, Todos los campos deben de ser nulos

    /// <summary>
    /// Una colección de objetos optimizada para acceder a los objetos por medio de un índice y poder soportar accesos concurrentes.
    /// </summary>
    [Serializable]
    public class ColecciónObservableConcurrente<T> : IDisposable, IList<T>, IList, IReadOnlyList<T>,
        INotifyCollectionChanged, INotifyPropertyChanged
    {
        //
        // Eventos de la clase
        //
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            // The interface event forwards to the protected event, so derived classes can raise or
            // inspect the same handlers that binding code attaches through INotifyPropertyChanged.
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        protected event PropertyChangedEventHandler PropertyChanged;

        //
        // Campos de la clase
        //
        [NonSerialized]
        private readonly SynchronizationContext synchronizationContext;
        /// <summary>
        /// The backing list is read and changed only while the reader-writer lock is held.
        /// Notifications are always sent after that lock is released.
        /// </summary>
        private readonly IList<T> items;
        [NonSerialized]
        private readonly ReaderWriterLockSlim ensamblado_De_Solo_Lectura;
        [NonSerialized]
        private readonly ReadCounter contadorDeEventos;
        [NonSerialized]
        private object syncRoot;

        private bool disposed;

        //
        // Propiedades de la clase
        //
        public SynchronizationContext ContextoDeSincronización => synchronizationContext;

        protected bool IsFixedSize => false;

        bool IList.IsFixedSize => IsFixedSize;

        protected bool IsReadOnly => false;

        bool ICollection<T>.IsReadOnly => IsReadOnly;

        bool IList.IsReadOnly => IsReadOnly;

        protected bool IsSynchronized => true;

        bool ICollection.IsSynchronized => IsSynchronized;

        protected object SyncRoot
        {
            get
            {
                // SyncRoot is resolved lazily. When the inner list is an ICollection, as List<T>
                // is, this shares that list's SyncRoot.
                if (this.syncRoot == null)
                {
                    ensamblado_De_Solo_Lectura.EnterReadLock();
                    try
                    {
                        ICollection collection = this.items as ICollection;
                        if (collection != null)
                        {
                            this.syncRoot = collection.SyncRoot;
                        }
                        else
                        {
                            // CompareExchange publishes only the first object created, so two
                            // threads racing here get the same root.
                            Interlocked.CompareExchange<object>(ref this.syncRoot, new object(), null);
                        }
                    }
                    finally
                    {
                        ensamblado_De_Solo_Lectura.ExitReadLock();
                    }
                }
                return this.syncRoot;
            }
        }

        object ICollection.SyncRoot => SyncRoot;

        /// <summary>
        /// Obtiene el número de elementos en la colección.
        /// </summary>
        public int Count
        {
            get
            {
                ensamblado_De_Solo_Lectura.EnterReadLock();
                try
                {
                    return items.Count;
                }
                finally
                {
                    ensamblado_De_Solo_Lectura.ExitReadLock();
                }
            }
        }

        /// <summary>
        /// Obtiene o establece el elemento situado en el índice especificado.
        /// </summary>
        /// <param name="índice">Índice basado en 0.</param>
        /// <returns>El elemento situado en el índice especificado.</returns>
        public T this[int índice]
        {
            get
            {
                ensamblado_De_Solo_Lectura.EnterReadLock();
                try
                {
                    // EstáDentroDeLaColección accepts index 0 even on an empty list, so the extra
                    // Count check is what makes index 0 of an empty list return default(T) instead
                    // of throwing. Any out-of-range index also yields default(T).
                    return EstáDentroDeLaColección(índice) && índice < items.Count ? items[índice] : default(T);
                }
                finally
                {
                    ensamblado_De_Solo_Lectura.ExitReadLock();
                }
            }
            set
            {
                // This stays default(T) when the index is out of range, and then no Replace
                // notification is sent.
                T ítemAnterior = default(T);
                bool reemplazado = false;
                ensamblado_De_Solo_Lectura.EnterWriteLock();
                try
                {
                    if (EstáDentroDeLaColección(índice))
                    {
                        BloquearNotificaciones();
                        ítemAnterior = items[índice];
                        items[índice] = value;
                        reemplazado = true;
                    }
                }
                finally
                {
                    ensamblado_De_Solo_Lectura.ExitWriteLock();
                }
                // The notification goes out after the write lock is released. Handlers usually
                // read the list back, and entering the read lock while this thread still held the
                // write lock would raise LockRecursionException.
                if (reemplazado)
                    DespacharNotificaciónDeReemplazo(value, ítemAnterior, índice);
            }
        }

        object IList.this[int índice]
        {
            get
            {
                return this[índice];
            }
            set
            {
                try
                {
                    // A failed cast is reported as ArgumentException, which is what the IList
                    // contract expects for a value of the wrong type.
                    this[índice] = (T)value;
                }
                catch (InvalidCastException)
                {
                    throw new ArgumentException(Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ValorDeTipoIncorrecto);
                }
            }
        }

        /// <summary>
        /// Indica a esta instancia que debe ignorar los llamados a sus métodos para despachar los eventos.
        /// </summary>
        /// <returns><see cref="IDisposable"/> cuyo Dispose() es invocado para indicar que debe dejar de retener los eventos.</returns>
        private IDisposable ObtenerContadorDeBloqueo()
        {
            // The counter itself is returned, so disposing it at the end of a using block undoes
            // this increment.
            contadorDeEventos.Increment();
            return contadorDeEventos;
        }

        private bool EstáDentroDeLaColección(int índice)
        {
            // Example: with Count 3, indices 0 to 2 pass. With Count 0, only index 0 passes.
            return índice >= 0 && (índice < items.Count || índice == 0);
        }

        private async void BloquearNotificaciones()
        {
            // This waits only while a dispatch is in progress and more than one CollectionChanged
            // handler is attached. Because the method is async void, the caller does not wait for
            // it; the polling runs on a pool thread.
            if (contadorDeEventos.HasActiveReaders() && !(CollectionChanged is null) && CollectionChanged.GetInvocationList().Length > 1)
                await Task.Run(Escucha_Del_Ensamblado_De_Solo_Lectura_SpinWait);
        }

        private static bool EsTipoGenéricoValido(object valor)
        {
            if (valor is T)
            {
                return true;
            }
            // Null counts as valid only when T accepts null. For T = int, null gives false; for T
            // = string, it gives true.
            return (valor == null ? default(T) == null : false);
        }

        protected virtual void Dispose(bool reciclando)
        {
            if (!disposed)
            {
                // Only the lock is disposed. Any later member call that takes the lock throws
                // ObjectDisposedException.
                ensamblado_De_Solo_Lectura.Dispose();
                disposed = true;
            }
        }

        /// <summary>
        /// Agrega un ítem al final de la colección igual que <see cref="List{T}.Add(T)"/>.
        /// </summary>
        /// <param name="item">Objeto a añadir al final de la colección.</param>
        public void Add(T item)
        {
            int index;
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                BloquearNotificaciones();
                // The index is read inside the lock, so the Add notification reports the position
                // where the item actually landed, even if other writers run right after.
                index = items.Count;
                items.Insert(index, item);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            DespacharNotificaciónDeAdicion(item, index);
        }

        /// <summary>
        /// Se agregan los elementos de un IList al final del mismo igual que <see cref="List{T}.AddRange(IEnumerable{T})"/>.
        /// </summary>
        /// <param name="items">IList de objetos a añadir al final de la colección. El IList no puede ser nulo y tampoco puede contener valores nulos.</param>
        public void AddRange(IList<T> items)
        {
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                BloquearNotificaciones();
                // The items go in at consecutive positions starting at the old Count. Example:
                // Count 4 plus 3 items fills positions 4, 5 and 6.
                int índice = this.items.Count;
                foreach (T item in items)
                    this.items.Insert(índice++, item);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            // The notification carries the caller's list and no start index.
            DespacharNotificaciónDeAdición(items);
        }

        /// <summary>
        /// Elimina todos los elementos de la colección igual que <see cref="List{T}.Clear"/>.
        /// </summary>
        public void Clear()
        {
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                BloquearNotificaciones();
                items.Clear();
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            // Clearing is reported as a Reset, which carries no removed items.
            DespacharNotificaciónDeReinicio();
        }

        /// <summary>
        /// Determina si un elemento se encuentra en el <see cref="ColecciónObservableConcurrente{T}"/>. igual que <see cref="List{T}.Contains(T)"/>
        /// </summary>
        /// <param name="item">El objeto que se va a buscar en la colección listorizada. No puede ser nulo.</param>
        /// <returns><see langword="true"/> si el objeto existe en la colección listorizada; en caso contrario, <see langword="false"/></returns>
        public bool Contains(T item)
        {
            ensamblado_De_Solo_Lectura.EnterReadLock();
            try
            {
                return items.Contains(item);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitReadLock();
            }
        }

        /// <summary>
        /// Busca el objeto especificado igual que <see cref="List{T}.IndexOf(T)"/>.
        /// </summary>
        /// <param name="item">El objeto que se va a buscar en el <see cref="ColecciónObservableConcurrente{T}"/>. El valor no puede ser NULL.</param>
        /// <returns>Índice basado en 0 de los ítems en <see cref="ColecciónObservableConcurrente{T}"/> existentes o -1 si el ítem no se encuentra en la colección.</returns>
        public int IndexOf(T item)
        {
            ensamblado_De_Solo_Lectura.EnterReadLock();
            try
            {
                return items.IndexOf(item);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitReadLock();
            }
        }

        int IList.IndexOf(object valor)
        {
            if (!EsTipoGenéricoValido(valor))
            {
                return -1;
            }
            ensamblado_De_Solo_Lectura.EnterReadLock();
            try
            {
                return items.IndexOf((T)valor);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitReadLock();
            }
        }

        void ICollection.CopyTo(Array matriz, int índice)
        {
            Asegurador.NoEsNulo(nameof(matriz), matriz);
            Asegurador.EsVálida(nameof(matriz), (matriz.Rank == 1), Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_MatricesMultidimensionalesNoPermitidas);
            Asegurador.EsVálida(nameof(matriz), (matriz.GetLowerBound(0) == 0), Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_LímiteInferiorInválido);
            // An empty destination array fails this range check, because no index is below Length
            // 0.
            Asegurador.EstáEnRango(nameof(índice), índice >= 0 && índice < matriz.Length);
            // Count takes its own read lock, so this check and the copy below run under separate
            // lock sections.
            Asegurador.EsVálida(nameof(índice), (matriz.Length - índice >= Count), Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ÍndiceInválido);

            ensamblado_De_Solo_Lectura.EnterReadLock();
            try
            {
                T[] matrizComoGenerico = matriz as T[];
                if (!(matrizComoGenerico is null))
                {
                    items.CopyTo(matrizComoGenerico, índice);
                    return;
                }
                Type tipoMatriz = matriz.GetType().GetElementType();
                Type tipoOrigen = typeof(T);
                int количество = items.Count;

                // Assignability is accepted in either direction; each element is still checked by
                // the runtime when it is stored in the array.
                if (!(tipoMatriz.IsAssignableFrom(tipoOrigen) || tipoOrigen.IsAssignableFrom(tipoMatriz)))
                {
                    throw new ArrayTypeMismatchException(Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_TipoDeMatrizInválido);
                }
                // Arrays with value-type elements are not object[], so they are rejected here even
                // when the types are compatible.
                object[] matrizObjeto = matriz as object[];
                if (matrizObjeto is null)
                {
                    throw new ArrayTypeMismatchException(Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_TipoDeMatrizInválido);
                }
                try
                {
                    for (int i = 0; i < количество; i++, índice++)
                        matrizObjeto[índice] = items[i];
                }
                catch (ArrayTypeMismatchException)
                {
                    throw new ArrayTypeMismatchException(Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_TipoDeMatrizInválido);
                }
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitReadLock();
            }
        }

        /// <summary>
        /// Copia los elementos de la <see cref="ColecciónObservableConcurrente{T}"/> a una matriz, empezando en el índice especificado de la misma.
        /// </summary>
        /// <param name="matriz">La matriz unidimensional que es el destino de los elementos copiados desde la <see cref="ColecciónObservableConcurrente{T}"/>. La matriz debe tener una indización de base cero.</param>
        public void CopyTo(T[] matriz, int índice)
        {
            Asegurador.NoEsNulo(nameof(matriz), matriz);
            // Unlike the nongeneric overload, index 0 is accepted for an empty array.
            Asegurador.EstáEnRango(nameof(índice), (índice >= 0 && índice < matriz.Length) || (índice == 0 && matriz.Length == 0));
            Asegurador.EsVálida(nameof(índice), (matriz.Length - índice >= Count), Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ÍndiceInválido);
            ensamblado_De_Solo_Lectura.EnterReadLock();
            try
            {
                items.CopyTo(matriz, índice);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitReadLock();
            }
        }

        /// <summary>
        /// Inserta un elemento en el índice especificado igual que <see cref="List{T}.Insert(int, T)"/>.
        /// </summary>
        /// <param name="índice">Índice en donde el ítem se insertará.</param>
        /// <param name="item">Ítem a insertar.</param>
        public void Insert(int índice, T item)
        {
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                BloquearNotificaciones();
                // An index equal to Count is allowed and appends the item.
                if (índice < 0 || índice > items.Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                items.Insert(índice, item);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            DespacharNotificaciónDeAdicion(item, índice);
        }

        /// <summary>
        /// Libera los recursos no administrados y, de forma opcional, también los recursos administrados.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Obtiene un enumerador que recorre la colección de forma segura.
        /// </summary>
        /// <returns>Un enumerador que en realidad itera a través de una copia bastante desactualizable de la colección.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            if (!ensamblado_De_Solo_Lectura.IsReadLockHeld)
            {
                ensamblado_De_Solo_Lectura.EnterReadLock();
            }
            try
            {
                // The caller enumerates a snapshot taken under the read lock. Changes made later
                // are not seen, and the list can change during enumeration without error.
                return items.ToList().GetEnumerator();
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitReadLock();
            }
        }

        /// <summary>
        /// Mueve un ítem de una posición a otra en la colección.
        /// </summary>
        /// <param name="posiciónInicial">Posición inicial del objeto a mover.</param>
        /// <param name="posiciónFinal">Posición final a donde se movería el objeto.</param>
        public void Move(int posiciónInicial, int posiciónFinal)
        {
            T ítem = default(T);
            bool movido = false;
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                BloquearNotificaciones();
                // The target index applies to the list after the removal. Example: [a,b,c] with
                // Move(0,2) gives [b,c,a].
                if (EstáDentroDeLaColección(posiciónInicial) && EstáDentroDeLaColección(posiciónFinal))
                {
                    ítem = items[posiciónInicial];
                    items.RemoveAt(posiciónInicial);
                    items.Insert(posiciónFinal, ítem);
                    movido = true;
                }
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            // Nothing is sent when either index was rejected.
            if (movido)
                DespacharNotificaciónDeMover(ítem, posiciónFinal, posiciónInicial);
        }

        /// <summary>
        /// Elimina la primera aparición de un objeto específico del <see cref="ColecciónObservableConcurrente{T}"/> igual que <see cref="List{T}.Remove(T)"/>
        /// </summary>
        /// <param name="item">El objeto que se va a omitir de la colección.No puede ser NULL.</param>
        /// <returns><see langword="true"/> si se omite el objeto especificado; en caso contrario, <see langword="false"/>. Es también <see langword="false"/>, si elemento no se encuentra en la colección</returns>
        public bool Remove(T item)
        {
            int indice;
            T elemento;
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                BloquearNotificaciones();
                indice = items.IndexOf(item);
                if (indice < 0)
                {
                    return false;
                }
                // The notification carries the stored instance rather than the argument, because
                // IndexOf matches by equality and the two may be different objects.
                elemento = items[indice];
                items.RemoveAt(indice);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            // If a handler throws, the method returns false even though the item has already been
            // removed.
            try
            {
                DespacharNotificaciónDeOmisión(elemento, indice);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Omite el ítem situado en el índice especificado.
        /// </summary>
        /// <param name="índice">El índice del objeto que se va a omitir.</param>
        public void RemoveAt(int índice)
        {
            T ítem = default(T);
            bool omitido = false;
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                if (EstáDentroDeLaColección(índice))
                {
                    BloquearNotificaciones();
                    ítem = items[índice];
                    items.RemoveAt(índice);
                    omitido = true;
                }
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            if (omitido)
                DespacharNotificaciónDeOmisión(ítem, índice);
        }

        /// <summary>  
        /// Agrega un ítem al final de la colección igual que <see cref="List{T}.Add(T)"/>.
        /// </summary>
        /// <param name="valor">Objeto a añadir al final de la colección.</param>
        int IList.Add(object valor)
        {
            int índice;
            T item;
            ensamblado_De_Solo_Lectura.EnterWriteLock();
            try
            {
                BloquearNotificaciones();
                índice = items.Count;
                // The cast happens inside the try, so a wrong type still releases the write lock
                // through the finally block.
                item = (T)valor;
                items.Insert(índice, item);
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException(Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ValorDeTipoIncorrecto);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitWriteLock();
            }
            DespacharNotificaciónDeAdicion(item, índice);
            // The new position is returned, as the IList.Add contract requires.
            return índice;
        }

        /// <summary>
        /// Inserta un elemento en el índice especificado igual que <see cref="List{T}.Insert(int, T)"/>.
        /// </summary>
        /// <param name="índice">Índice en donde el ítem se insertará.</param>
        /// <param name="valor">Ítem a insertar.</param>
        void IList.Insert(int índice, object valor)
        {
            try
            {
                Insert(índice, (T)valor);
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException(Resources.MAMBAcollections_Excepciones_ColecciónObservbleConcurrente_ValorDeTipoIncorrecto);
            }
        }

        /// <summary>
        /// Determina si un elemento se encuentra en el <see cref="ColecciónObservableConcurrente{T}"/>. igual que <see cref="List{T}.Contains(T)"/>
        /// </summary>
        /// <param name="valor">El objeto que se va a buscar en la colección listorizada. No puede ser nulo.</param>
        /// <returns><see langword="true"/> si el objeto existe en la colección listorizada; en caso contrario, <see langword="false"/></returns>
        bool IList.Contains(object valor)
        {
            if (!EsTipoGenéricoValido(valor))
            {
                return false;
            }
            ensamblado_De_Solo_Lectura.EnterReadLock();
            try
            {
                return items.Contains((T)valor);
            }
            finally
            {
                ensamblado_De_Solo_Lectura.ExitReadLock();
            }
        }
        /// <summary>
        /// Elimina la primera aparición de un objeto específico del <see cref="ColecciónObservableConcurrente{T}"/> igual que <see cref="List{T}.Remove(T)"/>
        /// </summary>
        /// <param name="valor">El objeto que se va a omitir de la colección.No puede ser NULL.</param>
        void IList.Remove(object valor)
        {
            // A value of the wrong type is ignored without an exception.
            if (EsTipoGenéricoValido(valor))
            {
                Remove((T)valor);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        /// <summary>
        /// Crea una nueva instancia vacía de la clase <see cref="ColecciónObservableConcurrente{T}"/>.
        /// </summary>
        public ColecciónObservableConcurrente() : this(Enumerable.Empty<T>())
        {
        }

        /// <summary>
        /// Crea una nueva instancia de la clase <see cref="ColecciónObservableConcurrente{T}"/>.
        /// </summary>
        /// <param name="enumeración">La enumeración a referenciar.</param>
        /// <exception cref="ArgumentNullException"/>
        public ColecciónObservableConcurrente(IEnumerable<T> enumeración)
        {
            items = new List<T>();
            ensamblado_De_Solo_Lectura = new ReaderWriterLockSlim();
            contadorDeEventos = new ReadCounter();
            // The context of the creating thread is captured here. Where there is none, the
            // default SynchronizationContext runs Send callbacks synchronously on the calling
            // thread.
            synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();

            Asegurador.NoEsNulo(nameof(enumeración), enumeración);
            Asegurador.NoEsNulo(nameof(synchronizationContext), synchronizationContext);

            // The items are copied, so later changes to the source enumeration are not reflected.
            foreach (T item in enumeración)
                items.Add(item);
        }

        private void Escucha_Del_Ensamblado_De_Solo_Lectura_SpinWait()
        {
            // Polls every 5 ms until no dispatch is active.
            while (contadorDeEventos.HasActiveReaders())
                Thread.Sleep(5);
        }

        private void DespacharNotificaciónDeReinicio()
        {
            // Send blocks until the handlers have run on the captured context. The counter marks
            // the dispatch as active for that whole time.
            using (ObtenerContadorDeBloqueo())
                synchronizationContext.Send(DespacharResetiNotificacion, null);
        }

        private void DespacharResetiNotificacion(object t)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
            // Count takes the read lock. This is possible only because dispatch always happens
            // after the write lock is released.
            if (Count > 0)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void DespacharNotificaciónDeAdicion(T item, int índice)
        {
            using (ObtenerContadorDeBloqueo())
                synchronizationContext.Send(delegate
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, índice));
                }, null);
        }

        private void DespacharNotificaciónDeAdición(IList<T> items)
        {
            using (ObtenerContadorDeBloqueo())
                synchronizationContext.Send(o =>
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
                    // A multi-item Add with no starting index. Some bindings, such as WPF views,
                    // reject range notifications.
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (IList)items));
                }, null);
        }

        private void DespacharNotificaciónDeMover(T item, int índiceNuevo, int índiceAnterior)
        {
            using (ObtenerContadorDeBloqueo())
                synchronizationContext.Send(o =>
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
                    // Move changes positions but not the number of items, so no "Count" change is
                    // raised.
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, item, índiceNuevo, índiceAnterior));
                }, null);
        }

        private void DespacharNotificaciónDeOmisión(T item, int índice)
        {
            using (ObtenerContadorDeBloqueo())
                synchronizationContext.Send(o =>
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Count"));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, índice));
                }, null);
        }

        private void DespacharNotificaciónDeReemplazo(T nuevoItem, T ItemAnterior, int índice)
        {
            using (ObtenerContadorDeBloqueo())
                synchronizationContext.Send(o =>
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
                    CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, nuevoItem, ItemAnterior, índice));
                }, null);
        }
    }
}
