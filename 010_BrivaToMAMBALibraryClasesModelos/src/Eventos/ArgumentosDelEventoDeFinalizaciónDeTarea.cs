/*
 * Wraps the list of objects produced by a finished task, so event handlers receive it as one
 * argument.
 */
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Eventos
{
    public class ArgumentosDelEventoDeFinalizaciónDeTarea
    {
        public List<object> ColecciónDeObjetos { get; set; }
        public ArgumentosDelEventoDeFinalizaciónDeTarea(List<object> colecciónDeObjetos)
        {
            this.ColecciónDeObjetos = colecciónDeObjetos;
        }
    }
}
