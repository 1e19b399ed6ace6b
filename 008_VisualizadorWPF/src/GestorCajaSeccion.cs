using System;

namespace VisualizadorWPF
{
    /// <summary>
    /// Gestor de la caja de sección del motor.
    /// </summary>
    public class GestorCajaSeccion
    {
        /// <summary>
        /// Visualizador cuyo motor tiene la caja de sección.
        /// </summary>
        private readonly Visualizador visualizador;

        public GestorCajaSeccion(Visualizador visualizador)
        {
            this.visualizador = visualizador;
        }

        /// <summary>
        /// Gira la caja de sección hasta alinearla con los ejes de la vista.
        /// </summary>
        public unsafe void AlinearCajaSeccion()
        {
            if (!this.visualizador.estaEliminado && this.visualizador.estaInicializado)
            {
                Module1.AlinearCajaSeccion(this.visualizador.visualizadorIfc);
                this.visualizador.Dispatcher.Invoke(new Action(this.visualizador.ActualizarImagen));
            }
        }
    }
}
