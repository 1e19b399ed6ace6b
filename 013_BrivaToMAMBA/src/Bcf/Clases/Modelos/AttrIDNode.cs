using System;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    /// <summary>
    /// Modelo para serializar e interpretar nodos BCF en XML.
    /// Representa un identificador en el esquema BCF.
    /// </summary>
    public class AttrIDNode
    {
        #region Metodos

        /// <summary>
        /// Constructor.
        /// </summary>
        private AttrIDNode()
        {}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">Identificador.</param>
        public AttrIDNode(Guid id) { ID = id; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="node">Nodo de partida.</param>
        public AttrIDNode(XElement node) { ID = (Guid?)node?.Attribute(AppConfig.XmlSerializer.FIELD_GUID) ?? Guid.Empty; }

        #endregion

        #region Propiedades

        /// <summary>
        /// Identificador del Topic asociado.
        /// </summary>
        [XmlAttribute("Guid")]
        public Guid ID { get; set; }

        #endregion

        #region Campos Privados

        #endregion

        #region Campos Protegidos

        #endregion
    }

}
