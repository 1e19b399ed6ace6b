namespace BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación
{
    using System;
    using Microsoft.IdentityModel.Tokens;
    using NLog;
    using Newtonsoft.Json;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using System.IdentityModel.Tokens.Jwt;
    using System.Text;

    /// <summary>
    /// Token generado luego de una firma exitosa.
    /// </summary>
    public class Token
    {
        /// <summary>
        /// Logger para mensajes en depuración.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Tiempo en milisegundos que durará el token.
        /// </summary>
        [JsonProperty("expires_in")]
        private readonly long ExpiraDe;

        /// <summary>
        /// Token de acceso a la aplicación web.
        /// </summary>
        [JsonProperty("access_token")]
        private readonly string TokenDe;

        /// <summary>
        /// Tiempo en milisegundos que durará el token.
        /// </summary>
        [JsonIgnore]
        public long ExpiraEn => this.ExpiraDe;

        /// <summary>
        /// Token de acceso a la aplicación web.
        /// </summary>
        [JsonIgnore]
        public string TokenDeAcceso => this.TokenDe;

        /// <summary>
        /// Indica si un token ha expirado o no.
        /// </summary>
        /// <returns>
        /// Falso si el token aún sigue vigente.
        /// </returns>
        public bool HaExpirado => this.FechaExpiración < DateTime.UtcNow;

        /// <summary>
        /// Obtiene la fecha de expiración de un token.
        /// </summary>
        /// <returns>
        /// La fecha de expiración de un token.
        /// </returns>
        public DateTime FechaExpiración => ((new DateTime(1970, 1, 1)) + TimeSpan.FromMilliseconds(this.ExpiraDe));

        /// <summary>
        /// Constructor.
        /// </summary>
        public Token()
        {
            // With a value of 0 the expiry is the epoch itself, so a new Token reports HaExpirado
            // as true.
            this.ExpiraDe = 0;
            this.TokenDe = null;
        }

        /// <summary>
        /// Realiza la validación de un token.
        /// </summary>
        /// <param name="cadenaConElToken"></param>
        /// <param name="tokenValidado"></param>
        /// <returns></returns>
        public static bool ValidarToken(string cadenaConElToken, out Token tokenValidado)
        {
            // Only the signature and the lifetime claims inside the JWT are checked. The issuer,
            // audience, actor and replay are not checked.
            TokenValidationParameters parámetrosDeValidación =
                new TokenValidationParameters()
                {
                    IssuerSigningKey = new SymmetricSecurityKey(Encoding.Default.GetBytes("CLAVE_SIMETRICA_DEL_TOKEN_PLACEHOLDER_000000000000")),
                    ValidateAudience = false,
                    ValidateActor = false,
                    ValidateIssuer = false,
                    ValidateLifetime = true,
                    ValidateTokenReplay = false,
                    ValidateIssuerSigningKey = true,
                };

            JwtSecurityTokenHandler manejadorToken = new JwtSecurityTokenHandler();
            // Deserialization happens before the try block, so malformed JSON throws to the caller
            // instead of returning false. The out value is assigned before validation.
            tokenValidado = JsonConvert.DeserializeObject<Token>(cadenaConElToken);

            try
            {
                // ValidateToken throws on a bad signature, an expired lifetime, or a null or
                // unparsable access token. Any of these lands in the catch.
                manejadorToken.ValidateToken(
                    tokenValidado.TokenDeAcceso,
                    parámetrosDeValidación,
                    out _);

                return true;
            }
            catch (Exception e)
            {
                _logger.Error(new LogEventInfo
                {
                    Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(ValidarToken)),
                    Properties = { { "Excepción", e } }
                });

                // A failed validation always returns false with a null token, so callers must
                // check the result before using the out value.
                tokenValidado = null;
                return false;
            }
        }
    }
}
