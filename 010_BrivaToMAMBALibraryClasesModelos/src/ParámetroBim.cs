using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// A parameter value with its definition, group and value type, serialisable to JSON.
    /// </summary>
    public class ParámetroBim
        : IParámetroBim
    {
        #region Propiedades
        /// <summary>
        /// Obtiene la definición del parámetro BiM.
        /// </summary>
        [JsonProperty("Definición")]
        public IDefiniciónDeParámetroBim Definición { get; private set; }
        /// <summary>
        /// Obtiene el grupo del parámetro BiM.
        /// </summary>
        [JsonProperty("GrupoDeParámetrosBim")]
        public IGrupoDeParámetroBim GrupoDeParámetrosBim { get; private set; }
        /// <summary>
        /// Obtiene el tipo de valor del parámetro BiM.
        /// </summary>
        [JsonProperty("TipoDeValor")]
        public TipoDeValorDeParámetro TipoDeValor { get; private set; }
        /// <summary>
        /// Obtiene el valor en crudo del parámetro BiM.
        /// </summary>
        [JsonProperty("Valor")]
        public object Valor { get; private set; }
        /// <summary>
        /// Derived only from ValorComoNúmero, not from Valor or TipoDeValor, so it is excluded from
        /// JSON.
        /// </summary>
        [JsonIgnore]
        public bool EsNúmero => ValorComoNúmero != null;
        /// <summary>
        /// Obtiene el valor en decimal del parámetro BiM.
        /// </summary>
        [JsonProperty("ValorComoNúmero")]
        public decimal? ValorComoNúmero { get; private set; }
        #endregion
        #region Métodos: público
        public override string ToString() => string.Format("{0}: {1}", Definición.Nombre, Valor);
        #endregion
        #region Constructores
        public ParámetroBim(string nombre, int identificador, string guid, object valor, decimal? valorComoNúmero, TipoDeValorDeParámetro tipoDeParámetro, IGrupoDeParámetroBim grupoDeParámetros)
        {
            // A new definition is always built from nombre, identificador and guid; callers cannot
            // pass an existing one.
            Definición = new DefiniciónDeParámetroBim(nombre, identificador, guid);
            GrupoDeParámetrosBim = grupoDeParámetros;
            Valor = valor;
            // Stored independently of valor; nothing checks that the two agree, and null makes
            // EsNúmero false.
            ValorComoNúmero = valorComoNúmero;
            TipoDeValor = tipoDeParámetro;
        }
        #endregion
    }
}
