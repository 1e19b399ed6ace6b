/*
 * Holds one comparison value attached to a CondiciónDeIteración, together with the Comparador used
 * to test it. Changes to the value or the comparator notify bound views. JSON stores the private
 * backing fields, so serialization works on the raw data and skips the notifying setters.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ValorDePropiedad : NotificaciónAVistas
    {
        #region PROPIEDADES Y CAMPOS
        /// <summary>
        /// The setter is private, so the condition is fixed once the constructor or JSON loading
        /// has set it.
        /// </summary>
        [JsonProperty("Condición")]
        public CondiciónDeIteración Condición { get; private set; }
        /// <summary>
        /// Deserialization writes straight to this field, so loading a value raises no change
        /// notification.
        /// </summary>
        [JsonProperty("valor")]
        private String _Valor;
        [JsonIgnore]
        public string Valor
        {
            get => _Valor;
            set
            {
                // Assigning the current value again is a no-op and sends no notification.
                if (value != _Valor)
                {
                    _Valor = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Valor));
                }
            }
        }
        [JsonProperty("comparador")]
        private Comparador _Comparador;
        [JsonIgnore]
        public Comparador Comparador
        {
            get => _Comparador;
            set
            {
                if (value != _Comparador)
                {
                    _Comparador = value;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Comparador));
                }
            }
        }
        #endregion
        #region MÉTODOS
        /// <summary>
        /// With no argument, the clone keeps the same condition. Passing a condition attaches the
        /// copy to it instead, for example when an entry is copied under a new condition.
        /// </summary>
        public ValorDePropiedad Clonar(CondiciónDeIteración condición = null)
        {
            // Strings are immutable, so the value is copied directly.
            return new ValorDePropiedad(condición ?? this.Condición, this._Valor, this._Comparador);
        }
        public override string ToString()
        {
            // This returns Valor as it is, so it can be null when no value has been set.
            return this.Valor;
        }
        /// <summary>
        /// The constructor writes the fields directly, so building an object raises no
        /// notifications; the comparator defaults to IgualA.
        /// </summary>
        public ValorDePropiedad(CondiciónDeIteración condición, string valor, Comparador comparador = Comparador.IgualA)
        {
            this.Condición = condición;
            this._Valor = valor;
            this._Comparador = comparador;
        }
        #endregion
    }
}
