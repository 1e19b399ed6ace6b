using System;

namespace VisualizadorWPF
{
    /// <summary>
    /// Contiene los datos de la actualización de Frame del visualizador.
    /// </summary>
    public class ArgumentosEventoActualizacionFrame : EventArgs
    {
        /// <summary>
        /// Frames por Segundo.
        /// </summary>
        public float FPS;

        /// <summary>
        /// Milisegundos por frame.
        /// </summary>
        public float milisegundorPorFrame;

        /// <summary>
        /// Número de elementos.
        /// </summary>
        public ulong numeroDeElementos;

        /// <summary>
        /// Número de vértices.
        /// </summary>
        public ulong numeroVertices;

        /// <summary>
        /// Número de índices.
        /// </summary>
        public ulong numeroIndices;

        /// <summary>
        /// Datos de la caja de sección.
        /// </summary>
        public DatosCajaSeccion datosCajaSeccion;

        /// <summary>
        /// Constructor del Evento de Actualización de Frames.
        /// </summary>
        /// <param name="FPS">Frames por segundo.</param>
        /// <param name="milisegundosPorFrame">Milisegundos por Frame</param>
        /// <param name="numeroVertices">Número de vértices</param>
        /// <param name="numeroIndices">Número de índices</param>
        /// <param name="numeroElementos">Número de elementos</param>
        /// <param name="datosCajaSeccion">Datos de la caja de sección</param>
        public ArgumentosEventoActualizacionFrame(float FPS, float milisegundosPorFrame, ulong numeroVertices, ulong numeroIndices, ulong numeroElementos, DatosCajaSeccion datosCajaSeccion)
        {
            // The section box data is kept by reference, not copied, so later changes to that
            // object show through these arguments.
            this.datosCajaSeccion = datosCajaSeccion;
            // Values are stored as given; nothing checks that FPS and milliseconds per frame agree
            // with each other.
            this.FPS = FPS;
            this.milisegundorPorFrame = milisegundosPorFrame;
            this.numeroVertices = numeroVertices;
            this.numeroIndices = numeroIndices;
            this.numeroDeElementos = numeroElementos;
        }


    }
}
