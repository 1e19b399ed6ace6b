// Stand-in: IX.Observable.ObservableDictionary<TKey, TValue> (IX.Observable package, not served). A dictionary
// that raises CollectionChanged and PropertyChanged when it changes; only the members the code calls.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace IX.Observable
{
    public class ObservableDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        protected readonly Dictionary<TKey, TValue> elementos = new Dictionary<TKey, TValue>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual object Candado => elementos;

        public int Count { get { lock (Candado) { return elementos.Count; } } }

        public ICollection<TValue> Values { get { lock (Candado) { return new List<TValue>(elementos.Values); } } }

        public TValue this[TKey clave]
        {
            get { lock (Candado) { return elementos[clave]; } }
            set { lock (Candado) { elementos[clave] = value; } Notificar(); }
        }

        public void Add(TKey clave, TValue valor)
        {
            lock (Candado) { elementos.Add(clave, valor); }
            Notificar();
        }

        public bool Remove(TKey clave)
        {
            bool eliminado;
            lock (Candado) { eliminado = elementos.Remove(clave); }
            if (eliminado) { Notificar(); }
            return eliminado;
        }

        public void Clear()
        {
            lock (Candado) { elementos.Clear(); }
            Notificar();
        }

        public bool ContainsKey(TKey clave) { lock (Candado) { return elementos.ContainsKey(clave); } }

        public bool TryGetValue(TKey clave, out TValue valor) { lock (Candado) { return elementos.TryGetValue(clave, out valor); } }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
        {
            List<KeyValuePair<TKey, TValue>> copia;
            lock (Candado) { copia = new List<KeyValuePair<TKey, TValue>>(elementos); }
            return copia.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void Notificar()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }
    }
}
