using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase de rótulos de identificación en documentos.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_RótuloDeIdentificación_NombreDeClaseTexto")]
    public class RótuloDeIdentificación : NotificaciónAVistas
    {
        #region Eventos

        /// <summary>
        /// Delegado que controla el cambio de valor del rotulo.
        /// </summary>
        public static event EventoDeObjetoModificado EventoDeValorModificado;

        #endregion Eventos

        #region Campos privados

        /// <summary>
        /// Valor del rótulo de identificación.
        /// </summary>
        [JsonProperty("valor")]
        private string _Valor;

        #endregion Campos privados

        #region Propiedades

        /// <summary>
        /// Documento al que pertenece el rótulo de identificación.
        /// </summary>
        [JsonProperty("Documento")]
        [Browsable(false)]
        public Documento Documento { get; private set; }

        /// <summary>
        /// Identificador global único.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string Guid { get; private set; }

        /// <summary>
        /// Rótulos de códigos en los que se puede usar este rótulo de identificación.
        /// </summary>
        [JsonProperty("Códigos")]
        [Browsable(false)]
        public System.Collections.Generic.List<RótuloDeCódigo> Códigos { get; private set; } = new System.Collections.Generic.List<RótuloDeCódigo>();

        /// <summary>
        /// Obtiene o establece el valor del rótulo de identificación.
        /// </summary>
        [JsonIgnore]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_RótuloDeIdentificación_ValorCategoría")]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_RótuloDeIdentificación_Valortexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_RótuloDeIdentificación_ValorDescripción")]
        public string Valor
        {
            get => _Valor;

            set
            {
                // Es importante usar "_Valor" y no "Valor" para que no genere un bucle,
                // ya que en el setter de la propiedad Valor se genera el cambio del valor del RI.

                if (_Valor != value)
                {
                    var valorOriginal = _Valor; // guardamos el valor actual como valorOriginal para poder lanzar el evento

                    // The undo record is taken before _Valor is assigned, so undoing restores the
                    // old value. The message gets the old value first and the new value second.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => Valor, string.Format(Resources.MAMBAlibrary_Mementor_RótuloDeIdentificación_ValorCambiado, _Valor, value));

                    _Valor = value;

                    Documento.SeHaModificado = true;

                    // The event is static, so subscribers see value changes from every label in
                    // every document. The old value was saved before the assignment so it can be
                    // passed along with the new one.
                    EventoDeValorModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Valor), typeof(string), valorOriginal, _Valor));

                    NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                }
            }
        }

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Clona el rótulo de identificación.
        /// </summary>
        /// <returns>Clona el rótulo de identificación actual.</returns>
        public RótuloDeIdentificación Clonar(Documento documentoAsociado = null)
        {
            // The copy keeps the same Guid as this label. When no document is given, it stays
            // attached to the current one. The constructor sets the value directly, so cloning
            // creates no undo record and does not mark the document as modified.
            return new RótuloDeIdentificación(documentoAsociado ?? Documento, _Valor)
            {
                Guid = Guid
            };
        }

        /// <summary>
        /// Devuelve el valor del rótulo de identificación.
        /// </summary>
        /// <returns>El valor del rótulo.</returns>
        public override string ToString()
        {
            return Valor;
        }

        #endregion Métodos

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="RótuloDeIdentificación"/>.
        /// </summary>
        [JsonConstructor]
        public RótuloDeIdentificación()
        {
            // Guid is marked JsonIgnore, so it is never read from the file. Each deserialized
            // label gets a new one here.
            Guid = $"{System.Guid.NewGuid()}";
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase RótuloDeIdentificación.
        /// </summary>
        /// <param name="documento">Documento que contendrá al rótulo de identificación.</param>
        /// <param name="valor">Valor del rótulo de identificación.</param>
        public RótuloDeIdentificación(Documento documento, string valor)
        {
            // This constructor assigns fields directly instead of going through the setters.
            // Building a label therefore records no undo step, raises no event and leaves
            // SeHaModificado unchanged.
            Documento = documento;

            Guid = $"{System.Guid.NewGuid()}";

            _Valor = valor;
        }

        #endregion Constructor
    }
}
