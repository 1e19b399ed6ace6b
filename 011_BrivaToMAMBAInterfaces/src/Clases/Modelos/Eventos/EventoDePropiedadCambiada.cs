/*
 * Signature for handlers told that a property changed, receiving the sender and its change
 * arguments.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;

namespace BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos
{
    public delegate void EventoDePropiedadCambiada(object remitente, ArgumentosDelEventoDePropiedadCambiada argumentosDelEvento);
}
