using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Base
{
    /// <summary>
    /// Representa una orden de exportación base de la aplicación que sabe exportar su propio contenido y 
    /// ser empleada en la confección de archivos de MS Word
    /// </summary>
    public abstract class OrdenDeExportaciónBase : NotificaciónAVistas
    {
        /// <summary>
        /// Datos para la propiedad <see cref="Ancestro"/>
        /// </summary>
        private object datosAncestro;

        /// <summary>
        /// Datos para la propiedad <see cref="Nombre"/>
        /// </summary>
        private string datosNombre;

        /// <summary>
        /// Obtiene o establece un elemento dueño de esta orden de exportación
        /// </summary>
        [JsonProperty("Ancestro")]
        public object Ancestro
        {
            // Ancestro is a plain field with no change notification, so views bound to it do not
            // refresh when it is reassigned.
            get => datosAncestro;
            set => datosAncestro = value;
        }

        /// <summary>
        /// Obtiene el tipo de la orden de exportación
        /// </summary>
        [JsonIgnore]
        public string TipoDeOrden => GetType().Name;

        /// <summary>
        /// Obtiene o establece el nombre compreso de esta orden de exportación
        /// </summary>
        [JsonProperty("Nombre")]
        public string Nombre
        {
            // Only derived orders can set Nombre; the protected setter is also what lets the
            // JsonProperty attribute restore it on deserialization.
            get => datosNombre;
            protected set => datosNombre = value;
        }


        /// <summary>
        /// Devuelve el contenido de esta orden de exportación con sus respectivos argumentos
        /// </summary>
        /// <param name="documentoEnProceso">Documento MS Word que está siendo editado</param>
        /// <param name="contenido">Lista de elementos que contiene la memoria de los elementos parseados</param>
        /// <param name="fuentePersonalizada">Fuente predeterminada para el texto del documento MS Word</param>
        /// <param name="ancestro">Elemento dueño de la orden de exportación</param>
        public abstract void ObtenerContenido(MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, string fuentePersonalizada, object ancestro = null);

        /// <summary>
        /// Crea una copia idéntica (no referenciada) de esta orden de exportación
        /// </summary>
        /// <param name="nuevoAncestro">Elemento dueño de la orden de exportación a ser clonada</param>
        /// <returns>Nuevo objeto con la misma información que esta orden de exportación</returns>
        public abstract OrdenDeExportaciónBase Clonar(object nuevoAncestro);

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="OrdenDeExportaciónBase"/>
        /// </summary>
        [JsonConstructor]
        public OrdenDeExportaciónBase() { }

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="OrdenDeExportaciónBase"/>
        /// </summary>
        /// <param name="ancestro">Datos a emplear en la propiedad <see cref="Ancestro"/></param>
        public OrdenDeExportaciónBase(object ancestro) => Ancestro = ancestro;
    }
}
