/*
 * Builds a model of one BCF topic from a Topic object by copying its markup fields into properties
 * with private setters and wrapping its header files, snapshots, visualization components and
 * comments into observable concurrent collections. Attributes on each property supply resource
 * keys for a property grid's name, category and description, and fix the JSON names used by
 * Newtonsoft.Json. There are two ways to construct it. The parameterless constructor serves JSON
 * deserialization. The Topic constructor fills every property, then makes a second pass that links
 * each reply comment to the comment it answers.
 */
using BrivaTo.MAMBA.Bcf.Clases.Modelos.NodosXml;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Bcf.Clases.Modelos
{
    [NombreAMostrarAttribute("MAMBAlibrary_Atributos_Incidencia_NombreDeClaseTexto")]
    public class Incidencia
      : NotificaciónAVistas
    {
        #region Atributos
        /// <summary>
        /// RutasModelosIfc, FechasModelosIfc, GuidsDeProyecto and GuidsDeNiveles are parallel
        /// lists. The Topic constructor appends one entry to each of the four per header file in a
        /// single loop, so index i in all four describes the same file. Code that adds to or
        /// removes from one must do the same to the other three. Repaint asks a property grid to
        /// redraw every property when this one changes.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ProyectoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_RutasModelosIfcDescripción")]
        [JsonProperty("RutasModelosIfc")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_RutasModelosIfcTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ColecciónObservableConcurrente<string> RutasModelosIfc
        {
            get; private set;
        }
        /// <summary>
        /// Entries are nullable, so a file without a date can be kept as null instead of the
        /// DateTime.MinValue placeholder that FechaDeCreación uses.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ProyectoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_FechasModelosIfcDescripción")]
        [JsonProperty("FechasModelosIfc")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_FechasModelosIfcTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ColecciónObservableConcurrente<DateTime?> FechasModelosIfc
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ProyectoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_GuidsDeProyectoDescripción")]
        [JsonProperty("GuidsDeProyecto")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_GuidsDeProyectoTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ColecciónObservableConcurrente<string> GuidsDeProyecto
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ProyectoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_GuidsDeNivelesDescripción")]
        [JsonProperty("GuidsDeNiveles")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_GuidsDeNivelesTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ColecciónObservableConcurrente<string> GuidsDeNiveles
        {
            get; private set;
        }
        /// <summary>
        /// Copied from the topic's Guid. Because of JsonProperty, Newtonsoft.Json can fill this and
        /// every other private setter when it builds an instance through the parameterless
        /// constructor.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_IdentificaciónCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_IdentificadorDescripción")]
        [JsonProperty("Identificador")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_IdentificadorTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Guid Identificador
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_IdentificaciónCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_TítuloDescripción")]
        [JsonProperty("Título")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_TítuloTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Título
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_IdentificaciónCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_TipoDescripción")]
        [JsonProperty("Tipo")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_TipoTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Tipo
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ReferenciasCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ReferenciaDescripción")]
        [JsonProperty("Referencia")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ReferenciaTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Referencia
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_IdentificaciónCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_DescripciónDescripción")]
        [JsonProperty("Descripción")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_DescripciónTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Descripción
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_OrganizaciónCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_PrioridadDescripción")]
        [JsonProperty("Prioridad")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_PrioridadTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Prioridad
        {
            get; private set;
        }
        /// <summary>
        /// Holds -1 when the topic carries no index. For example, Index null gives -1 and Index 3
        /// gives 3, so a negative value means no index was given.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_OrganizaciónCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ÍndiceDescripción")]
        [JsonProperty("Índice")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_ÍndiceTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int Índice
        {
            get; private set;
        }
        /// <summary>
        /// Holds DateTime.MinValue when the topic has no creation date, whereas FechaDeModificación
        /// keeps null for a missing date.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_OrganizaciónCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_FechaDeCreaciónDescripción")]
        [JsonProperty("FechaDeCreación")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_FechaDeCreaciónTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public DateTime FechaDeCreación
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_AutoríaCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_AutorDescripción")]
        [JsonProperty("Autor")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_AutorTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Autor
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_EstadoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_FechaDeModificaciónDescripción")]
        [JsonProperty("FechaDeModificación")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_FechaDeModificaciónTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public DateTime? FechaDeModificación
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_EstadoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_AutorDeLaModificaciónDescripción")]
        [JsonProperty("AutorDeLaModificación")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_AutorDeLaModificaciónTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string AutorDeLaModificación
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_EstadoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_AsignaciónDescripción")]
        [JsonProperty("Asignación")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_AsignaciónTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Asignación
        {
            get; private set;
        }
        [Browsable(true)]
        [CategoríaAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_EstadoCategoría")]
        [DescripciónAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_EstadoDescripción")]
        [JsonProperty("Estado")]
        [NombreAMostrarAttribute("MAMBAbcf_Atributos_Incidencia_EstadoTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Estado
        {
            get; private set;
        }
        /// <summary>
        /// Holds every comment of the topic as a flat list, replies included. Replies are also
        /// added to their parent's Contestaciones, so walking both structures reaches the same
        /// reply object twice.
        /// </summary>
        [Browsable(true)]
        [JsonProperty("Comentarios")]
        public ColecciónObservableConcurrente<Comentario> Comentarios
        {
            get; private set;
        }
        /// <summary>
        /// One Imagen per snapshot entry, added in the enumeration order of Snapshots.
        /// </summary>
        [Browsable(true)]
        [JsonProperty("Imágenes")]
        public ColecciónObservableConcurrente<Imagen> Imágenes
        {
            get; private set;
        }
        /// <summary>
        /// One Componente per component of the topic's visualization.
        /// </summary>
        [Browsable(true)]
        [JsonProperty("Elementos")]
        public ColecciónObservableConcurrente<Componente> Elementos
        {
            get; private set;
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Used by Newtonsoft.Json. It creates no collections, so any property missing from the
        /// JSON keeps its default value, and collections and strings stay null.
        /// </summary>
        [JsonConstructor]
        public Incidencia()
          : base()
        {
        }
        /// <summary>
        /// Precondition: asunto must be non-null, along with its Markup, Markup.Topic,
        /// Markup.Header.Files, Markup.Comments, Snapshots and Visualization.Components, since each
        /// is dereferenced or enumerated without a check.
        /// </summary>
        public Incidencia(Topic asunto)
          : base()
        {
            // All collections are created before any loop adds to them. The four parallel lists in
            // particular must exist before the header loop.
            RutasModelosIfc = new ColecciónObservableConcurrente<string>();
            FechasModelosIfc = new ColecciónObservableConcurrente<DateTime?>();
            GuidsDeProyecto = new ColecciónObservableConcurrente<string>();
            GuidsDeNiveles = new ColecciónObservableConcurrente<string>();
            Identificador = asunto.Markup.Topic.Guid;
            Título = asunto.Markup.Topic.Title;
            Tipo = asunto.Markup.Topic.TopicType;
            Referencia = asunto.Markup.Topic.ReferenceLink;
            Descripción = asunto.Markup.Topic.Description;
            Prioridad = asunto.Markup.Topic.Priority;
            Índice = asunto.Markup.Topic.Index ?? -1;
            FechaDeCreación = asunto.Markup.Topic.CreationDate ?? DateTime.MinValue;
            Autor = asunto.Markup.Topic.CreationAuthor;
            FechaDeModificación = asunto.Markup.Topic.ModifiedDate;
            AutorDeLaModificación = asunto.Markup.Topic.ModifiedAuthor;
            Asignación = asunto.Markup.Topic.AssignedTo;
            Estado = asunto.Markup.Topic.TopicStatus;
            Comentarios = new ColecciónObservableConcurrente<Comentario>();
            Imágenes = new ColecciónObservableConcurrente<Imagen>();
            Elementos = new ColecciónObservableConcurrente<Componente>();
            // Each iteration adds exactly one entry to each of the four lists, which keeps them
            // aligned. For two header files, every list ends with two entries, and the first entry
            // in each belongs to the first file.
            foreach (BCFFile file in asunto.Markup.Header.Files)
            {
                RutasModelosIfc.Add(file.Reference);
                FechasModelosIfc.Add(file.Date);
                GuidsDeProyecto.Add(file.IfcProject);
                GuidsDeNiveles.Add(file.IfcSpatialStructureElement);
            }
            foreach (var snapshot in asunto.Snapshots)
            {
                // Each snapshot pair is passed to Imagen as its key and value.
                Imágenes.Add(new Imagen(snapshot.Key, snapshot.Value));
            }
            foreach (BCFComponent component in asunto.Visualization.Components)
            {
                Elementos.Add(new Componente(component));
            }
            foreach (BCFComment comment in asunto.Markup.Comments)
            {
                // Passes this to Comentario before construction ends. At that point all scalar
                // properties and the other collections are already set, but Comentarios is still
                // being filled.
                Comentarios.Add(new Comentario(this, comment));
            }
            // Linking runs as a separate pass after every Comentario exists, so a reply can find
            // its parent even when the parent appears later in the markup.
            foreach (var unComentario in Comentarios)
            {
                // Finds the markup comment whose Guid equals this comment's Identificador and
                // reads the ID of the comment it replies to. The null-conditional chain yields
                // null when no markup comment matches or when the match replies to nothing. If
                // Guids are duplicated, the first match wins. Each lookup scans the whole list, so
                // this pass is quadratic in the number of comments.
                var replyToCommentUid = asunto.Markup.Comments.FirstOrDefault(x => x.Guid == unComentario.Identificador)?.ReplyToComment?.ID;
                if (replyToCommentUid.HasValue)
                {
                    // Searches the already built Comentario objects rather than the raw markup, so
                    // the link points at the wrapped instance held in Comentarios.
                    var comentariosAgregadosDestino = Comentarios.FirstOrDefault(cualquierOtroComentario => cualquierOtroComentario.Identificador == replyToCommentUid.Value);
                    // A reply whose target ID matches no comment is left unlinked but stays in
                    // Comentarios.
                    if (comentariosAgregadosDestino != null)
                    {
                        // Passes the parent to SetAncestor, then adds the reply to the parent's
                        // Contestaciones. For example, comment B replying to A is handed A and
                        // appears in A.Contestaciones, while both A and B remain in Comentarios.
                        unComentario.SetAncestor(comentariosAgregadosDestino);
                        comentariosAgregadosDestino.Contestaciones.Add(unComentario);
                    }
                }
            }
        }
        #endregion
    }
}
