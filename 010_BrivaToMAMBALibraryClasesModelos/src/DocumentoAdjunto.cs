using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que modela los documentos adjuntos.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_NombreDeClaseTexto")]
    public class DocumentoAdjunto : NotificaciónAVistas
    {
        #region Campos

        /// <summary>
        /// La propiedad asociada al campo <c>Concepto</c>.
        /// </summary>
        [JsonProperty("Concepto")]
        [Browsable(false)]
        public Concepto Concepto { get; private set; }

        /// <summary>
        /// El campo que almacena el valor de <c>Tipo</c>.
        /// </summary>
        [JsonProperty("tipo")]
        private TipoDeDocumentoAdjunto tipo;

        /// <summary>
        /// El campo que almacena el valor de <c>Url</c>.
        /// </summary>
        [JsonProperty("url")]
        private Uri uri;

        /// <summary>
        /// El campo que almacena el valor de <c>Descripción</c>.
        /// </summary>
        [JsonProperty("descripción")]
        private String descripción;
        #endregion

        #region Propiedades

        /// <summary>
        /// Tipo de link al documento adjunto.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_TipoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_TipoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_TipoDescripción")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public TipoDeDocumentoAdjunto Tipo
        {
            // Reads the backing field directly, so getting the value never touches Concepto and
            // works even on an instance built by the parameterless constructor.
            get => this.tipo;
            set
            {
                // Edits are ignored silently when the owning concept is locked or the value is
                // unchanged; Concepto must be set, or this line throws for any assignment.
                if (this.tipo != value && this.Concepto.Desbloqueado)
                {
                    // The undo memento is recorded before the field changes, so the lambda
                    // captures the old Tipo; reversing these two lines would store the new value
                    // as the undo state.
                    this.Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Tipo, string.Format(Resources.MAMBAlibrary_Mementor_DocumentoAdjunto_TipoCambiado, this.Concepto.ValorDeCódigoAsociadoARótuloSeleccionado, value), nameof(Tipo));
                    this.tipo = value;

                    // Marks the whole document dirty only after the field holds the new value, so
                    // a save triggered by that flag sees the change.
                    this.Concepto.Documento.SeHaModificado = true;

                    #region Notificación de modificación

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(Tipo));

                    #endregion Notificación de modificación
                }
            }
        }

        /// <summary>
        /// Url del documento adjunto.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_UrlTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_UrlCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_UrlDescripción")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Uri, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public Uri Url
        {
            get => this.uri;
            set
            {
                // Uri comparison uses the Uri equality operator, so two Uri objects naming the
                // same location count as unchanged and record no undo step.
                if (this.uri != value && this.Concepto.Desbloqueado)
                {
                    // The new Uri is formatted into the undo message; a null Uri appears as
                    // empty text there.
                    this.Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Url, string.Format(Resources.MAMBAlibrary_Mementor_DocumentoAdjunto_UrlCambiada, this.Concepto.ValorDeCódigoAsociadoARótuloSeleccionado, value?.ToString()), nameof(Url));
                    this.uri = value;

                    this.Concepto.Documento.SeHaModificado = true;

                    #region Notificación de modificación

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(Url));

                    #endregion Notificación de modificación
                }
            }
        }

        /// <summary>
        /// Descripción del documento adjunto.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_DescripciónTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_DescripciónCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DocumentoAdjunto_DescripciónDescripción")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [BrivaTo.MAMBA.Library.Clases.Modelos.Atributos.AlturaVariable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public String Descripción
        {
            get => this.descripción;
            set
            {
                if (this.descripción != value && this.Concepto.Desbloqueado)
                {
                    // Unlike Tipo and Url, the undo message carries only the concept code, not the
                    // new text, which may be long multi-line content.
                    this.Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Descripción, string.Format(Resources.MAMBAlibrary_Mementor_DocumentoAdjunto_DescripciónCambiada, this.Concepto.ValorDeCódigoAsociadoARótuloSeleccionado), nameof(Descripción));
                    this.descripción = value;

                    this.Concepto.Documento.SeHaModificado = true;

                    #region Notificación de modificación

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(Descripción));

                    #endregion Notificación de modificación
                }
            }
        }

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Clona una nueva referencia del documento adjunto referente.
        /// </summary>
        /// <returns></returns>
        public DocumentoAdjunto Clonar(Concepto conceptoAsociado = null) => new DocumentoAdjunto(conceptoAsociado ?? this.Concepto, this.tipo, this.uri, this.descripción);

        /// <summary>
        /// Devuelve un <see cref="System.String">String</see> con el tipo de documento adjunto que guarda para representar al objeto.
        /// </summary>
        /// <returns>Un <see cref="System.String">string</see> que representa al objeto.</returns>
        public override string ToString() => this.Tipo.ToString();
        #endregion Métodos

        #region Constructores

        /// <summary>
        ///     Inicializa una nueva instancia de la clase <see cref="DocumentoAdjunto"/>.
        /// </summary>
        [JsonConstructor]
        public DocumentoAdjunto()
        {
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="DocumentoAdjunto"/>.
        /// </summary>
        /// <param name="concepto">El concepto específico en el que está contenido el documento adjunto.</param>
        /// <param name="tipo">El tipo de documento adjunto.</param>
        /// <param name="uri">Un URI local o remoto que indica la ubicación lógica del documento adjunto.</param>
        /// <param name="descripción">Una descripción que detalla el contenido del documentos adjunto.</param>
        public DocumentoAdjunto(Concepto concepto, TipoDeDocumentoAdjunto tipo, Uri uri, String descripción)
        {
            // Inicialización de propiedades
            this.Concepto = concepto;
            // Fields are set directly rather than through the properties, so construction needs no
            // unlocked concept and creates no undo entry.
            this.tipo = tipo;
            this.uri = uri;
            this.descripción = descripción;
        }
        #endregion Constructores
    }
}
