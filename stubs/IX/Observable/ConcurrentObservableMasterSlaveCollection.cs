// Stand-in: IX.Observable.ConcurrentObservableMasterSlaveCollection<T> (IX.Observable package, not served): the
// master-slave view made safe for several threads (the master is copied under a lock before it is read).
using System.Collections.Generic;
using System.Linq;

namespace IX.Observable
{
    public class ConcurrentObservableMasterSlaveCollection<T> : ObservableMasterSlaveCollection<T>
    {
        private readonly object candado = new object();

        protected override List<T> Copia()
        {
            lock (candado) { return base.Copia(); }
        }
    }
}
