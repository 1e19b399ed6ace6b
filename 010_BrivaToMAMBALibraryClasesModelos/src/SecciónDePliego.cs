/*
 * Holds one specification section of a concept: its type, its text and an optional file name,
 * serialized through the backing fields. Each editable property setter follows the same path. It
 * ignores equal values and locked concepts, registers an undo entry with the concept's document,
 * stores the value, flags the document as modified and notifies views. Text is either passed in
 * directly or loaded from a file beside the document, and Clonar copies a section onto another
 * concept or type.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System.ComponentModel;
using System.IO;
using System.Linq.Expressions;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    [NombreAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeClaseTexto")]
    public class SecciónDePliego : NotificaciónAVistas
    {
        #region Attributes

        /// <summary>
        /// Only the backing fields carry JsonProperty and the public properties are JsonIgnore, so
        /// deserialization writes these fields directly, without the unlock check, undo entry or
        /// modified flag.
        /// </summary>
        [JsonProperty("tipoDePliego")]
        private TipoDePliego tipoDePliego;

        [JsonProperty("valor")]
        private string valor;

        [JsonProperty("nombreDeArchivo")]
        private string nombreDeArchivo;

        private Concepto concepto;

        /// <summary>
        /// Owning concept. Every setter reads its Desbloqueado flag and its Documento, so it must
        /// be set before any property is changed. Json.NET can fill it through the private setter
        /// because of the JsonProperty attribute.
        /// </summary>
        [JsonProperty("Concepto")]
        [Browsable(false)]
        public Concepto Concepto
        {
            get { return concepto; }
            private set { concepto = value; }
        }

        #endregion Attributes

        #region Properties

        [DisponibilidadEnExportación(TipoDeValorMamba.TipoDePliego, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [Browsable(false)]
        [JsonIgnore]
        public TipoDePliego TipoDePliego
        {
            get
            {
                return tipoDePliego;
            }
            set
            {
                // Nothing happens when the type is unchanged or the concept is locked: no undo
                // entry, no modified flag and no notification.
                if (tipoDePliego != value && Concepto.Desbloqueado)
                {
                    // The undo entry is registered while the field still holds the old value. Its
                    // description holds the old code, the concept's label value and the new code,
                    // and the last argument names it as chapter or concept according to
                    // EsCapítulo.
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => TipoDePliego,
                             string.Format(Resources.MAMBAlibrary_Mementor_SecciónDePliego_ValorDeTipoDePliegoCambiado,
                             tipoDePliego.Código,
                             Concepto.ValorDeCódigoAsociadoARótuloSeleccionado, value.Código),
                             Concepto.EsCapítulo ?
                             Resources.MAMBAlibrary_Mementor_SecciónDePliego_Capítulo :
                             Resources.MAMBAlibrary_Mementor_SecciónDePliego_Concepto);
                    tipoDePliego = value;
                    Concepto.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(TipoDePliego));
                }
            }
        }

        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_ValorTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_ValorDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_ValorCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [AlturaVariable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Valor
        {
            get
            {
                return valor;
            }
            set
            {
                // Same guard and sequence as TipoDePliego, but the description carries only the
                // current type code and the label value.
                if (valor != value && Concepto.Desbloqueado)
                {
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => Valor,
                             string.Format(Resources.MAMBAlibrary_Mementor_SecciónDePliego_ValorCambiado,
                             tipoDePliego.Código,
                             Concepto.ValorDeCódigoAsociadoARótuloSeleccionado),
                             Concepto.EsCapítulo ?
                             Resources.MAMBAlibrary_Mementor_SecciónDePliego_Capítulo :
                             Resources.MAMBAlibrary_Mementor_SecciónDePliego_Concepto);
                    this.valor = value;
                    Concepto.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                }
            }
        }

        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_NombreDeArchivoCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        public string NombreDeArchivo
        {
            get
            {
                return nombreDeArchivo;
            }
            set
            {
                // Changing only the stored name does not reload Valor; text is read from disk only
                // by the file-based constructor.
                if (nombreDeArchivo != value && Concepto.Desbloqueado)
                {
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => NombreDeArchivo,
                             string.Format(Resources.MAMBAlibrary_Mementor_SecciónDePliego_NombreDeArchivoCambiado,
                             tipoDePliego.Código,
                             Concepto.ValorDeCódigoAsociadoARótuloSeleccionado),
                             Concepto.EsCapítulo ?
                             Resources.MAMBAlibrary_Mementor_SecciónDePliego_Capítulo :
                             Resources.MAMBAlibrary_Mementor_SecciónDePliego_Concepto);
                    this.nombreDeArchivo = value;
                    Concepto.Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(NombreDeArchivo));
                }
            }
        }

        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_EsRtfTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_EsRtfDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_EsRtfCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        public bool EsRtf
        {
            get
            {
                // Derived from the current text on every read, with nothing cached;
                // RefreshProperties.Repaint on Valor lets a property grid redraw this flag after
                // an edit.
                return Valor.EsRtf();
            }
        }

        [NombreAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlTexto")]
        [DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlDescripción")]
        [CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_SecciónDePliego_EsHtmlCategoría")]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        public bool EsHtml
        {
            get
            {
                return Valor.EsHtml();
            }
        }

        #endregion Properties

        #region Methods

        public SecciónDePliego Clonar(Concepto conceptoAsociado = null, TipoDePliego tipoDePliegoAsociado = null)
        {
            // Null arguments fall back to this section's concept and type. The three-argument
            // constructor sets the file name to empty, so the initializer then copies the original
            // name, keeping null as null; no file is read.
            return new SecciónDePliego(conceptoAsociado ?? Concepto, tipoDePliegoAsociado ?? tipoDePliego, valor) { nombreDeArchivo = nombreDeArchivo?.ToString() };
        }

        #endregion Methods

        #region Builders
        /// <summary>
        /// Used by Json.NET; the fields keep their defaults until the deserializer fills them from
        /// the JsonProperty members.
        /// </summary>
        [JsonConstructor()]
        public SecciónDePliego() { }

        public SecciónDePliego(Concepto concepto, TipoDePliego tipoDePliego, string valor)
        {
            this.concepto = concepto;
            this.tipoDePliego = tipoDePliego;
            this.valor = valor;
            // Sections built from text start with an empty, non-null file name.
            this.nombreDeArchivo = string.Empty;
        }

        public SecciónDePliego(Concepto concepto, string nombreDeArchivo, TipoDePliego tipoDePliego)
        {
            this.concepto = concepto;
            this.tipoDePliego = tipoDePliego;
            this.nombreDeArchivo = nombreDeArchivo;
            // Reads the named file from the folder that contains the document: for a document in
            // folder D and the name s.rtf, the path is D, the platform separator and s.rtf. With
            // no concept, no document or no such file, the text is empty.
            valor = (concepto?.Documento != null && File.Exists(Path.GetDirectoryName(concepto.Documento.RutaDeDocumento) + Path.DirectorySeparatorChar + nombreDeArchivo) ?
                File.ReadAllText(Path.GetDirectoryName(concepto.Documento.RutaDeDocumento) + Path.DirectorySeparatorChar + nombreDeArchivo) :
                string.Empty);
        }

        #endregion Builders
    }
}
