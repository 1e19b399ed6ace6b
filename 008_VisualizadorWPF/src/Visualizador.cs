using Eventos.Argumentos;
using IFC;
using Microsoft.Wpf.Interop.DirectX;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VisualizadorWPF
{
    /// <summary>
    /// Clase del Visualizador.
    /// Proporciona información del motor de renderizado. Carga los modelos ifc.
    /// Controla la interacción con los elementos virtuales en el motor.
    /// </summary>
    public partial class Visualizador : UserControl, IDisposable
    {
        /// <summary>
        /// Tipo de delegado para el evento de suscripción.
        /// </summary>
        /// <param name="estado">Enteros sin signo de 64 bits sin signo.</param>
        private delegate void SuscripcionAEventoGestorEstadosEstadoCambiado(ulong estado);

        #region EVENTOS

        /// <summary>
        /// Evento que notifica del cambio de posición de la camara.
        /// </summary>
        public EventHandler<ArgumentosEventoCamaraCambiada> EventoCamaraCambiada;

        /// <summary>
        /// Evento que notifica del cambio de prelección de objetos.
        /// </summary>
        public EventHandler<ArgumentosEventoPreseleccionCambiada> EventoPreseleccionCambiada;

        /// <summary>
        /// Evento que notifica de la carga completa de un modelo.
        /// </summary>
        public EventHandler<ArgumentosEventoModeloProcesado> EventoDeModeloProcesado;

        /// <summary>
        /// Evento que notifica de que el motor de renderizado se ha inicializado.
        /// </summary>
        public EventHandler<ArgumentosEventoVisualizadorInicializado> EventoDeVisualizadorInicializado;

        /// <summary>
        ///  Evento que notifica del cambio de monitor del visualizador.
        /// </summary>
        public EventHandler<ArgumentosEventoMonitorCambiado> EventoDeMonitorCambiado;

        /// <summary>
        /// Evento que gestiona la actualización de frames.
        /// </summary>
        public EventHandler<ArgumentosEventoActualizacionFrame> EventoFrameActualizado;

        /// <summary>
        /// Evento que notifica del cambio de estados del visualizador.
        /// </summary>
        public EventHandler<ArgumentosEventoEstadoEscenaCambiada> EventoEstadoEscenaCambiada;

        /// <summary>
        /// Evento que notifica de un nuevo mensaje de depuración.
        /// </summary>
        public EventHandler<ArgumentosEventoMensajeDepuracionInsertado> EventoMensajeDepuracionInsertado;

        /// <summary>
        /// Evento que notifica de un nuevo error en el motor de render.
        /// </summary>
        public EventHandler<ArgumentosEventoError> EventoMensajeMotorInsertado;


        /// <summary>
        /// Evento que notifica de un error.
        /// </summary>
        public static EventHandler<ArgumentosEventoError> EventoError;

        #endregion

        #region Variables Miembro


        /// <summary>
        /// Gestor de estados del visualizador.
        /// </summary>
        public GestorEstados GestorEstados;

        /// <summary>
        /// Gestor de estilos.
        /// </summary>
        public GestorEstilo GestorEstilo;

        /// <summary>
        /// Gestor de cajas de sección.
        /// </summary>
        public GestorCajaSeccion GestorCajaSeccion;

        /// <summary>
        /// Gestor de las rejilla del visualizador.
        /// </summary>
        public GestorRejilla GestorRejilla;


        /// <summary>
        /// Imagen (control) donde se va a renderizar a motor.
        /// </summary>
        public Image imagen;

        /// <summary>
        /// Texto donde mostrar los posibles mensajes de error.
        /// </summary>
        public TextBlock textoError;

        /// <summary>
        /// Control para el renderizado con Direc3d11 e imágenes WPF.
        /// </summary>
        public D3D11Image fuenteImagenDX11;

        /// <summary>
        /// Textual de la posición de la cámara/vista
        /// </summary>
        public string PosicionCamara;

        /// <summary>
        /// Puntero al gestor de ventana de Windows
        /// </summary>
        public unsafe HWND__* gestorVentanaWindows;

        /// <summary>
        /// Indica si el gestor de ventana ha sido creado por la aplicación.
        /// </summary>
        public bool gestorVentanaPropio;

        /// <summary>
        /// Puntero al control gráfico.
        /// </summary>
        public unsafe DatosControlGrafico* datosControlGrafico;

        /// <summary>
        /// Tarjeta Gráfica actual de WPF.
        /// </summary>
        public TarjetaGrafica tarjetaGraficaActual;

        /// <summary>
        /// Colección con las tarjetas gráficas disponibles en el equipo.
        /// </summary>
        public List<TarjetaGrafica> tarjetasGraficasDisponibles;

        /// <summary>
        /// Ventana contenedora del visualizador.
        /// </summary>
        public Window ventanaContenedoraActual;

        /// <summary>
        /// mensaje de error de la inicialización del visualizador.
        /// </summary>
        public String mensajeError;

        /// <summary>
        /// Colección del diccionario de visualizadores.
        /// </summary>
        public static Dictionary<int, Visualizador> visualizadores = new Dictionary<int, Visualizador>();

        /// <summary>
        /// Punto donde está la cámara.
        /// </summary>
        public System.ValueType punto;

        /// <summary>
        /// Georreferenciación del elemento.
        /// </summary>
        public unsafe glm.ne* georreferenciacion;

        /// <summary>
        /// Estado del visualizador.
        /// </summary>
        public ulong estadoVisualizador = 0;

        /// <summary>
        /// Almacena el ancho del control.
        /// </summary>
        public int ancho;

        /// <summary>
        /// Almacena le alto del control.
        /// </summary>
        public int alto;

        /// <summary>
        /// Indica que el control ha sido inicializado.
        /// </summary>
        public bool estaInicializado;

        /// <summary>
        /// Indica que el control se está inicializando.
        /// </summary>
        public bool seEstaCargando;

        /// <summary>
        /// Indica que se ha producido un error en la creación del control.
        /// </summary>
        public bool seHaProducidoErrorAlCrearVisualizador = false;

        /// <summary>
        /// bandera que determina la elimminación del control.
        /// </summary>
        public bool estaEliminado;

        /// <summary>
        /// Comprueba si los eventos del teclado son tratados por el.
        /// </summary>
        public bool seProcesanLosEventosDeTecladoExternamente;

        /// <summary>
        /// Comprueba si los eventod de los botones del raton son tratados externamente.
        /// </summary>
        public bool seProcesanLosEventosDeBotonesRatonExternamente = false;

        /// <summary>
        /// Indica si se ha presionado la tecla may deforma externa.
        /// </summary>
        public bool presionadaTeclaMayusculas = false;

        /// <summary>
        /// Puntero a la capa del visualizador IFC del motor.
        /// </summary>
        public unsafe CapaVisualizadorIfc* visualizadorIfc;

        #endregion

        #region Eventos Motor

        /// <summary>
        /// Realiza la limpieza de recursos reservados por el visualizador.
        /// </summary>
        public unsafe void CerrarVisualizador()
        {
            // Set before anything else, so every guarded method stops calling the engine even if
            // the close below is skipped because the control never finished initializing.
            this.estaEliminado = true;

            if (this.estaInicializado)
            {
                // Only an initialized control has an engine layer to close; before that, the flag
                // set above is the only effect.
                Module1.bxn(this.visualizadorIfc);

                // Keeps this instance reachable until the native call returns, so finalization
                // cannot overlap a call that uses its pointers.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Obtiene la información relevante de la caja de sección.
        /// </summary>
        /// <returns>Datos de la caja de sección.</returns>
        public unsafe DatosCajaSeccion ObtenerDatosCajaSeccion()
        {
            // After disposal or before initialization the native layer may be missing, so this
            // returns null instead of reading it; callers must handle null.
            if (this.estaEliminado || !this.estaInicializado)
            {
                return null;
            }

            // The native structure is dereferenced and copied into a managed object, so the result
            // stays valid after the engine changes the box.
            DatosCajaSeccion datosCajaSeccion = new DatosCajaSeccion(*Module1.clu(this.visualizadorIfc));

            GC.KeepAlive(this);

            return datosCajaSeccion;
        }

        /// <summary>
        /// Obtiene la última ventana de windows utilizada.
        /// </summary>
        /// <returns>Devuelve true si sucede algún error durante el proceso de obtención de la última ventana utilizada.
        /// False en caso contrario.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool NotificarCambioVentana()
        {
            // The return value is passed through unchanged from ObtenerVentanaContenedora.
            return this.ObtenerVentanaContenedora();
        }

        /// <summary>
        /// Carga un modelo IFC.
        /// </summary>
        /// <param name="identificador">Identificador del modelo IFC.</param>
        /// <param name="direccionMemoriaModeloIfc">Dirección de memoria del modelo IFC</param>
        public unsafe void InsertarModeloIfc(string identificador, ulong direccionMemoriaModeloIfc)
        {
            // The identifier is not sent to the engine; only the memory address of the model
            // reaches the native call.
            if (!this.estaEliminado && this.estaInicializado)
            {
                Module1.cma(this.visualizadorIfc, direccionMemoriaModeloIfc);

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Genera un evento de modelo procesado.
        /// </summary>
        /// <param name="argumentos">Argumentos del evento.</param>
        public unsafe void NotificarEventoModeloProcesado(Eventos.Argumentos.ArgumentosEventoModeloProcesado* argumentos)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the check and the call cannot cause a null call.
            EventHandler<ArgumentosEventoModeloProcesado> vpEvento = this.EventoDeModeloProcesado;
            if (vpEvento != null)
            {
                vpEvento(this, new ArgumentosEventoModeloProcesado(argumentos));
            }

            // The image is refreshed through the Dispatcher because this notification can arrive
            // from outside the UI thread.
            this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Realiza una función que acerca las asperas de los modelos al visor.
        /// </summary>
        public unsafe void ZoomExtension()
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                // After the zoom-to-extents call the image is refreshed twice in a row; removing
                // one call changes how many frames are drawn.
                Module1.clq(this.visualizadorIfc);
                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));
                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Modificar la velocidad del zoom.
        /// </summary>
        /// <param name="nuevaProporcion"></param>
        public unsafe void ModificarVelocidadZoom(float nuevaProporcion)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                // The value goes to the engine as given; no range is checked here, so zero or
                // negative values reach the engine as is.
                Module1.cmj(this.visualizadorIfc, nuevaProporcion);

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Modificar la velocidad de giro.
        /// </summary>
        /// <param name="nuevaProporcion">Valor de la proporcién de movimiento de giro.</param>
        public unsafe void ModificarVelocidadGiro(float nuevaProporcion)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                Module1.cmk(this.visualizadorIfc, nuevaProporcion);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Modificar la velocidad de pan.
        /// </summary>
        /// <param name="nuevaProporcion">Valor de la proporcién de movimiento de pan.</param>
        public unsafe void ModificarVelocidadPan(float nuevaProporcion)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                Module1.cml(this.visualizadorIfc, nuevaProporcion);

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Genera el evento de cámara cambiada.
        /// </summary>
        /// <param name="datosCamara">Datos de la cámara</param>
        public unsafe void NotificarEventoCamaraCambiada(InformacionCamara* datosCamara)
        {
            // Unlike the other notifications, this one does not refresh the image; listeners get
            // the camera data only.
            EventHandler<ArgumentosEventoCamaraCambiada> vpEvento = this.EventoCamaraCambiada;
            if (vpEvento != null)
            {
                vpEvento(this, new ArgumentosEventoCamaraCambiada(datosCamara));
            }
        }

        /// <summary>
        /// Genera el evento de estado cambiado.
        /// </summary>
        /// <param name="nuevoEstado">Nuevo estado.</param>
        public void NotificarEventoEstadoEscenaCambiada(long nuevoEstado)
        {
            // The full 64-bit value is kept here, but the event below is sent only the low 32 bits
            // through the int cast.
            this.estadoVisualizador = (ulong)nuevoEstado;

            EventHandler<ArgumentosEventoEstadoEscenaCambiada> vpEvento = this.EventoEstadoEscenaCambiada;
            if (vpEvento != null)
            {
                vpEvento(this, new ArgumentosEventoEstadoEscenaCambiada((int)nuevoEstado));
            }

            // The image is refreshed even when nobody is subscribed, so a state change always
            // reaches the screen.
            this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Genera un evento de mensaje de depuración insertado.
        /// </summary>
        /// <param name="mensajes">Texto con los mensajes.</param>
        public unsafe void NotificarEventoMensajeDepuracionInsertado(std.bn* mensajes)
        {
            EventHandler<ArgumentosEventoMensajeDepuracionInsertado> vpEvento = this.EventoMensajeDepuracionInsertado;
            if (vpEvento != null)
            {
                // The native message list is turned into a managed string only when someone is
                // subscribed.
                vpEvento(this, new ArgumentosEventoMensajeDepuracionInsertado(Ayudante.PasarAStringAdministrado(mensajes)));
            }

            GC.KeepAlive(this);

        }

        #endregion

        #region Funciones privadas clase


        /// <summary>
        /// Creates the D3D11Image once, on the first call, then on every call resizes it to the
        /// stored width and height and redraws. Only valid after initialization, because it needs
        /// the window handle and the engine's device.
        /// </summary>
        unsafe public void RecalcularImagen()
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                this.imagen.Width = this.ancho;
                this.imagen.Height = this.alto;

                // The image, its render callback and the engine's DX11 device are bound only once;
                // later resizes reuse the same surface.
                if (this.fuenteImagenDX11 == null)
                {
                    this.fuenteImagenDX11 = new D3D11Image(this.gestorVentanaWindows, Module1.cmg(this.visualizadorIfc));
                    this.fuenteImagenDX11.OnRender = this.Renderizar;
                    this.fuenteImagenDX11.DispositivoDX11 = new IntPtr(Module1.cmf(this.visualizadorIfc));
                    this.imagen.Source = this.fuenteImagenDX11;
                }

                // A new pixel size makes the surface be recreated, and Renderizar then receives
                // resetear = true.
                this.fuenteImagenDX11.SetPixelSize(this.ancho, this.alto);

                this.ActualizarImagen();
            }
        }

        /// <summary>
        /// Comunica el error en la inicialización del motor.
        /// </summary>
        public void ComunicarErrorMotor()
        {
            // Clearing both estaInicializado and seEstaCargando blocks every guarded engine call,
            // and the error flag stops CrearControlGrafico from trying again.
            this.seHaProducidoErrorAlCrearVisualizador = true;
            this.imagen.Visibility = Visibility.Collapsed;
            this.textoError.Visibility = Visibility.Visible;
            this.textoError.Text = this.mensajeError;
            this.estaInicializado = false;
            this.seEstaCargando = false;
        }

        /// <summary>
        /// Elimina la lista con los mensajes de depuración generados.
        /// </summary>
        public unsafe void LimpiarMensajesDepuracion()
        {
            // Checks disposal and initialization; before initialization the native pointer may
            // still be null.
            if (!this.estaEliminado && this.estaInicializado)
            {
                Module1.cln(this.visualizadorIfc);

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Comunica el evento del teclado.
        /// </summary>
        /// <param name="tecla">Tecla del teclado.</param>
        /// <param name="accion">Acción realizada.</param>
        public unsafe void ComunicarEventoTeclado(Teclas tecla, Accion accion)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {

                // Note that this checks the mouse-button flag, not the keyboard flag: Shift is
                // forwarded only when the mouse buttons are handled externally.
                if (this.seProcesanLosEventosDeBotonesRatonExternamente)
                {
                    if (tecla == Teclas.Mayusculas)
                    {
                        IFC.CapaVisualizadorIfc.Accion accionInternal;

                        switch (accion)
                        {
                            case Accion.Presionado:
                                accionInternal = IFC.CapaVisualizadorIfc.Accion.Presionado;
                                break;
                            case Accion.Liberado:
                                accionInternal = IFC.CapaVisualizadorIfc.Accion.Liberado;
                                break;
                            default:
                                // An action other than pressed or released is ignored and nothing
                                // is sent to the engine.
                                return;
                        }

                        // Both left and right Shift come in here, but both are sent to the engine
                        // as the right key.
                        Module1.clx(this.visualizadorIfc, accionInternal, IFC.CapaVisualizadorIfc.Teclado.derecho);

                        GC.KeepAlive(this);
                    }
                }
            }
        }

        /// <summary>
        /// Comunica los eventos del teclado.
        /// </summary>
        /// <param name="argumentosDelEvento">Devuelve información de la tecla del teclado.</param>
        public void ComunicarEventoTeclado(KeyEventArgs argumentosDelEvento)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                // Used only when the host has taken over the keyboard; otherwise OnKeyDown and
                // OnKeyUp already handle the keys, and handling them here too would send each key
                // twice.
                if (this.seProcesanLosEventosDeTecladoExternamente)
                {
                    if (argumentosDelEvento.IsDown)
                    {
                        this.ProcesarEventoTeclaPulsada(argumentosDelEvento);
                    }
                    else if (argumentosDelEvento.IsUp)
                    {
                        this.ProcesarEventoTeclaSoltada(argumentosDelEvento);
                    }
                }
            }
        }

        /// <summary>
        /// Comunica el evento del teclado.
        /// </summary>
        /// <param name="boton"> Boton del ratón.</param>
        /// <param name="accion">Presionado o liberado.</param>
        public unsafe void ComunicarEventoBotonesRaton(BotonesRaton boton, Accion accion)
        {
            // This overload does not check seProcesanLosEventosDeBotonesRatonExternamente, so it
            // sends to the engine whoever owns the mouse.
            if (!this.estaEliminado && this.estaInicializado)
            {
                IFC.CapaVisualizadorIfc.BotonesRaton botonInternal;
                switch (boton)
                {
                    case BotonesRaton.Izquierdo:
                        botonInternal = IFC.CapaVisualizadorIfc.BotonesRaton.izquierdo;
                        break;
                    case BotonesRaton.Derecho:
                        botonInternal = IFC.CapaVisualizadorIfc.BotonesRaton.derecho;
                        break;
                    case BotonesRaton.Central:
                        botonInternal = IFC.CapaVisualizadorIfc.BotonesRaton.central;
                        break;
                    default:
                        // Any other button value returns early, so the engine never receives a
                        // button it does not know.
                        return;
                }

                IFC.CapaVisualizadorIfc.Accion accionInternal;

                switch (accion)
                {
                    case Accion.Presionado:
                        accionInternal = IFC.CapaVisualizadorIfc.Accion.Presionado;
                        break;
                    case Accion.Liberado:
                        accionInternal = IFC.CapaVisualizadorIfc.Accion.Liberado;
                        break;
                    default:
                        return;
                }


                Module1.clw(this.visualizadorIfc, accionInternal, botonInternal);
                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

                GC.KeepAlive(this);

            }
        }

        /// <summary>
        /// Comunica el evento en el que se ha cambiado el estado de un boton del raton.
        /// </summary>
        /// <param name="argumentosDelEvento">Argumentos del evento.</param>
        unsafe public void ComunicarEventoBotonesRaton(MouseButtonEventArgs argumentosDelEvento)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                // Used only in external mode; in internal mode OnMouseDown and OnMouseUp forward
                // the event, so forwarding here as well would send it twice.
                if (this.seProcesanLosEventosDeBotonesRatonExternamente)
                {
                    MouseButton boton = argumentosDelEvento.ChangedButton;
                    MouseButtonState estado = argumentosDelEvento.ButtonState;
                    NotificarCambioEnBotonesRaton(boton, estado);
                }

                GC.KeepAlive(this);

            }
        }


        /// <summary>
        /// Comunica el evento en el que se ha cambiado el estado de la rueda del ratón.
        /// </summary>
        /// <param name="argumentosDelEvento">Argumentos del evento.</param>
        public void ComunicarEventoRuedaRaton(MouseWheelEventArgs argumentosDelEvento)
        {
            // Does not check estaInicializado; ProcesarEventoRuedaRaton checks it.
            if (!this.estaEliminado && this.seProcesanLosEventosDeBotonesRatonExternamente)
            {
                this.ProcesarEventoRuedaRaton(argumentosDelEvento);
            }
        }

        /// <summary>
        /// Comunica el evento de salida del ratón.
        /// </summary>
        unsafe public void ComunicarEventoSalidaRaton()
        {
            // All three mouse buttons and both Shift keys are released so that no pan, orbit or
            // modifier stays active once the pointer has left. Nothing is sent unless the engine
            // layer exists.
            if (this.estaEliminado || !this.estaInicializado)
            {
                return;
            }
            Module1.clw(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Liberado, IFC.CapaVisualizadorIfc.BotonesRaton.central);
            Module1.clw(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Liberado, IFC.CapaVisualizadorIfc.BotonesRaton.derecho);
            Module1.clw(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Liberado, IFC.CapaVisualizadorIfc.BotonesRaton.izquierdo);
            Module1.clx(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Liberado, IFC.CapaVisualizadorIfc.Teclado.derecho);
            Module1.clx(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Liberado, IFC.CapaVisualizadorIfc.Teclado.izquierdo);
            this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Obtenciçon del control de eventos de teclado.
        /// </summary>
        public void ObtenerControlEventosTeclado()
        {
            if (!this.estaEliminado)
            {
                this.seProcesanLosEventosDeTecladoExternamente = true;
            }
        }

        /// <summary>
        /// Obtención del control de eventos del teclado y eventos de los botones del ratón.
        /// </summary>
        public void ObtenerControlEventosBotonesTeclado()
        {
            if (!this.estaEliminado)
            {
                // Taking over the mouse buttons also takes over the keyboard; the reverse is not
                // true.
                this.seProcesanLosEventosDeTecladoExternamente = true;
                this.seProcesanLosEventosDeBotonesRatonExternamente = true;
            }
        }

        /// <summary>
        /// Libera el control de eventos del teclado.
        /// </summary>
        public void LiberarControlEventosTeclado()
        {
            if (!this.estaEliminado)
            {
                this.seProcesanLosEventosDeTecladoExternamente = false;
            }
        }

        /// <summary>
        /// Liebra el control de eventos del ratón.
        /// </summary>
        public void LiberarControlEventosBotonesRaton()
        {
            if (!this.estaEliminado)
            {
                this.seProcesanLosEventosDeBotonesRatonExternamente = false;
            }
        }

        /// <summary>
        /// Libera el control de eventos del teclado y del ratón.
        /// </summary>
        public void LiberarControlEventosBotonesTeclado()
        {
            if (!this.estaEliminado)
            {
                this.seProcesanLosEventosDeTecladoExternamente = false;
                this.seProcesanLosEventosDeBotonesRatonExternamente = false;
            }
        }

        #endregion

        #region MÉTODOS PROTEGIDOS SOBREESCRITOS

        /// <summary>
        /// Evento procesado el cambio de tamaño del control.
        /// </summary>
        /// <param name="info"></param>
        protected override void OnRenderSizeChanged(SizeChangedInfo info)
        {
            if (!this.estaEliminado)
            {
                // Before initialization any size, including the same size as before, goes on to
                // the creation step below.
                if (!this.estaInicializado || this.ancho != (int)info.NewSize.Width || this.alto != (int)info.NewSize.Height)
                {
                    // Sizes are truncated to whole pixels, so 100.7 becomes 100.
                    this.ancho = (int)info.NewSize.Width;
                    this.alto = (int)info.NewSize.Height;

                    // A zero width or height, for example 0 x 300, creates and resizes nothing;
                    // the size is still stored for the next call.
                    if (this.ancho * this.alto > 0)
                    {
                        if (!estaInicializado)
                        {
                            CrearControlGrafico();
                        }
                        else
                        {
                            this.RecalcularImagen();
                        }
                    }
                }
                else
                {
                    GC.KeepAlive(this);
                }
            }
            else
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Procesa el evento del ratón cuando se libera uno de sus botones.
        /// </summary>
        /// <param name="argumentosDelEvento">Argumentos del evento liberación del ratón.</param>
        protected override void OnMouseUp(MouseButtonEventArgs argumentosDelEvento)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                // In external mode only ComunicarEventoBotonesRaton forwards buttons, so each
                // press is sent once.
                if (!this.seProcesanLosEventosDeBotonesRatonExternamente)
                {
                    MouseButton boton = argumentosDelEvento.ChangedButton;
                    MouseButtonState estado = argumentosDelEvento.ButtonState;
                    NotificarCambioEnBotonesRaton(boton, estado);
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Procesa el evento del ratón cuando se presiona uno de sus botones.
        /// </summary>
        /// <param name="argumentosDelEvento">Argumentos del evento presión del ratón.</param>
        protected override void OnMouseDown(MouseButtonEventArgs argumentosDelEvento)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                if (!this.seProcesanLosEventosDeBotonesRatonExternamente)
                {
                    MouseButton boton = argumentosDelEvento.ChangedButton;
                    MouseButtonState estado = argumentosDelEvento.ButtonState;
                    NotificarCambioEnBotonesRaton(boton, estado);
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Procesa el evento de la rueda del ratón.
        /// </summary>
        /// <param name="argumentosDelEvento">Argumentos del evento rueda del ratón.</param>
        protected override void OnMouseWheel(MouseWheelEventArgs argumentosDelEvento)
        {
            // Unlike the other handlers, this one does not check disposal or initialization here;
            // ProcesarEventoRuedaRaton does.
            if (!this.seProcesanLosEventosDeBotonesRatonExternamente)
            {
                ProcesarEventoRuedaRaton(argumentosDelEvento);
            }
        }

        /// <summary>
        /// Procesa el evento para cuando el puntero del raton entre en el control visualizador. 
        /// </summary>
        /// <param name="argumentosDelEvento">Argumentos del evento entrada del puntero.</param>
        protected override void OnMouseEnter(MouseEventArgs argumentosDelEvento)
        {
            // Entering the control is deliberately left unhandled so it does not change any engine
            // state.
            return;
        }

        /// <summary>
        /// Procesa el evento para cuando el puntero del ratón salga del control visualizador. 
        /// </summary>
        /// <param name="argumentosDelEvento">Argumentos del evento salida del puntero.</param>
        protected override void OnMouseLeave(MouseEventArgs argumentosDelEvento)
        {
            GestorEstados gestorEstados = this.GestorEstados;
            if (gestorEstados != null)
            {
                // The state is truncated to 32 bits and bit 5 (0x20) is cleared; every other bit
                // is kept. The stored 64-bit state is not updated here.
                gestorEstados.ModificarEstadoVisualizador((uint)this.estadoVisualizador & 0xFFFFFFDFUL);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Evento que procesa cuando se produce la pulsación de una tecla en el control componente del visualizador.
        /// </summary>
        /// <param name="sender">Componente que contiene el control del visualizador.</param>
        /// <param name="e">Argumentos del evento procesado.</param>
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (!this.seProcesanLosEventosDeTecladoExternamente)
            {
                this.ProcesarEventoTeclaPulsada(e);
            }
        }

        /// <summary>
        /// Evento que procesa cuando se produce la liberación de una tecla en el control componente del visualizador. 
        /// </summary>
        /// <param name="sender">Componente que contiene el control del visualizador.</param>
        /// <param name="e">Argumentos del evento procesado.</param>
        public void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (!this.seProcesanLosEventosDeTecladoExternamente)
            {
                this.ProcesarEventoTeclaSoltada(e);
            }
        }

        #endregion

        #region Funciones privadas clase
        /// <summary>
        /// Crea el control gráfico apropiado.
        /// </summary>
        private void CrearControlGrafico()
        {
            // Stops the control from being built twice while loading or after a failed creation,
            // since OnRenderSizeChanged can call this on every resize.
            if (!this.estaEliminado && !this.seEstaCargando && !this.seHaProducidoErrorAlCrearVisualizador)
            {
                // Set before the build starts so that a resize during creation does not start it
                // again.
                this.seEstaCargando = true;

                // Made focusable so the control can receive keyboard events.
                this.Focusable = true;

                Grid panelPrincipal = new Grid();

                panelPrincipal.MouseMove += new System.Windows.Input.MouseEventHandler(this.OnMouseMove);
                this.imagen = new System.Windows.Controls.Image();
                this.textoError = new System.Windows.Controls.TextBlock();
                this.textoError.VerticalAlignment = VerticalAlignment.Center;
                this.textoError.HorizontalAlignment = HorizontalAlignment.Center;
                this.textoError.TextAlignment = TextAlignment.Left;
                Thickness margen = this.textoError.Margin;
                margen.Left = 10;
                this.textoError.Margin = margen;
                this.textoError.FontSize = 20;
                this.textoError.Foreground = System.Windows.Media.Brushes.Red;
                this.textoError.Visibility = Visibility.Collapsed;

                panelPrincipal.Children.Add(this.imagen);
                panelPrincipal.Children.Add(this.textoError);

                this.AddChild(panelPrincipal);

                // The image goes behind the error text so that the text is drawn on top when both
                // are visible.
                Panel.SetZIndex(this.imagen, -1);

                CrearVisualizador();
            }
        }

        /// <summary>
        /// Notifica el cambio en botones de ratón.
        /// </summary>
        /// <param name="botonCambiado">Botón cambiado.</param>
        /// <param name="estadoBoton">Estado del botón.</param>
        unsafe private void NotificarCambioEnBotonesRaton(MouseButton botonCambiado, MouseButtonState estadoBoton)
        {
            if (!this.estaEliminado)
            {
                int estadoBotonIfc;
                switch (botonCambiado)
                {
                    case MouseButton.Left:
                        estadoBotonIfc = (int)CapaVisualizadorIfc.BotonesRaton.izquierdo;
                        break;
                    case MouseButton.Right:
                        estadoBotonIfc = (int)CapaVisualizadorIfc.BotonesRaton.derecho;
                        break;
                    case MouseButton.Middle:
                        estadoBotonIfc = (int)CapaVisualizadorIfc.BotonesRaton.central;
                        break;
                    default:
                        // Buttons that are not left, right or middle (for example X1) map to
                        // "none" and are not sent, but the image is still refreshed.
                        estadoBotonIfc = (int)CapaVisualizadorIfc.BotonesRaton.ninguno;
                        break;
                }


                if (estadoBotonIfc != (int)CapaVisualizadorIfc.BotonesRaton.ninguno)
                {
                    // A state without the Pressed flag is sent as released.
                    Module1.clw(this.visualizadorIfc,
                    (!estadoBoton.HasFlag(MouseButtonState.Pressed) ? (CapaVisualizadorIfc.Accion.Liberado) : (CapaVisualizadorIfc.Accion.Presionado)),
                    (CapaVisualizadorIfc.BotonesRaton)estadoBotonIfc);
                }

                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Renderiza el motor de visualización.
        /// </summary>
        /// <param name="surface">Superficie.</param>
        /// <param name="resetear">Indica si la superficie es nueva.</param>
        unsafe private void Renderizar(IntPtr surface, [MarshalAs(UnmanagedType.U1)] bool resetear)
        {
            // When the surface is new, the engine gets the surface first and then the size; the
            // frame drawn below needs both.
            if (resetear)
            {
                Module1.ckd(this.visualizadorIfc, (void*)surface);
                // Uses the stored control size, which SetPixelSize also received, so the engine
                // and the surface have the same size.
                Module1.ckc(this.visualizadorIfc, (uint)ancho, (uint)alto);
            }
            this.ObtenerImagenDX11();
        }

        /// <summary>
        /// Obtiene la última información del frame del motor.
        /// </summary>
        unsafe private void ObtenerImagenDX11()
        {
            Module1.cke(this.visualizadorIfc);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Procesa el evento de tecla pulsada.
        /// </summary>
        /// <param name="argumentosDelEvento">Evento de tecla pulsada.</param>
        unsafe void ProcesarEventoTeclaPulsada(KeyEventArgs argumentosDelEvento)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                // Alt stands in for a middle mouse press, so holding Alt gives the same navigation
                // as the middle button.
                if (argumentosDelEvento.Key == Key.LeftAlt || argumentosDelEvento.Key == Key.RightAlt)
                {
                    this.NotificarCambioEnBotonesRaton(MouseButton.Middle, MouseButtonState.Pressed);
                }

                else if (argumentosDelEvento.Key == Key.LeftShift)
                {
                    Module1.clx(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Presionado, IFC.CapaVisualizadorIfc.Teclado.izquierdo);
                }
                else if (argumentosDelEvento.Key == Key.RightShift)
                {
                    Module1.clx(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Presionado, IFC.CapaVisualizadorIfc.Teclado.derecho);
                }

                // Records that Shift is held. The key-up path never clears this flag.
                if (argumentosDelEvento.Key == Key.LeftShift || argumentosDelEvento.Key == Key.RightShift)
                {
                    this.presionadaTeclaMayusculas = true;
                }
            }


        }

        /// <summary>
        /// Procesa el evento de tecla soltada.
        /// </summary>
        /// <param name="argumentosDelEvento">Evento de tecla soltada.</param>
        unsafe void ProcesarEventoTeclaSoltada(KeyEventArgs argumentosDelEvento)
        {
            if (!this.estaEliminado && this.estaInicializado)
            {
                if (argumentosDelEvento.Key == Key.LeftAlt || argumentosDelEvento.Key == Key.RightAlt)
                {
                    this.NotificarCambioEnBotonesRaton(MouseButton.Middle, MouseButtonState.Released);

                }
                else if (argumentosDelEvento.Key == Key.LeftShift)
                {
                    Module1.clx(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Liberado, IFC.CapaVisualizadorIfc.Teclado.izquierdo);
                }
                else if (argumentosDelEvento.Key == Key.RightShift)
                {
                    Module1.clx(this.visualizadorIfc, IFC.CapaVisualizadorIfc.Accion.Liberado, IFC.CapaVisualizadorIfc.Teclado.derecho);
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Procesa el evento de la rueda del ratón.
        /// </summary>
        /// <param name="argumentosDelEvento">Eventos de la rueda del ratón.</param>
        private unsafe void ProcesarEventoRuedaRaton(MouseWheelEventArgs argumentosDelEvento)
        {
            // Module1.bci works as a static re-entry guard shared by all instances; while a wheel
            // step is being handled, more wheel steps are dropped.
            if (!this.estaEliminado && this.estaInicializado && !Module1.bci)
            {
                Module1.bci = true;

                // Only the direction of the wheel is sent: a delta of +240 and a delta of +120
                // both give one step of 1, and a delta of 0 counts as positive.
                int direccion = argumentosDelEvento.Delta >= 0 ? 1 : -1;
                Module1.cly(this.visualizadorIfc, 0, direccion);

                this.Dispatcher.Invoke(new Action(this.ActualizarImagen));
                // The guard is released only after the redraw. If the Invoke throws, it stays set
                // and the wheel stops working.
                Module1.bci = false;

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// On a state change from the state manager, the image is redrawn on the UI thread.
        /// </summary>
        void SuscripcionEventoGestorEstadosEstadoCambiado(Object remitente, ArgumentosEventoEstadoEscenaCambiada argumentos)
        {
            this.Dispatcher.Invoke(new Action(this.ActualizarImagen));

            GC.KeepAlive(this);
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Cierre del visualizador.
        /// </summary>
        unsafe private void LiberarRecursos()
        {
            // Marked as removed first, so the guarded methods stop using the native pointers that
            // are about to be freed.
            this.estaEliminado = true;
            // The window is destroyed only if this control created it; a window handle that came
            // from outside is left alone.
            if (this.gestorVentanaPropio)
            {
                HWND__* hwnd = this.gestorVentanaWindows;
                if (hwnd != null)
                {
                    Module1.DestroyWindow(hwnd);
                    this.gestorVentanaWindows = null;
                    this.gestorVentanaPropio = false;
                }
            }

            if (this.visualizadorIfc != null)
            {
                CapaVisualizadorIfc* visualizadorIfcInternal = this.visualizadorIfc;
                // The layer's key is read before it is closed, so its entry can be removed from
                // the static dictionary and that entry no longer refers to a disposed control.
                int i = Module1.cls(visualizadorIfcInternal);
                visualizadores.Remove(i);
                // The layer is closed before the native object is freed.
                Module1.bxs(this.visualizadorIfc);
                CapaVisualizadorIfc* visualizadorIfc = this.visualizadorIfc;
                if (visualizadorIfc != null)
                {
                    Module1.cmn(visualizadorIfc);
                    // The sizes passed to delete must match what the native code allocated for
                    // each object.
                    Module1.delete((void*)visualizadorIfc, 320);
                }
                this.visualizadorIfc = null;

                // The georeferencing data is freed only if the engine layer existed.
                Module1.delete((void*)this.georreferenciacion, 12);
                this.georreferenciacion = null;
            }

            DatosControlGrafico* datosControlGrafico = this.datosControlGrafico;

            if (datosControlGrafico != null)
            {
                DatosControlGrafico* datosControlGraficoDelete = datosControlGrafico;

                // The structure's contents are released before the block itself is freed.
                Module1.brl(((std.bn*)datosControlGraficoDelete));
                Module1.delete(datosControlGraficoDelete, 40);
                this.datosControlGrafico = null;
            }

            // The D3D11Image is disposed last, after the engine that rendered into its surface is
            // gone.
            D3D11Image fuenteImagenInt = this.fuenteImagenDX11;

            if (fuenteImagenInt != null)
            {
                fuenteImagenInt.Dispose();
            }

            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool eliminando)
        {
            // Native memory is freed only when Dispose is called explicitly; the finalizer path
            // (false) frees nothing.
            if (eliminando)
            {
                this.LiberarRecursos();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because all cleanup is done here.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion
    }
}
