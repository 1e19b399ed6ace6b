// Stand-in: the currency exchange services that BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.Divisa
// .ObtenerFactorDeConversiónDeDivisa asks (its list "servidores"). GET /latest?base=XXX&symbols=YYY[,ZZZ]
// answers {"amount":1,"base":"XXX","date":…,"rates":{"YYY":rate}}, each rate worked out through the euro from
// the small table of units per euro below; an unknown currency gets 404 (the caller then tries the next server).
// Default address http://127.0.0.1:8383/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;

namespace Servidores
{
    public class ServidorDeDivisas : ServidorLocal
    {
        public const int PuertoPorDefecto = 8383;

        /// <summary>Fecha de la tabla de cambios.</summary>
        private const string Fecha = "2025-01-02";

        /// <summary>Unidades de cada divisa por un euro.</summary>
        private static readonly Dictionary<string, decimal> PorEuro = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase)
        {
            ["EUR"] = 1M, ["USD"] = 1.0321M, ["GBP"] = 0.82830M, ["CHF"] = 0.9376M, ["JPY"] = 162.90M, ["CAD"] = 1.4857M,
            ["AUD"] = 1.6640M, ["SEK"] = 11.4830M, ["NOK"] = 11.7860M, ["DKK"] = 7.4596M, ["PLN"] = 4.2695M, ["CZK"] = 25.143M,
            ["HUF"] = 412.85M, ["BGN"] = 1.9558M, ["BRL"] = 6.3940M, ["MXN"] = 21.3090M,
        };

        public ServidorDeDivisas(int puerto = PuertoPorDefecto) : base(puerto) { }

        protected override void Responder(HttpListenerContext contexto)
        {
            if (contexto.Request.Url.AbsolutePath.TrimEnd('/') != "/latest")
            {
                Escribir(contexto, 404, "application/json", JsonSerializer.Serialize(new { message = "not found" }));
                return;
            }
            var base_ = contexto.Request.QueryString["base"] ?? "EUR";
            var símbolos = (contexto.Request.QueryString["symbols"] ?? string.Join(",", PorEuro.Keys)).Split(',', StringSplitOptions.RemoveEmptyEntries);
            var desconocida = símbolos.Prepend(base_).FirstOrDefault(divisa => !PorEuro.ContainsKey(divisa));
            if (desconocida != null)
            {
                Escribir(contexto, 404, "application/json", JsonSerializer.Serialize(new { message = $"not found: {desconocida}" }));
                return;
            }
            var cambios = símbolos.Where(divisa => !divisa.Equals(base_, StringComparison.OrdinalIgnoreCase))
                .ToDictionary(divisa => divisa.ToUpperInvariant(), divisa => Math.Round(PorEuro[divisa] / PorEuro[base_], 6));
            Escribir(contexto, 200, "application/json", JsonSerializer.Serialize(new { amount = 1.0, @base = base_.ToUpperInvariant(), date = Fecha, rates = cambios }));
        }
    }
}
