// Stand-in: IX.Observable.ConcurrentObservableDictionary<TKey, TValue> (IX.Observable package, not served): the
// observable dictionary made safe for several threads (every access takes one lock).
namespace IX.Observable
{
    public class ConcurrentObservableDictionary<TKey, TValue> : ObservableDictionary<TKey, TValue>
    {
        private readonly object candado = new object();

        protected override object Candado => candado;
    }
}
