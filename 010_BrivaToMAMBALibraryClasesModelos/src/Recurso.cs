namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.Collections.Generic;

    using CodeHollow.FeedReader;
    using CodeHollow.FeedReader.Feeds;

    /// <summary>
    /// One feed entry, read through the RSS 2.0 specific item when esRss20 is set and through the
    /// generic item otherwise.
    /// </summary>
    public class Recurso
    {
        /// <summary>
        /// Keeps the owning feed; not read by any member here.
        /// </summary>
        private readonly Alimentador alimentador;

        private readonly FeedItem item;

        /// <summary>
        /// Must match the real type of item.SpecificItem: when true, every RSS 2.0 cast below
        /// assumes it is an Rss20FeedItem and throws otherwise.
        /// </summary>
        private readonly bool esRss20;

        /// <summary>Obtiene el identificador del recurso.</summary>
        /// <example>Viral-agrifood-MwbrEAUQIPY</example>
        public string Id => this.item.Id;

        /// <summary>Obtiene el título del recurso.</summary>
        /// <example>Viral agrifood</example>
        public string Título => this.esRss20 ? ((Rss20FeedItem)this.item.SpecificItem).Title : this.item.Title;

        /// <summary>Obtiene la descripción larga del recurso.</summary>
        public string Descripción => this.item.Description;

        /// <summary>Obtiene el contenido de la publicación.</summary>
        /// <example>Se ha estrenado el nuevo diseño web.</example>
        public string Contenido => this.item.Content;

        /// <summary>Obtiene el autor de la publicación.</summary>
        public string Autor => this.item.Author;

        /// <summary>Obtiene la fecha de publicación.</summary>
        /// <example>2004-08-15T15:30</example>
        public DateTime? FechaDePublicación => this.item.PublishingDate;

        /// <summary>Obtiene el enlace para abrir el recurso.</summary>
        public string Enlace => this.esRss20 ? ((Rss20FeedItem)this.item.SpecificItem).Link : this.item.Link;

        /// <summary>Obtiene las categorías del recurso.</summary>
        /// <example>Abierto, seguro, ecológico</example>
        public ICollection<string> Categorías => this.item.Categories;

        /// <summary>Obtiene la URL del elemento multimedia.</summary>
        public string UrlMultimedia => this.esRss20 ? ((Rss20FeedItem)this.item.SpecificItem).Enclosure.Url : this.item.Link;

        /// <summary>Obtiene el tipo multimedia del elemento.</summary>
        /// <example>image/png</example>
        public string TipoMultimedia => string.IsNullOrEmpty(this.UrlMultimedia) || !this.esRss20 ? null : ((Rss20FeedItem)this.item.SpecificItem).Enclosure.MediaType;

        /// <summary>Obtiene la URL de una imagen.</summary>
        public string UrlImagen => (this.esRss20 ? ((Rss20FeedItem)this.item.SpecificItem).Comments : null)?.EndsWith("png") == true
                                   || (this.esRss20 ? ((Rss20FeedItem)this.item.SpecificItem).Comments : null)?.EndsWith("jpg") == true
                                   || (this.esRss20 ? ((Rss20FeedItem)this.item.SpecificItem).Comments : null)?.EndsWith("jpeg") == true
                                       ? (this.esRss20 ? ((Rss20FeedItem)this.item.SpecificItem).Comments : null)
                                       : null;

        /// <summary>Obtiene una representación textual de la clase <see cref="Recurso"/>.</summary>
        /// <returns>Título y fecha de publicación.</returns>
        public override string ToString() => this.Título + " " + this.FechaDePublicación?.ToString("f");

        /// <summary>Inicializa una nueva instancia de la clase <see cref="Recurso"/>.</summary>
        public Recurso(Alimentador alimentador, FeedItem feedItem, bool esRss20)
        {
            // Null checks are not done; a null feedItem fails only when a property is read.
            this.alimentador = alimentador;
            this.item = feedItem;
            this.esRss20 = esRss20;
        }
    }
}
