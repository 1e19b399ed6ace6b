// Stand-in: IX.Observable.ObservableMasterSlaveCollection<T> (IX.Observable package, not served). A read view
// over a master list set with SetMasterList: it enumerates the master's items and raises CollectionChanged
// when the master (if observable) changes or is replaced; only the members the code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace IX.Observable
{
    public class ObservableMasterSlaveCollection<T> : IEnumerable<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly SynchronizationContext contexto;

        private IEnumerable<T> listaMaestra = Enumerable.Empty<T>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableMasterSlaveCollection() : this(SynchronizationContext.Current, false) { }

        public ObservableMasterSlaveCollection(SynchronizationContext contexto, bool suspenderNotificaciones)
        {
            // The suspenderNotificaciones argument is ignored in this stub, so changes are
            // announced from the start; in IX.Observable, passing true creates the collection with
            // its notifications suspended.
            this.contexto = contexto;
        }

        public int Count => Copia().Count;

        public bool Contains(T elemento) => Copia().Contains(elemento);

        public Type GetItemType(bool incluirEsclavos) => typeof(T);

        public void SetMasterList<TList>(TList lista) where TList : class, IEnumerable<T>
        {
            if (listaMaestra is INotifyCollectionChanged anterior)
            {
                anterior.CollectionChanged -= ListaMaestra_CollectionChanged;
            }
            listaMaestra = (IEnumerable<T>)lista ?? Enumerable.Empty<T>();
            if (listaMaestra is INotifyCollectionChanged nueva)
            {
                nueva.CollectionChanged += ListaMaestra_CollectionChanged;
            }
            Notificar();
        }

        public IEnumerator<T> GetEnumerator() => Copia().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected virtual List<T> Copia() => listaMaestra.ToList();

        private void ListaMaestra_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentos) => Notificar();

        private void Notificar()
        {
            void notificar(object estado)
            {
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            }
            if (contexto is null || contexto == SynchronizationContext.Current) { notificar(null); }
            else { contexto.Send(notificar, null); }
        }
    }
}
