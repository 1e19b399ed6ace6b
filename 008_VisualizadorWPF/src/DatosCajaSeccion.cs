using System.Windows.Media.Animation;

namespace VisualizadorWPF
{
    /// <summary>
    /// Clase que contiene la información de la caja de sección
    /// </summary>
    public class DatosCajaSeccion
    {
        /// <summary>
        /// Id de la cara superior de la caja de sección
        /// </summary>
        private float[] caraSuperior;
        /// <summary>
        /// Id de la cara inferior de la caja de sección
        /// </summary>
        private float[] caraInferior;
        /// <summary>
        /// Id de la cara derecha de la caja de sección
        /// </summary>
        private float[] caraDerecha;
        /// <summary>
        /// Id de la cara izquierda de la caja de sección
        /// </summary>
        private float[] caraIzquierda;
        /// <summary>
        /// Id de la cara anterior de la caja de sección
        /// </summary>
        private float[] caraAnterior;
        /// <summary>
        /// Id de la cara posterior de la caja de sección
        /// </summary>
        private float[] caraPosterior;
        /// <summary>
        /// Escala de la caja de sección
        /// </summary>
        private float[] escala;
        /// <summary>
        /// Desplazamiento de la casa de sección
        /// </summary>
        private float[] desplazamiento;
        /// <summary>
        /// Rotación de la caja de sección
        /// </summary>
        private float[] rotacion;
        /// <summary>
        /// Punto central de la caja de sección
        /// </summary>
        private float[] puntoCentral;
        /// <summary>
        /// Determina si la caja de sección está activa
        /// </summary>
        private bool estaActivada;
        /// <summary>
        /// Determina si la caja de sección está visible
        /// </summary>
        private bool estaVisible;

        /// <summary>
        /// Copia los datos de la caja de sección del motor.
        /// </summary>
        /// <param name="cajaSeccion">Caja de sección del motor.</param>
        public unsafe DatosCajaSeccion(IFC.CajaSeccion cajaSeccion)
        {
            caraSuperior = Copiar(cajaSeccion.caraSuperior, 4);
            caraInferior = Copiar(cajaSeccion.caraInferior, 4);
            caraDerecha = Copiar(cajaSeccion.caraDerecha, 4);
            caraIzquierda = Copiar(cajaSeccion.caraIzquierda, 4);
            caraAnterior = Copiar(cajaSeccion.caraAnterior, 4);
            caraPosterior = Copiar(cajaSeccion.caraPosterior, 4);
            escala = Copiar(cajaSeccion.escala, 3);
            desplazamiento = Copiar(cajaSeccion.desplazamiento, 3);
            rotacion = Copiar(cajaSeccion.rotacion, 3);
            puntoCentral = Copiar(cajaSeccion.puntoCentral, 3);
            estaActivada = cajaSeccion.estaActivada != 0;
            estaVisible = cajaSeccion.estaVisible != 0;
        }

        private static unsafe float[] Copiar(float* origen, int longitud)
        {
            return new System.ReadOnlySpan<float>(origen, longitud).ToArray();
        }

        /// <summary>
        /// Obtiene o establece el identificaador de la cara superior de la caja de sección
        /// </summary>
        public float[] CaraSeccionSuperior { get => caraSuperior; set => caraSuperior = value; }
        /// <summary>
        /// Obtiene o establece el identificaador de la cara inferior de la caja de sección
        /// </summary>
        public float[] CaraSeccionInferior { get => caraInferior; set => caraInferior = value; }
        /// <summary>
        /// Obtiene o estalece el identificador de la cara derecha de la caja de sección
        /// </summary>
        public float[] CaraSeccionDerecha { get => caraDerecha; set => caraDerecha = value; }
        /// <summary>
        /// Obtiene o establece el identificador de la cara izquierda de la caja de sección
        /// </summary>
        public float[] CaraSeccionIzquierda { get => caraIzquierda; set => caraIzquierda = value; }
        /// <summary>
        /// Obtiene o establece el identificaador de la cara anterior de la caja de sección.
        /// </summary>
        public float[] CaraSeccionAnterior { get => caraAnterior; set => caraAnterior = value; }
        /// <summary>
        /// Obtiene o establece el identificador de la cara posterior de la caja de sección
        /// </summary>
        public float[] CaraSeccionPosterior { get => caraPosterior; set => caraPosterior = value; }
        /// <summary>
        /// Obtiene o establece la escala de la caja de sección
        /// </summary>
        public float[] Escala { get => escala; set => escala = value; }
        /// <summary>
        /// Obtiene o establece el desplazamiento de la caja de sección
        /// </summary>
        public float[] Desplazamiento { get => desplazamiento; set => desplazamiento = value; }
        /// <summary>
        /// Obtiene o establece la rotación de la caja de sección
        /// </summary>
        public float[] Rotacion { get => rotacion; set => rotacion = value; }
        /// <summary>
        /// Obtiene o establece el punto central de la castilla de seccion
        /// </summary>
        public float[] PuntoCentral { get => puntoCentral; set => puntoCentral = value; }
        /// <summary>
        /// Obtiene o establece si la caja de sección está activada
        /// </summary>
        public bool EstaActivada { get => estaActivada; set => estaActivada = value; }
        /// <summary>
        /// Obtiene o establece si la caja de sección es visible
        /// </summary>
        public bool EstaVisible { get => estaVisible; set => estaVisible = value; }
    }
}
