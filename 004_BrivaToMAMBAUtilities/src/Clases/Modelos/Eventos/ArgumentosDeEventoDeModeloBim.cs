using System;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos
{
    /// <summary>
    /// Argumentos del evento que controla la gestión de la posición de memoria
    /// </summary>
    public class ArgumentosDeEventoDeModeloBim
    {
        public Object ElementoAsociado
        {
            get;
            private set;
        }

        public Int64 PosiciónDeMemoria
        {
            get;
            private set;
        }

        public ArgumentosDeEventoDeModeloBim(Object elementoAsociado, Int64 posiciónDeMemoria)
        {
            ElementoAsociado = elementoAsociado;
            PosiciónDeMemoria = posiciónDeMemoria;
        }
    }
}
