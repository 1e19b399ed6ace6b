using System;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Eventos
{
    /// <summary>
    /// Argumentos del evento de informe de progreso
    /// </summary>
    public class ArgumentosDelEventoDeInformeDeProgresoDelFlujo : EventArgs
    {
        /// <summary>
        /// Bytes que han sido movidos
        /// </summary>
        public int BytesMovidos { get; private set; }

        /// <summary>
        /// Longitud actual del flujo
        /// </summary>
        public long LongitudDelFlujo { get; private set; }

        /// <summary>
        /// Posición actual del flujo
        /// </summary>
        public long PosiciónDelFlujo { get; private set; }

        /// <summary>
        /// Dice si la operación que mueve los datos es de lectura o de escritura (<em>false</em> para escritura)
        /// </summary>
        public bool FueLectura { get; private set; }

        /// <summary>
        /// Crea un nuevo objeto con los argumentos vacíos por defecto
        /// </summary>
        public ArgumentosDelEventoDeInformeDeProgresoDelFlujo()
        {

        }

        /// <summary>
        /// Crea una nueva instancia del objeto
        /// </summary>
        /// <param name="bytesLeídos">Bytes movidos por la operación de I/O</param>
        /// <param name="longitudDelFlujo">Longitud del stream de información</param>
        /// <param name="posiciónDelFlujo">Posición actual del flujo</param>
        /// <param name="fueLectura">Dice si ha sido una operación de lectura o de escritura (<em>false</em> para escritura)</param>
        public ArgumentosDelEventoDeInformeDeProgresoDelFlujo(int bytesLeídos, long longitudDelFlujo, long posiciónDelFlujo, bool fueLectura) : this()
        {
            // The parameter is named for reads but also carries write counts; FueLectura tells
            // which. The values are stored as given, with no check that position stays within
            // length or that the count is non-negative.
            BytesMovidos = bytesLeídos;
            LongitudDelFlujo = longitudDelFlujo;
            // Position and length are taken as reported at the moment of the event, so a receiver
            // can compute progress as position over length; a zero length must be guarded against
            // by the receiver.
            PosiciónDelFlujo = posiciónDelFlujo;
            FueLectura = fueLectura;
        }
    }
}
