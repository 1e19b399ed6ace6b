using BrivaTo.MAMBA.Bcf.Clases.Modelos.NodosXml;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    /// <summary>
    /// Comentario cuyo rol es el de servir de columna dentro de una <see cref="Incidencia"/>.
    /// </summary>
    [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Comentario_NombreDeClaseTexto")]
    public class Comentario
    {
        /// <summary>
        /// Referencia a la Incidencia a la que pertenece el comentario.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("incidencia")]
        readonly Incidencia _incidencia;

        /// <summary>
        /// Comentario del que deriva el actual comentario.
        /// </summary>
        private Comentario _AncestroDeComentario;

        /// <summary>
        /// Identificador del comentario.
        /// </summary>
        private Guid _identificador;

        /// <summary>
        /// Estado verbal del comentario.
        /// </summary>
        private String _estadoVerbal;

        /// <summary>
        /// Estado del comentario.
        /// </summary>
        private String _estado;

        /// <summary>
        /// Fecha de creación del comentario.
        /// </summary>
        private DateTime _fecha;

        /// <summary>
        /// Autor del comentario.
        /// </summary>
        private String _autor;

        /// <summary>
        /// Contenido del comentario.
        /// </summary>
        private String _contenido;

        /// <summary>
        /// Fecha de modificación del comentario.
        /// </summary>
        private DateTime? _fechaDeModificación;

        /// <summary>
        /// Editor del comentario.
        /// </summary>
        private String _editor;

        /// <summary>
        /// Contestaciones al comentario.
        /// </summary>
         private ColecciónObservableConcurrente<Comentario> _contestaciones;


        #region Propiedades

        /// <summary>
        /// Comentario al que pertenece el comentario actual.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("AncestroDeComentario")]
        public Comentario AncestroDeComentario
        {
            // Only SetAncestor and JSON deserialization assign this. It is null for a root
            // comment.
            get => _AncestroDeComentario;
            private set => _AncestroDeComentario = value;
        }

        /// <summary>
        /// Identificador del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_IdentificaciónCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_IdentificadorTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_IdentificadorDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Identificador")]
        public Guid Identificador 
        { 
            // All of these values come from the BCFComment passed in, or from JSON. The private
            // setters keep property-grid edits from changing them.
            get => _identificador;
            private set => _identificador = value;
        }

        /// <summary>
        /// Estado verbal del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_EstadoCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_EstadoVerbalTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_EstadoVerbalDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("EstadoVerbal")]
        public String EstadoVerbal
        {
            get => _estadoVerbal;
            private set => _estadoVerbal = value;
        }

        /// <summary>
        /// Estado del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_EstadoCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_EstadoTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_EstadoDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Estado")]
        public String Estado 
        { 
            // Estado and EstadoVerbal are copied as they come; neither is checked against a fixed
            // list.
            get => _estado; 
            private set => _estado = value; 
        }

        /// <summary>
        /// Fecha del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_IdentificaciónCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_FechaTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_FechaDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Fecha")]
        public DateTime Fecha
        {
            get => _fecha;
            private set => _fecha = value;
        }

        /// <summary>
        /// Autor del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_AutoríaCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_AutorTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_AutorDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Autor")]
        public String Autor 
        { 
            get => _autor; 
            private set => _autor = value; 
        }

        /// <summary>
        /// Contenido del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_IdentificaciónCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_ContenidoTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_ContenidoDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Contenido")]
        public String Contenido 
        { 
            get => _contenido; 
            private set => _contenido = value; 
        }

        /// <summary>
        /// Fecha de última modificación del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_IdentificaciónCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_FechaDeModificaciónTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_FechaDeModificaciónDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("FechaDeModificación")]
        public DateTime? FechaDeModificación
        { 
            // Null means the comment was never modified. The same applies to Editor.
            get => _fechaDeModificación; 
            private set => _fechaDeModificación = value; 
        }

        /// <summary>
        /// Editor del Comentario.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar("MAMBAbcf_Atributos_Comentario_AutoríaCategoría")]
        [NombreAMostrar("MAMBAbcf_Atributos_Comentario_EditorTexto")]
        [DescripciónAMostrar("MAMBAbcf_Atributos_Comentario_EditorDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonProperty("Editor")]
        public String Editor 
        { 
            get => _editor; 
            private set => _editor = value; 
        }

        /// <summary>
        /// Contestaciones al Comentario.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("Contestaciones")]
        public ColecciónObservableConcurrente<Comentario> Contestaciones 
        { 
            // This is null when the parameterless constructor is used and the JSON holds no
            // "Contestaciones". The BCFComment constructor always starts it empty.
            get => _contestaciones; 
            private set => _contestaciones = value; 
        }


        /// <summary>
        /// Establece el comentario del que deriva la actual comentario.
        /// </summary>
        /// <param name="ancestroDeComentario">Comentario raíz.</param>
        internal void SetAncestor(Comentario ancestroDeComentario)
        {
            // The ancestor link is not registered in that ancestor's Contestaciones; callers have
            // to add the reply there themselves.
            AncestroDeComentario = ancestroDeComentario;
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        [JsonConstructor]
        public Comentario()
        {}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="incidencia">Referencia a la Incidencia que generó el comentario.</param>
        /// <param name="comentario">Modelo de datos BCF que representa el Comentario.</param>
        public Comentario(Incidencia incidencia, BCFComment comentario)
        {
            // Only this constructor sets _incidencia. Being readonly, it is otherwise filled only
            // by the JSON serializer through the JsonProperty attribute.
            _incidencia = incidencia;

            // comentario must not be null, since its fields are read straight away. Its Topic and
            // Viewpoint references are not copied.
            Identificador = comentario.Guid;
            EstadoVerbal = comentario.VerbalStatus;
            Estado = comentario.Status;
            Fecha = comentario.Date;
            Autor = comentario.Author;
            Contenido = comentario.Comment;
            FechaDeModificación = comentario.ModifiedDate;
            Editor = comentario.ModifiedAuthor;
            Contestaciones = new ColecciónObservableConcurrente<Comentario>();
        }
        #endregion
    }
}
