/*
 * Holds the BCF XML node types that make up markup and viewpoint files: project, header with its
 * model files, topic, comment, viewpoint and component. Each type can be built from an XElement,
 * and its attribute-marked properties steer XmlSerializer. The XElement constructors read values
 * with explicit casts, so a missing attribute or element gives null, while the Guid, comment date
 * and boolean fields fall back to fixed defaults. Text that is present but malformed makes the
 * cast throw instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BrivaTo.MAMBA.Bcf.Clases.Modelos.NodosXml
{
    /// <summary>
    /// Proyecto de un BCF.
    /// </summary>
    public class BCFProject
    {
        public BCFProject() { }

        /// <summary>
        /// A missing ProjectId attribute or Name element leaves that property null.
        /// </summary>
        public BCFProject(XElement nodo)
        {
            ProjectId = (String)nodo.Attribute("ProjectId");
            Name = (String)nodo.Element("Name");
        }

        /// <summary>
        /// Serialized as an attribute of the Project element rather than as a child element.
        /// </summary>
        [XmlAttribute]
        public String ProjectId { get; set; }

        public String Name { get; set; }
    }

    /// <summary>
    /// Cabecera de un archivo de anotaciones.
    /// </summary>
    public class BCFHeader
    {
        /// <summary>
        /// Starts with an empty list so files can be added without a null check.
        /// </summary>
        public BCFHeader() { Files = new List<BCFFile>(); }

        /// <param name="nodo">Nodo Header; sin él la cabecera queda sin archivos.</param>
        public BCFHeader(XElement nodo) { Files = nodo?.Elements("File").Select(archivo => new BCFFile(archivo)).ToList() ?? new List<BCFFile>(); }

        /// <summary>
        /// Each file is written as a repeated File element directly under Header, with no wrapping
        /// list element, which is the same shape the XElement constructor reads.
        /// </summary>
        [XmlElement("File")]
        public List<BCFFile> Files { get; set; }
    }

    /// <summary>
    /// Modelo IFC al que se refiere un tópico.
    /// </summary>
    public class BCFFile
    {
        public BCFFile() { }

        public BCFFile(XElement nodo)
        {
            IfcProject = (String)nodo.Attribute("IfcProject");
            IfcSpatialStructureElement = (String)nodo.Attribute("IfcSpatialStructureElement");
            Filename = (String)nodo.Element("Filename");
            // An absent Date gives null; a Date whose text is not a valid XML date makes this cast
            // throw FormatException.
            Date = (DateTime?)nodo.Element("Date");
            Reference = (String)nodo.Element("Reference");
        }

        [XmlAttribute]
        public String IfcProject { get; set; }

        [XmlAttribute]
        public String IfcSpatialStructureElement { get; set; }

        public String Filename { get; set; }

        public DateTime? Date { get; set; }

        public String Reference { get; set; }
    }

    /// <summary>
    /// Tópico (incidencia) de un archivo de anotaciones.
    /// </summary>
    public class BCFTopic
    {
        private BCFTopic() { }

        /// <summary>
        /// Builds a topic for writing: only the identifier and type are set, so status, title,
        /// dates and the other fields stay null until assigned.
        /// </summary>
        public BCFTopic(Guid guid, String tipo) { Guid = guid; TopicType = tipo; }

        public BCFTopic(XElement nodo)
        {
            // A topic without the Guid attribute gets Guid.Empty instead of failing; a value that
            // does not parse as a Guid throws FormatException.
            Guid = (Guid?)nodo.Attribute(AppConfig.XmlSerializer.FIELD_GUID) ?? Guid.Empty;
            TopicType = (String)nodo.Attribute("TopicType");
            TopicStatus = (String)nodo.Attribute("TopicStatus");
            ReferenceLink = (String)nodo.Element("ReferenceLink");
            Title = (String)nodo.Element("Title");
            Priority = (String)nodo.Element("Priority");
            // Index stays null when the element is absent; non-integer text throws.
            Index = (int?)nodo.Element("Index");
            CreationDate = (DateTime?)nodo.Element("CreationDate");
            CreationAuthor = (String)nodo.Element("CreationAuthor");
            ModifiedDate = (DateTime?)nodo.Element("ModifiedDate");
            ModifiedAuthor = (String)nodo.Element("ModifiedAuthor");
            AssignedTo = (String)nodo.Element("AssignedTo");
            Description = (String)nodo.Element("Description");
        }

        [XmlAttribute]
        public Guid Guid { get; set; }

        [XmlAttribute]
        public String TopicType { get; set; }

        [XmlAttribute]
        public String TopicStatus { get; set; }

        public String ReferenceLink { get; set; }

        public String Title { get; set; }

        public String Priority { get; set; }

        public int? Index { get; set; }

        public DateTime? CreationDate { get; set; }

        public String CreationAuthor { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public String ModifiedAuthor { get; set; }

        public String AssignedTo { get; set; }

        public String Description { get; set; }
    }

    /// <summary>
    /// Comentario de un tópico.
    /// </summary>
    public class BCFComment
    {
        private BCFComment() { }

        /// <param name="guid">Identificador del comentario.</param>
        /// <param name="puntoDeVista">Identificador del punto de vista al que se refiere.</param>
        /// <param name="estado">Estado del comentario.</param>
        /// <param name="fecha">Fecha del comentario.</param>
        /// <param name="autor">Autor del comentario.</param>
        /// <param name="comentario">Texto del comentario.</param>
        public BCFComment(Guid guid, Guid puntoDeVista, String estado, DateTime fecha, String autor, String comentario)
        {
            Guid = guid;
            // The viewpoint id is wrapped in an AttrIDNode, while Topic, VerbalStatus,
            // ReplyToComment and the modified fields stay null here.
            Viewpoint = new AttrIDNode(puntoDeVista);
            Status = estado;
            Date = fecha;
            Author = autor;
            Comment = comentario;
        }

        public BCFComment(XElement nodo)
        {
            Guid = (Guid?)nodo.Attribute(AppConfig.XmlSerializer.FIELD_GUID) ?? Guid.Empty;
            VerbalStatus = (String)nodo.Element("VerbalStatus");
            Status = (String)nodo.Element("Status");
            // Date is not nullable, so a comment without a Date element gets DateTime.MinValue.
            Date = (DateTime?)nodo.Element("Date") ?? DateTime.MinValue;
            Author = (String)nodo.Element("Author");
            Comment = (String)nodo.Element("Comment");
            // Each reference node is created only if its element exists; otherwise the property is
            // null.
            Topic = nodo.Element("Topic") != null ? new AttrIDNode(nodo.Element("Topic")) : null;
            Viewpoint = nodo.Element("Viewpoint") != null ? new AttrIDNode(nodo.Element("Viewpoint")) : null;
            ReplyToComment = nodo.Element("ReplyToComment") != null ? new AttrIDNode(nodo.Element("ReplyToComment")) : null;
            ModifiedDate = (DateTime?)nodo.Element("ModifiedDate");
            ModifiedAuthor = (String)nodo.Element("ModifiedAuthor");
        }

        [XmlAttribute]
        public Guid Guid { get; set; }

        public String VerbalStatus { get; set; }

        public String Status { get; set; }

        public DateTime Date { get; set; }

        public String Author { get; set; }

        public String Comment { get; set; }

        public AttrIDNode Topic { get; set; }

        public AttrIDNode Viewpoint { get; set; }

        public AttrIDNode ReplyToComment { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public String ModifiedAuthor { get; set; }
    }

    /// <summary>
    /// Punto de vista de un tópico: su archivo y su instantánea.
    /// </summary>
    public class BCFViewpoint
    {
        private BCFViewpoint() { }

        public BCFViewpoint(Guid guid) { Guid = guid; }

        public BCFViewpoint(XElement nodo)
        {
            // Same Guid rule as topics and comments: a missing attribute gives Guid.Empty.
            Guid = (Guid?)nodo.Attribute(AppConfig.XmlSerializer.FIELD_GUID) ?? Guid.Empty;
            Viewpoint = (String)nodo.Element("Viewpoint");
            Snapshot = (String)nodo.Element("Snapshot");
        }

        [XmlAttribute]
        public Guid Guid { get; set; }

        public String Viewpoint { get; set; }

        public String Snapshot { get; set; }
    }

    /// <summary>
    /// Componente (elemento IFC) de un punto de vista.
    /// </summary>
    public class BCFComponent
    {
        private BCFComponent() { }

        public BCFComponent(XElement nodo)
        {
            IfcGuid = (String)nodo.Attribute("IfcGuid");
            // Absent attributes mean not selected and visible. Present values are read as XML
            // booleans, so "1" and "true" both give true.
            Selected = (bool?)nodo.Attribute("Selected") ?? false;
            Visible = (bool?)nodo.Attribute("Visible") ?? true;
            AuthoringToolId = (String)nodo.Element("AuthoringToolId");
        }

        [XmlAttribute]
        public String IfcGuid { get; set; }

        [XmlAttribute]
        public bool Selected { get; set; }

        [XmlAttribute]
        public bool Visible { get; set; }

        public String AuthoringToolId { get; set; }
    }
}
