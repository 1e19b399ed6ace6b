/*
 * Carries one progress report from a stream wrapper: the bytes moved in one call, the stream's
 * length and position at report time, and the direction. EsEscritura is simply the negation of
 * EsLectura. The delegate is the handler signature for these reports.
 */
using System;
using BrivaTo.MAMBA.Library.Interfaces;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Eventos
{
    public sealed class ArgumentosDelEventoDeInformeDeProgresoDelFlujo : EventArgs
    {
        public int CantidadDeBytesProcesados { get; }

        public long LongitudTotalDelFlujo { get; }

        public long PosiciónActualDelFlujo { get; }

        public bool EsLectura { get; }
        
        public bool EsEscritura => !EsLectura;




        /// <summary>
        /// When esLectura is omitted it defaults to false, so the report counts as a write.
        /// </summary>
        public ArgumentosDelEventoDeInformeDeProgresoDelFlujo(int cantidadDeBytesProcesados, long longitudTotalDelFlujo, long posiciónActualDelFlujo, bool esLectura = false) : base()
        {
            CantidadDeBytesProcesados = cantidadDeBytesProcesados;
            LongitudTotalDelFlujo = longitudTotalDelFlujo;
            PosiciónActualDelFlujo = posiciónActualDelFlujo;
            EsLectura = esLectura;
        }
    }


    
    
    
    public delegate void DelegadoDeInformeDeProgresoDeFlujo(
        object sender,
        ArgumentosDelEventoDeInformeDeProgresoDelFlujo e
    );
}
