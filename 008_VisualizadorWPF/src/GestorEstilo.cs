using System;
using System.Collections.Generic;
using System.Linq;

namespace VisualizadorWPF
{
    /// <summary>
    /// Gestor del estilo de los elementos en el motor: su visibilidad.
    /// </summary>
    public class GestorEstilo
    {
        /// <summary>
        /// Visualizador cuyo motor dibuja los elementos.
        /// </summary>
        private readonly Visualizador visualizador;

        public GestorEstilo(Visualizador visualizador)
        {
            this.visualizador = visualizador;
        }

        /// <summary>
        /// Muestra solo los elementos indicados.
        /// </summary>
        /// <param name="identificadores">Identificadores de los elementos.</param>
        public unsafe void AislarElementos(IEnumerable<string> identificadores)
        {
            if (!this.visualizador.estaEliminado && this.visualizador.estaInicializado)
            {
                Module1.AislarElementos(this.visualizador.visualizadorIfc, identificadores.ToArray());
                this.visualizador.Dispatcher.Invoke(new Action(this.visualizador.ActualizarImagen));
            }
        }

        /// <summary>
        /// Oculta los elementos indicados.
        /// </summary>
        /// <param name="identificadores">Identificadores de los elementos.</param>
        public unsafe void OcultarElementos(IEnumerable<string> identificadores)
        {
            if (!this.visualizador.estaEliminado && this.visualizador.estaInicializado)
            {
                Module1.OcultarElementos(this.visualizador.visualizadorIfc, identificadores.ToArray());
                this.visualizador.Dispatcher.Invoke(new Action(this.visualizador.ActualizarImagen));
            }
        }

        /// <summary>
        /// Vuelve a mostrar todos los elementos.
        /// </summary>
        public unsafe void RestablecerVisibilidad()
        {
            if (!this.visualizador.estaEliminado && this.visualizador.estaInicializado)
            {
                Module1.RestablecerVisibilidad(this.visualizador.visualizadorIfc);
                this.visualizador.Dispatcher.Invoke(new Action(this.visualizador.ActualizarImagen));
            }
        }
    }
}
