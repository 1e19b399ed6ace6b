namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using BrivaTo.MAMBA.Collections.Clases.Modelos;

    using CodeHollow.FeedReader;
    using CodeHollow.FeedReader.Feeds;

    /// <summary>
    /// Wraps a downloaded feed, preferring the RSS 2.0 specific fields when the feed is of that
    /// type and the generic ones otherwise.
    /// </summary>
    public class Alimentador
    {
        private string url;

        private Feed feed;

        private ColecciónObservableConcurrente<Recurso> recursos;

        /// <summary>Obtiene el tipo del alimentador.</summary>
        public FeedType Tipo => this.feed.Type;

        /// <summary>Obtiene el título del alimentador.</summary>
        /// <example>Noticias</example>
        public string Título => this.Tipo == FeedType.Rss_2_0 ? this.feed.SpecificFeed.Title : this.feed.Title;

        /// <summary>Obtiene la URL de la imagen del alimentador.</summary>
        public string UrlImagen => this.Tipo == FeedType.Rss_2_0 ? ((Rss20Feed)this.feed.SpecificFeed).Image.Url : this.feed.ImageUrl;

        /// <summary>Obtiene la descripción del alimentador.</summary>
        /// <example>Últimas noticias</example>
        public string Descripción => this.Tipo == FeedType.Rss_2_0 ? ((Rss20Feed)this.feed.SpecificFeed).Description : this.feed.Description;

        /// <summary>Obtiene el enlace de apertura del alimentador.</summary>
        public string Enlace => this.Tipo == FeedType.Rss_2_0 ? this.feed.SpecificFeed.Link : this.feed.Link;

        /// <summary>Obtiene el idioma del alimentador.</summary>
        /// <example>es-ES</example>
        public string Idioma => this.Tipo == FeedType.Rss_2_0 ? ((Rss20Feed)this.feed.SpecificFeed).Language : this.feed.Language;

        /// <summary>Obtiene el 'copyright' del alimentador.</summary>
        public string Copyright => this.Tipo == FeedType.Rss_2_0 ? ((Rss20Feed)this.feed.SpecificFeed).Copyright : this.feed.Copyright;

        /// <summary>Obtiene la fecha de última publicación del alimentador.</summary>
        /// <example>2004-08-15T15:30</example>
        public DateTime? FechaÚltimaPublicación => this.Tipo == FeedType.Rss_2_0 ? ((Rss20Feed)this.feed.SpecificFeed).LastBuildDate : this.feed.LastUpdatedDate;

        /// <summary>Obtiene las categorías del alimentador.</summary>
        /// <example>Abierto, seguro, ecológico</example>
        public ICollection<string> Categorías => this.Tipo == FeedType.Rss_2_0 ? ((Rss20Feed)this.feed.SpecificFeed).Categories : new List<string>();

        /// <summary>Obtiene los recursos del alimentador.</summary>
        /// <example>Documentación de la API en línea</example>
        public ColecciónObservableConcurrente<Recurso> Recursos
        {
            get => this.recursos;

            private set => this.recursos = value;
        }

        /// <summary>Crea un nuevo alimentador.</summary>
        /// <param name="url">URL <i>raíz</i> del alimentador.</param>
        /// <returns>Nueva clase <see cref="Alimentador"/>.</returns>
        public static async Task<Alimentador> Crear(string url)
        {
            // The constructor is private; instances are only built through Crear, which loads
            // before returning.
            Alimentador alimentador = new Alimentador();

            await alimentador.Cargar(url);

            if (alimentador.feed == null)
            {
                return null;
            }

            return alimentador;
        }

        /// <summary>
        /// Sets the address first so Recargar can reuse it even if the read fails.
        /// </summary>
        private async Task<Alimentador> Cargar(string url)
        {
            this.url = url;

            // Any exception while reading or filtering is swallowed: the instance is still
            // returned, with feed possibly null and Recursos possibly partial, so properties that
            // read the feed may then throw.
            try
            {
                // El reader parsea la URL y descarga el último contenido
                var feed = await FeedReader.ReadAsync(this.url);

                // Copia los datos del feed
                this.feed = feed;
                
                // Items are walked once per load; reloading adds them again, which is why Recargar
                // clears Recursos first.
                foreach (var item in this.feed.Items)
                {
                    Recurso recurso = new Recurso(this, item, this.Tipo == FeedType.Rss_2_0);

                    // An entry is kept only if its media address is non-empty and starts with one
                    // of the allowed domains; an empty domain list keeps nothing. The match is a
                    // plain prefix test on the string.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.DominiosPermitidos.Any(
                            cualquierDominio => !string.IsNullOrEmpty(recurso.UrlMultimedia) && recurso.UrlMultimedia.StartsWith(cualquierDominio)))
                    {
                        // Duplicate entries are not detected; an item appearing twice in the feed
                        // is added twice.
                        this.Recursos.Add(recurso);
                    }
                }
            }
            catch (Exception)
            {
            }

            return this;
        }

        /// <summary>Obtiene una representación textual de la clase <see cref="Alimentador"/>.</summary>
        /// <returns>Representación textual del alimentador.</returns>
        public override string ToString() => string.Format(MAMBAUtilities.BPLalimentador, this.Título, this.Recursos.Count);

        /// <summary>Recarga el alimentador actual.</summary>
        public async void Recargar()
        {
            // Clearing happens before the load is awaited, so observers see an empty collection
            // until the new items arrive. Being async void, callers cannot await completion or see
            // failures.
            this.Recursos.Clear();
            await this.Cargar(this.url);
        }

        /// <summary>Inicializa una nueva instancia de la clase <see cref="Alimentador"/>.</summary>
        private Alimentador()
        {
            this.Recursos = new ColecciónObservableConcurrente<Recurso>();
        }
    }
}
