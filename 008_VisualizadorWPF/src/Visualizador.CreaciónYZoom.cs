using IFC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace VisualizadorWPF
{
    public partial class Visualizador
    {
        /// <summary>
        /// Crea la capa del motor de renderizado, sus gestores y la imagen donde dibuja.
        /// </summary>
        private unsafe void CrearVisualizador()
        {
            // Without a containing window there is no handle to draw into yet; the next size change
            // tries again.
            if (this.ObtenerVentanaContenedora())
            {
                this.seEstaCargando = false;
                return;
            }

            this.datosControlGrafico = (DatosControlGrafico*)Module1.@new(40);
            this.georreferenciacion = (glm.ne*)Module1.@new(12);
            this.visualizadorIfc = (CapaVisualizadorIfc*)Module1.@new(320);

            if (!Module1.IniciarCapaVisualizadorIfc(this.visualizadorIfc, this.gestorVentanaWindows, this.datosControlGrafico, this.georreferenciacion))
            {
                this.mensajeError = "No se ha podido iniciar el motor de renderizado.";
                this.ComunicarErrorMotor();
                EventoError?.Invoke(this, new ArgumentosEventoError(this.mensajeError));
                return;
            }

            visualizadores[Module1.cls(this.visualizadorIfc)] = this;

            this.GestorEstados = new GestorEstados(this);
            this.GestorEstados.EventoEstadoCambiado += this.SuscripcionEventoGestorEstadosEstadoCambiado;
            this.GestorEstilo = new GestorEstilo(this);
            this.GestorCajaSeccion = new GestorCajaSeccion(this);

            this.estaInicializado = true;
            this.seEstaCargando = false;

            this.RecalcularImagen();

            EventoDeVisualizadorInicializado?.Invoke(this, new ArgumentosEventoVisualizadorInicializado());

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Obtiene la ventana que contiene el visualizador y su gestor de ventana de Windows.
        /// </summary>
        /// <returns>True si el visualizador no está en ninguna ventana. False en caso contrario.</returns>
        private unsafe bool ObtenerVentanaContenedora()
        {
            this.ventanaContenedoraActual = Window.GetWindow(this);
            if (this.ventanaContenedoraActual == null)
            {
                return true;
            }

            this.gestorVentanaWindows = (HWND__*)new WindowInteropHelper(this.ventanaContenedoraActual).Handle.ToPointer();
            return false;
        }

        /// <summary>
        /// Pide a la imagen DX11 un nuevo frame del motor.
        /// </summary>
        internal void ActualizarImagen()
        {
            if (this.fuenteImagenDX11 != null)
            {
                this.fuenteImagenDX11.RequestRender();
            }
        }

        /// <summary>
        /// Comunica al motor la posición del puntero del ratón.
        /// </summary>
        /// <param name="remitente">Panel del visualizador.</param>
        /// <param name="argumentosDelEvento">Argumentos del evento de movimiento.</param>
        private unsafe void OnMouseMove(object remitente, MouseEventArgs argumentosDelEvento)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                Point posicion = argumentosDelEvento.GetPosition(this.imagen);
                Module1.MoverRaton(this.visualizadorIfc, (int)posicion.X, (int)posicion.Y);
                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Acerca la vista a la ventana que se dibuje con el ratón.
        /// </summary>
        public unsafe void ZoomVentana()
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                Module1.ZoomVentana(this.visualizadorIfc);
                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Acerca la vista a los elementos indicados.
        /// </summary>
        /// <param name="identificadores">Identificadores de los elementos.</param>
        public unsafe void ZoomSeleccion(IEnumerable<string> identificadores)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                Module1.ZoomElementos(this.visualizadorIfc, identificadores.ToArray());
                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

                GC.KeepAlive(this);
            }
        }
    }
}
