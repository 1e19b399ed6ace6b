using BrivaTo.MAMBA.Bcf.Clases.Modelos.NodosXml;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    /// <summary>
    /// Archivo de proyecto (project.bcfp) de un BCF.
    /// </summary>
    [XmlRoot("ProjectExtension")]
    public class ProjectXMLFile
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ProjectXMLFile() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="documento">Contenido XML del archivo.</param>
        public ProjectXMLFile(XDocument documento)
        {
            XElement proyecto = documento.Root?.Element("Project");
            if (proyecto != null)
                Project = new BCFProject(proyecto);
        }

        /// <summary>
        /// Proyecto al que pertenece el BCF.
        /// </summary>
        public BCFProject Project { get; set; }
    }

    /// <summary>
    /// Archivo de versión (bcf.version) de un BCF.
    /// </summary>
    [XmlRoot("Version")]
    public class VersionXMLFile
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private VersionXMLFile() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="versión">Versión del esquema BCF.</param>
        public VersionXMLFile(String versión) { VersionId = versión; DetailedVersion = versión; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="documento">Contenido XML del archivo.</param>
        public VersionXMLFile(XDocument documento)
        {
            VersionId = (String)documento.Root?.Attribute("VersionId");
            DetailedVersion = (String)documento.Root?.Element("DetailedVersion");
        }

        /// <summary>
        /// Versión del esquema BCF.
        /// </summary>
        [XmlAttribute]
        public String VersionId { get; set; }

        /// <summary>
        /// Versión detallada del esquema BCF.
        /// </summary>
        public String DetailedVersion { get; set; }
    }

    /// <summary>
    /// Archivo de anotaciones (markup.bcf) de un tópico.
    /// </summary>
    [XmlRoot("Markup")]
    public class MarkupXMLFile
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MarkupXMLFile() { Comments = new List<BCFComment>(); Viewpoints = new List<BCFViewpoint>(); }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="documento">Contenido XML del archivo.</param>
        public MarkupXMLFile(XDocument documento) : this()
        {
            XElement raíz = documento.Root;
            Header = new BCFHeader(raíz.Element("Header"));
            if (raíz.Element("Topic") != null)
                Topic = new BCFTopic(raíz.Element("Topic"));
            Comments.AddRange(raíz.Elements("Comment").Select(comentario => new BCFComment(comentario)));
            Viewpoints.AddRange(raíz.Elements("Viewpoints").Select(puntoDeVista => new BCFViewpoint(puntoDeVista)));
        }

        /// <summary>
        /// Cabecera: los modelos IFC a los que se refiere el tópico.
        /// </summary>
        public BCFHeader Header { get; set; }

        /// <summary>
        /// Tópico.
        /// </summary>
        public BCFTopic Topic { get; set; }

        /// <summary>
        /// Comentarios del tópico.
        /// </summary>
        [XmlElement("Comment")]
        public List<BCFComment> Comments { get; set; }

        /// <summary>
        /// Puntos de vista del tópico.
        /// </summary>
        [XmlElement("Viewpoints")]
        public List<BCFViewpoint> Viewpoints { get; set; }
    }

    /// <summary>
    /// Archivo de punto de vista (.bcfv) de un tópico.
    /// </summary>
    [XmlRoot("VisualizationInfo")]
    public class VisualizationXMLFile
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public VisualizationXMLFile() { Components = new List<BCFComponent>(); }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="documento">Contenido XML del archivo.</param>
        public VisualizationXMLFile(XDocument documento) : this()
        {
            Components.AddRange(documento.Root.Descendants("Component").Select(componente => new BCFComponent(componente)));
        }

        /// <summary>
        /// Componentes (elementos IFC) del punto de vista.
        /// </summary>
        [XmlArrayItem("Component")]
        public List<BCFComponent> Components { get; set; }
    }
}
