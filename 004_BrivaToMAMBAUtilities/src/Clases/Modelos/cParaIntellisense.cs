/*
 * Declares the callback signatures the models use: a progress-report delegate carrying a
 * description, current and total iteration counts and a cancellation flag, plus three event
 * delegates that each pair a sender object with an event-specific argument type.
 */
using System;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos
{
    namespace Delegados
    {
        public delegate void DelegadoDeActualizaciónDeProgreso(string cadena, Int64 iteraciónActual, Int64 iteracionesTotales, bool permitirCancelación);
    }
}

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos
{
    public delegate void EventoDeAlmacénBim(object remitente, ArgumentosDeEventoDeAlmacénBim argumentosDelEvento);

    public delegate void EventoDeModeloBim(object remitente, ArgumentosDeEventoDeModeloBim argumentosDelEvento);

    public delegate void EventoDeObjetoModificado(object remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEventoDeObjetoModificado);
}
