using System;

namespace VisualizadorWPF
{
    /// <summary>
    /// Clase que agrupa los datos para el evento de cambio de monitor.
    /// </summary>
    public class ArgumentosEventoMonitorCambiado : EventArgs
    {
        /// <summary>
        /// Tarjeta gráfica del nuevo monitor.
        /// </summary>
        public TarjetaGrafica TarjetaGrafica;

        /// <summary>
        /// Nombre del nuevo monitor.
        /// </summary>
        public string NombreMonitor;

        /// <summary>
        /// Constructor del contenedor del evento de cambio de monitor.
        /// </summary>
        /// <param name="tarjetaActual">Nueva tarjeta gráfica.</param>
        /// <param name="nombreMonitor">Nombre del nuevo monitor.</param>
        public ArgumentosEventoMonitorCambiado(TarjetaGrafica tarjetaActual, string nombreMonitor)
        {
            // Both values are stored as given, with no null check on the card or the monitor name.
            this.TarjetaGrafica = tarjetaActual;
            // Subscribers read these public fields directly, so a handler that reassigns them
            // changes what later handlers see.
            this.NombreMonitor = nombreMonitor;
        }
    }
}
