using System;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
    /// <summary>
    /// Comprueba periódicamente la licencia contra el servidor mientras la aplicación está abierta.
    /// El temporizador nace detenido: la ventana principal lo reanuda cuando hay un token de licencia.
    /// </summary>
    public sealed class PruebaDeConexión : IDisposable
    {
        private static readonly TimeSpan intervaloDeComprobación = TimeSpan.FromMinutes(10);

        private readonly Timer temporizador;

        /// <summary>
        /// Pide de nuevo el token: si el servidor lo deniega, el token de la conexión queda anulado
        /// y los comandos que lo exigen dejan de ejecutarse.
        /// </summary>
        private async void ComprobarLicencia(object estado)
        {
            try
            {
                await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia();
            }
            catch { }
        }

        public void ReanudarTemporizador() => temporizador.Change(intervaloDeComprobación, intervaloDeComprobación);

        public void Dispose() => temporizador.Dispose();

        public PruebaDeConexión()
        {
            temporizador = new Timer(ComprobarLicencia, null, Timeout.Infinite, Timeout.Infinite);
        }
    }
}
