/*
 * Base for text elements that stores a JSON-serialized link to an ancestor element and raises a
 * change event for subscribers.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System;

namespace BrivaTo.MAMBA.Library.Clases.Base
{
    public class ElementoDeTextoBase : NotificaciónAVistas
    {
        public event EventHandler EventoDePropiedadCambiada;

        [Newtonsoft.Json.JsonProperty]
        public ElementoDeTextoBase Ancestro { get; set; }
        
        public void InvocarEventoDeDocumentoCambiado()
        {
            // Does nothing when no handler is attached, and handlers receive no details about what
            // changed.
            EventoDePropiedadCambiada?.Invoke(this, EventArgs.Empty);
        }

        [Newtonsoft.Json.JsonConstructor]
        public ElementoDeTextoBase()
        {
        }
    }
}
