using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Representa un rótulo de código en MAMBA.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_RótuloDeCódigo_NombreDeClaseTexto))]
    public class RótuloDeCódigo : NotificaciónAVistas
    {
        #region EVENTOS

        /// <summary>
        /// Evento ejecutado cuando cambia el valor del rótulo de código.
        /// </summary>
        public static event EventoDeObjetoModificado? EventoDeValorModificado;

        #endregion EVENTOS

        #region PROPIEDADES

        /// <summary>
        /// Obtiene el documento de MAMBA asociado al <see cref="BrivaTo.MAMBA.Library.Clases.Modelos.RótuloDeCódigo"/>.
        /// </summary>
        [JsonProperty("Documento"), Browsable(false)]
        public Documento Documento { get; private set; }
        /// <summary>
        /// Obtiene o establece el valor del <see cref="BrivaTo.MAMBA.Library.Clases.Modelos.RótuloDeCódigo"/>.
        /// </summary>
        [JsonProperty("valor")]
        private string valor;
        [JsonIgnore, Browsable(true), RefreshProperties(RefreshProperties.Repaint), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_RótuloDeCódigo_ValorCategoría)), DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_RótuloDeCódigo_ValorDescripción)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_RótuloDeCódigo_ValorTexto))]
        public string Valor
        {
            get => valor;
            set
            {
                // Views are notified only on a real change; setting the same value is a no-op.
                if(this.valor != value)
                {
                    // The old value is kept so listeners receive both the old and the new value.
                    var valorAnterior = valor;
                    // The undo entry is recorded before the field is overwritten, so it sees the
                    // old value.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => Valor, string.Format(Resources.MAMBAlibrary_Mementor_RótuloDeCódigo_ValorCambiado, valor, value));
                    valor = value;
                    Documento.SeHaModificado = true;
                    // Listeners run after the new value is stored and the document is flagged as
                    // changed, so they see the updated state.
                    EventoDeValorModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(null, typeof(string), valorAnterior, valor));
                    NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                }
            }
        }

        #endregion PROPIEDADES

        #region METODOS NO PERSONALIZABLES

        /// <summary>
        /// Retorna una copia del <see cref="BrivaTo.MAMBA.Library.Clases.Modelos.RótuloDeCódigo"/>.
        /// </summary>
        /// <param name="documentoAsociado">Documento al que asociar el rótulo de código, por defecto su documento asociado.</param>
        public RótuloDeCódigo Clonar(Documento? documentoAsociado = null)
        {
            return new RótuloDeCódigo(documentoAsociado ?? Documento, valor);
        }

        public override string ToString()
        {
            return Valor;
        }

        #endregion METODOS NO PERSONALIZABLES

        #region CONSTRUCTOR

        /// <summary>
        /// Crea una nueva instancia de <see cref="BrivaTo.MAMBA.Library.Clases.Modelos.RótuloDeCódigo"/> para MAMBA.
        /// </summary>
        /// <param name="documento">Documento al que se asocia el rótulo de código.</param>
        /// <param name="valor">Valor del rótulo de código.</param>
        public RótuloDeCódigo(Documento documento, string valor)
        {
            Documento = documento;
            this.valor = valor;
        }
        #endregion CONSTRUCTOR
    }
}
