using ConcurrentCollections;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase de datos de tipo de pliego.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_TipoDePliego_NombreDeClaseTexto")]
    public class TipoDePliego : NotificaciónAVistas
    {
        #region Campos privados

        /// <summary>
        /// Código del tipo de pliego.
        /// </summary>
        [JsonProperty("código")]
        private string _Código;

        /// <summary>
        /// Descripción del tipo de pliego.
        /// </summary>
        [JsonProperty("descripción")]
        private string _Descripción;

        #endregion Campos privados

        #region Propiedades

        /// <summary>
        /// Datos generales del documento.
        /// </summary>
        [JsonProperty("DatosGenerales")]
        [Browsable(false)]
        public DatosGenerales DatosGenerales { get; set; }

        /// <summary>
        /// Código del tipo de pliego.
        /// </summary>
        [JsonIgnore]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_TipoDePliego_CódigoCategoría")]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_TipoDePliego_CódigoTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_TipoDePliego_CódigoDescripción")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public string Código
        {
            get => _Código;

            set
            {
                // The change applies only if no type in DatosGenerales.TiposDePliego already uses
                // the new code, and that check includes this type. A duplicate code is ignored
                // silently, with no exception and no undo record. The comparison is ordinal and
                // case-sensitive, so "a" and "A" both count as distinct codes.
                if (_Código != value && !DatosGenerales.TiposDePliego.Any(cualquierTipoDePliego => cualquierTipoDePliego._Código.Equals(value)))
                {
                    // The undo step is recorded before _Código changes, so it captures the old
                    // code. Its message gets the old code and then the new one.
                    DatosGenerales.Documento.DeshacerRehacer.PropiedadModificada(this, () => Código, string.Format(Resources.MAMBAlibrary_Mementor_TipoDePliego_CódigoCambiado, _Código, value));

                    _Código = value;

                    this.DatosGenerales.Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nameof(Código));
                }
            }
        }

        /// <summary>
        /// Descripción del tipo de pliego.
        /// </summary>
        [JsonIgnore]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_TipoDePliego_DescripciónCategoría")]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_TipoDePliego_DescripciónCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_TipoDePliego_DescripciónDescripción")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [AlturaVariable(true)]
        public string Descripción
        {
            get => _Descripción;

            set
            {
                if (_Descripción != value)
                {
                    // As with Código, the undo step is recorded while _Descripción still holds the
                    // old value. Unlike Código, no uniqueness check applies, so any different text
                    // is accepted.
                    DatosGenerales.Documento.DeshacerRehacer.PropiedadModificada(this, () => Descripción, string.Format(Resources.MAMBAlibrary_Mementor_TipoDePliego_DescripciónCambiada, _Descripción));

                    _Descripción = value;

                    this.DatosGenerales.Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nameof(Descripción));
                }
            }
        }

        /// <summary>
        /// Número de conceptos que tienen asignado este tipo de pliego.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_TipoDePliego_ConceptosCategoría")]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_TipoDePliego_ConceptosTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_TipoDePliego_ConceptosDescripción")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        public int NúmeroDeConceptos => Conceptos().Count;

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Clona los datos del tipo de pliego.
        /// </summary>
        /// <returns>Clona los datos del tipo de plieago actual.</returns>
        public TipoDePliego Clonar(DatosGenerales datosGeneralesAsociados = null)
        {
            // The copy is not added to DatosGenerales.TiposDePliego, and its code is not checked
            // for uniqueness. Callers that insert it must keep codes unique themselves.
            return new TipoDePliego(datosGeneralesAsociados ?? DatosGenerales,
                                    _Código.ToString(),
                                    _Descripción.ToString());
        }

        /// <summary>
        /// Devuelve los conceptos que tienen asignado este tipo de pliego.
        /// </summary>
        /// <returns>Los conceptos asociados al tipo de pliego.</returns>
        public ConcurrentHashSet<Concepto> Conceptos()
        {
            // When the document knows concepts for this type, its own set is returned. Otherwise a
            // new empty set is returned, so callers never receive null. Adding to that empty set
            // does not link any concept to the type.
            if (DatosGenerales.Documento.Conceptos.IntentarObtenerConceptosDeTipoDePliego(this, out ConcurrentHashSet<Concepto> conceptosAsociados))
            {
                return conceptosAsociados;
            }

            return new ConcurrentHashSet<Concepto>();
        }

        /// <summary>
        /// Devuelve una cadena que representa el tipo de pliego.
        /// </summary>
        /// <returns>Una cadena que representa el tipo de pliego.</returns>
        public override string ToString()
        {
            // Each call queries the document again to count the linked concepts.
            return $"Tipo de pliego: {Código} ({Conceptos().Count} conceptos asociados)";
        }

        #endregion Métodos

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de la clase TipoDePliego.
        /// </summary>
        /// <param name="datosGenerales">Datos generales del documento.</param>
        /// <param name="código">Código del tipo de pliego</param>
        /// <param name="descripción">Descripción del tipo de pliego</param>
        public TipoDePliego(DatosGenerales datosGenerales, string código, string descripción)
        {
            // Fields are set directly, so construction skips the duplicate-code check, records no
            // undo step and does not mark the document as modified.
            DatosGenerales = datosGenerales;
            _Código = código;
            _Descripción = descripción;
        }

        #endregion Constructor
    }
}
