using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    /// <summary>
    /// Datos de un tópico de un BCF: su archivo de anotaciones, su punto de vista y sus instantáneas.
    /// </summary>
    public class Topic
    {
        /// <summary>
        /// Constructor: un tópico sin archivo de punto de vista no tiene componentes.
        /// </summary>
        public Topic() { Snapshots = new List<KeyValuePair<String, Byte[]>>(); Visualization = new VisualizationXMLFile(); }

        /// <summary>
        /// Archivo de anotaciones (markup.bcf) del tópico.
        /// </summary>
        public MarkupXMLFile Markup { get; set; }

        /// <summary>
        /// Punto de vista (.bcfv) del tópico.
        /// </summary>
        public VisualizationXMLFile Visualization { get; set; }

        /// <summary>
        /// Instantáneas del tópico: ruta de la entrada en el BCF y contenido de la imagen.
        /// </summary>
        public List<KeyValuePair<String, Byte[]>> Snapshots { get; set; }
    }
}
