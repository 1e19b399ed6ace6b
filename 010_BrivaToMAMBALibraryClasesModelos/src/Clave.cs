using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq.Expressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase de las claves relacionadas las mediciones.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_Clave_NombreDeClaseTexto")]
    public class Clave : NotificaciónAVistas
    {
        #region Campos privados

        /// <summary>
        /// Concepto asociado a la clave.
        /// </summary>
        private Concepto _Concepto;

        /// <summary>
        /// Valor de la clave.
        /// </summary>
        [JsonProperty("valor")]
        private string _Valor;

        #endregion Campos privados

        #region Propiedades

        /// <summary>
        /// Concepto asociado a esta clave.
        /// </summary>
        [JsonProperty("Concepto")]
        [Browsable(false)]
        public Concepto Concepto
        {
            get => _Concepto;

            private set => _Concepto = value;
        }

        /// <summary>
        /// Obtiene o establece el valor de la clave.
        /// </summary>
        [JsonIgnore]
        [RefreshProperties(RefreshProperties.Repaint)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Clave_ValorCategoría")]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_Clave_ValorTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Clave_ValorDescripción")]
        public string Valor
        {
            get => _Valor;

            set
            {
                // Es importante usar "_Valor" y no "Valor" para que no genere un bucle,
                // ya que en el setter de la propiedad Valor se genera el cambio del valor.
                if (_Valor != value && Concepto.Desbloqueado)
                {
                    // The last argument groups the undo step under the chapter action or the
                    // measurement action, depending on Concepto.EsCapítulo. The undo message gets
                    // the old value and then the new one.
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => Valor, string.Format(Resources.MAMBAlibrary_Mementor_Clave_ValorCambiado, _Valor, value), Concepto.EsCapítulo ? Resources.MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresCapítulo : Resources.MAMBAlibrary_Mediciones_Mementor_MenuContextual_ModificarValoresMedición);

                    _Valor = value;

                    Concepto.Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nameof(Valor));

                    // The concept is also notified under the name Valor, so views showing the
                    // concept refresh after one of its keys changes.
                    Concepto.NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                }
            }
        }
        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Clona la clave.
        /// </summary>
        /// <returns>Clona la clave actual.</returns>
        public Clave Clonar(Concepto conceptoAsociado = null)
        {
            // When no concept is given, the copy stays linked to the current concept. Construction
            // bypasses the setter, so cloning ignores the concept's lock and records no undo step.
            return new Clave(conceptoAsociado ?? Concepto, _Valor);
        }

        /// <summary>
        /// Devuelve el valor de la clave.
        /// </summary>
        /// <returns>El valor de la clave como cadena.</returns>
        public override string ToString()
        {
            return Valor;
        }

        #endregion Métodos

        #region Constructor

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="Clave"/>.
        /// </summary>
        [JsonConstructor]
        public Clave()
        {
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase Clave.
        /// </summary>
        /// <param name="concepto">Concepo al que está asociada la clave.</param>
        /// <param name="valor">Valor de la clave.</param>
        public Clave(Concepto concepto, string valor)
        {
            // Direct assignment means a key can be created on a locked concept. Creating it leaves
            // the document's modified flag unchanged.
            Concepto = concepto;

            _Valor = valor;
        }

        #endregion Constructor
    }
}
