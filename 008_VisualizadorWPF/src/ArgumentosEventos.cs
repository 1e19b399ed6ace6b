using System;
using Eventos.Argumentos;

namespace VisualizadorWPF
{
    /// <summary>
    /// Argumentos del evento de cambio de cámara.
    /// </summary>
    public class ArgumentosEventoCamaraCambiada : EventArgs
    {
        /// <summary>
        /// Posición de la cámara (x, y, z).
        /// </summary>
        public float[] Posicion;

        /// <summary>
        /// Punto al que mira la cámara (x, y, z).
        /// </summary>
        public float[] Objetivo;

        public unsafe ArgumentosEventoCamaraCambiada(InformacionCamara* datosCamara)
        {
            this.Posicion = new float[] { datosCamara->posicion.x, datosCamara->posicion.y, datosCamara->posicion.z };
            this.Objetivo = new float[] { datosCamara->objetivo.x, datosCamara->objetivo.y, datosCamara->objetivo.z };
        }
    }

    /// <summary>
    /// Argumentos del evento de cambio de preselección.
    /// </summary>
    public class ArgumentosEventoPreseleccionCambiada : EventArgs
    {
    }

    /// <summary>
    /// Argumentos del evento de modelo procesado.
    /// </summary>
    public class ArgumentosEventoModeloProcesado : EventArgs
    {
        /// <summary>
        /// Dirección de memoria del modelo IFC procesado.
        /// </summary>
        public ulong DireccionMemoriaModeloIfc;

        public unsafe ArgumentosEventoModeloProcesado(Eventos.Argumentos.ArgumentosEventoModeloProcesado* argumentos)
        {
            this.DireccionMemoriaModeloIfc = argumentos->direccionMemoriaModeloIfc;
        }
    }

    /// <summary>
    /// Argumentos del evento de visualizador inicializado.
    /// </summary>
    public class ArgumentosEventoVisualizadorInicializado : EventArgs
    {
    }

    /// <summary>
    /// Argumentos del evento de cambio de estado de la escena.
    /// </summary>
    public class ArgumentosEventoEstadoEscenaCambiada : EventArgs
    {
        /// <summary>
        /// Nuevo estado.
        /// </summary>
        public int Estado;

        public ArgumentosEventoEstadoEscenaCambiada(int estado)
        {
            this.Estado = estado;
        }
    }

    /// <summary>
    /// Argumentos del evento de mensaje de depuración insertado.
    /// </summary>
    public class ArgumentosEventoMensajeDepuracionInsertado : EventArgs
    {
        /// <summary>
        /// Texto con los mensajes.
        /// </summary>
        public string Mensajes;

        public ArgumentosEventoMensajeDepuracionInsertado(string mensajes)
        {
            this.Mensajes = mensajes;
        }
    }

    /// <summary>
    /// Argumentos de un evento de error.
    /// </summary>
    public class ArgumentosEventoError : EventArgs
    {
        /// <summary>
        /// Mensaje del error.
        /// </summary>
        public string Mensaje;

        public ArgumentosEventoError(string mensaje)
        {
            this.Mensaje = mensaje;
        }
    }
}
