/*
 * Event arguments that pair a BIM model's metadata object with the asynchronous task it reports
 * to. The constructor fixes both values, since the setters are private.
 */
using System;
using BrivaTo.MAMBA.Utilities.Interfaces;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos
{
    public class ArgumentosDeEventoDeAlmacénBim
    {
        /// <summary>
        /// Typed as Object, so handlers must cast it to whatever metadata type the raiser passes.
        /// </summary>
        public Object MetadatosDeModeloBim
        {
            get;
            private set;
        }

        /// <summary>
        /// Tarea asíncrona a la que le notificará información
        /// </summary>
        public ITareaAsíncrona TareaAsíncrona
        {
            get;
            private set;
        }

        public ArgumentosDeEventoDeAlmacénBim(Object metadatosDeModeloBim, ITareaAsíncrona tareaAsíncrona)
        {
            MetadatosDeModeloBim = metadatosDeModeloBim;
            TareaAsíncrona = tareaAsíncrona;
        }
    }
}
