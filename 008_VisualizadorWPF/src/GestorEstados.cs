using System;

namespace VisualizadorWPF
{
    /// <summary>
    /// Gestor de los estados del visualizador: pasa al motor el nuevo estado y avisa del cambio.
    /// </summary>
    public class GestorEstados
    {
        /// <summary>
        /// Visualizador cuyo motor recibe los estados.
        /// </summary>
        private readonly Visualizador visualizador;

        /// <summary>
        /// Evento que notifica de que se ha modificado el estado del visualizador.
        /// </summary>
        public event EventHandler<ArgumentosEventoEstadoEscenaCambiada> EventoEstadoCambiado;

        public GestorEstados(Visualizador visualizador)
        {
            this.visualizador = visualizador;
        }

        /// <summary>
        /// Modifica el estado del visualizador.
        /// </summary>
        /// <param name="estado">Nuevo estado.</param>
        public unsafe void ModificarEstadoVisualizador(ulong estado)
        {
            if (!this.visualizador.estaEliminado && this.visualizador.estaInicializado)
            {
                Module1.ModificarEstadoVisualizador(this.visualizador.visualizadorIfc, estado);

                this.EventoEstadoCambiado?.Invoke(this, new ArgumentosEventoEstadoEscenaCambiada((int)estado));
            }
        }
    }
}
