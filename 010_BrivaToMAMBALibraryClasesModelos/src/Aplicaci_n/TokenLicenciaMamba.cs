/*
 * Wraps an access token and reads its license data from the claims of the JWT it carries, all at
 * construction time. The constructor decodes the token string with
 * JwtSecurityTokenHandler.ReadJwtToken, which parses without validating the signature. It then
 * takes the first claim of each type and turns each string into a typed value, with a fallback
 * when the claim is missing or doesn't parse. The properties only return these stored values,
 * except DíasRestantes and HaExpirado, which compare against the current UTC time on each read.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación
{
    public class TokenLicenciaMamba
    {
        /// <summary>
        /// Tipos de los datos (claims) del token de licencia que se leen.
        /// </summary>
        private static class Clave
        {
            /// <summary>
            /// Each claim type is the member's own name through nameof, and the constructor matches
            /// it with case-sensitive ordinal string equality.
            /// </summary>
            public static string Administrador = nameof(Administrador);
            public static string Puesto = nameof(Puesto);
            public static string DetallePuestos = nameof(DetallePuestos);
            public static string TotalPuestos = nameof(TotalPuestos);
            public static string TipoLicencia = nameof(TipoLicencia);
            public static string FechaExpiraciónLicencia = nameof(FechaExpiraciónLicencia);
        }

        private readonly Token                    datosToken;
        private readonly JwtSecurityToken         tokenJsonWeb;
        private readonly long                     expiraEn;
        private readonly string                   tokenDeAcceso;
        private readonly DateTime                 fechaDeExpiración;
        private readonly DateTime                 fechaExpiraciónDeLicencia;
        private readonly IList<PuestoDeLicencia>? puestos;
        private          int                      númeroTotalDePuestos;
        private readonly string                   identificadorPuesto;
        private readonly bool                     esAdministrador;
        private readonly TipoDeLicencia           tipoDeLicencia;

        public long ExpiraEn => expiraEn;

        /// <summary>
        /// Truncation goes toward zero, so 2.9 days left gives 2 and half a day past expiry gives
        /// 0. With a missing license date (DateTime.MinValue) the result is a large negative
        /// number.
        /// </summary>
        public int DíasRestantes => (int)Math.Truncate((this.FechaExpiraciónDeLicencia - DateTime.UtcNow).TotalDays);

        public string TokenDeAcceso => tokenDeAcceso;

        /// <summary>
        /// Uses the expiry carried by the Token object, not the license expiry claim.
        /// </summary>
        public bool HaExpirado => this.FechaDeExpiración < DateTime.UtcNow;

        public DateTime FechaDeExpiración => fechaDeExpiración;

        public DateTime FechaExpiraciónDeLicencia => fechaExpiraciónDeLicencia;

        public IList<PuestoDeLicencia>? Puestos => puestos;

        public int NúmeroTotalDePuestos
        {
            get => númeroTotalDePuestos;
            private set => númeroTotalDePuestos = value;
        }

        public string IdentificadorPuesto => identificadorPuesto;

        public bool EsAdministrador => esAdministrador;

        public TipoDeLicencia TipoDeLicencia => tipoDeLicencia;

        public TokenLicenciaMamba(Token token)
        {
            JwtSecurityTokenHandler manejador = new JwtSecurityTokenHandler();

            this.datosToken  = token;
            // ReadJwtToken throws if the string is not a well-formed JWT, so construction fails.
            this.tokenJsonWeb = manejador.ReadJwtToken(this.datosToken.TokenDeAcceso);

            this.fechaDeExpiración          = this.datosToken.FechaExpiración;

            string? cualquierAdmin          = this.tokenJsonWeb.Claims.FirstOrDefault(cualquierDato => cualquierDato.Type.Equals(Clave.Administrador))?.Value;
            // Stays null when the token has no Puesto claim.
            this.identificadorPuesto       = this.tokenJsonWeb.Claims.FirstOrDefault(cualquierDato => cualquierDato.Type.Equals(Clave.Puesto))?.Value;
            string? infoPuestos             = this.tokenJsonWeb.Claims.FirstOrDefault(cualquierDato => cualquierDato.Type.Equals(Clave.DetallePuestos))?.Value;
            string? númeroPuestos           = this.tokenJsonWeb.Claims.FirstOrDefault(cualquierDato => cualquierDato.Type.Equals(Clave.TotalPuestos))?.Value;
            string? tipoLicenciaAsString    = this.tokenJsonWeb.Claims.FirstOrDefault(cualquierDato => cualquierDato.Type.Equals(Clave.TipoLicencia))?.Value;
            string? expiraciónLicencia      = this.tokenJsonWeb.Claims.FirstOrDefault(cualquierDato => cualquierDato.Type.Equals(Clave.FechaExpiraciónLicencia))?.Value;

            // Enum.TryParse also accepts numeric strings. A missing or unparseable value maps to
            // NoValida.
            this.tipoDeLicencia             = !string.IsNullOrEmpty(tipoLicenciaAsString) && Enum.TryParse(tipoLicenciaAsString, out TipoDeLicencia parsedCode) ? parsedCode : TipoDeLicencia.NoValida;

            // Only text that bool.TryParse reads as true, such as "true" or "True", grants admin.
            // "1" or "yes" give false.
            this.esAdministrador            = !string.IsNullOrEmpty(cualquierAdmin) && bool.TryParse(cualquierAdmin, out bool adminBool) && adminBool;
            // Must run after esAdministrador is set. For non-admins Puestos stays null even when
            // the seat-detail claim is present.
            this.puestos                    = this.EsAdministrador && !string.IsNullOrEmpty(infoPuestos) ? JsonConvert.DeserializeObject<IEnumerable<PuestoDeLicencia>>(infoPuestos).ToList() : null;
            // A missing or non-integer value gives 0.
            this.númeroTotalDePuestos       = !string.IsNullOrEmpty(númeroPuestos) && int.TryParse(númeroPuestos, out int parsedPuestos) ? parsedPuestos : 0;
            // Parsed with the current culture. A missing or unparseable value gives
            // DateTime.MinValue.
            this.fechaExpiraciónDeLicencia  = !string.IsNullOrEmpty(expiraciónLicencia) && DateTime.TryParse(expiraciónLicencia, out DateTime parsedExpiracion) ? parsedExpiracion : DateTime.MinValue;
        }
    }
}
