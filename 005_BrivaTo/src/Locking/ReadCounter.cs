using System;

namespace Locking
{
    /// <summary>
    /// Esta clase gestiona el bloqueo de eventos mediante un contador.
    /// </summary>
    class ReadCounter : IDisposable
    {
        /// <summary>
        /// Guarda el número de eventos actualmente bloqueados.
        /// </summary>
        private int contadorDeEventos;

        /// <summary>
        /// Indica si hay eventos bloqueados.
        /// </summary>
        public bool HasActiveReaders() => contadorDeEventos > 0;

        /// <summary>
        /// Incrementa el contador de eventos.
        /// </summary>
        public void Increment()
        {
            // A single instance is shared by every dispatch. Each Increment pairs with one Dispose
            // when used through ObtenerContadorDeBloqueo.
            contadorDeEventos++;
        }

        /// <summary>
        /// Disminuye el contador de eventos.
        /// </summary>
        public void Dispose()
        {
            contadorDeEventos--;
        }
    }
}
