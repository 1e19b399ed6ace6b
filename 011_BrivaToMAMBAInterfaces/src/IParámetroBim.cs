/*
 * A parameter value attached to an element, carrying its definition, group, value kind and raw
 * value, plus a numeric view of that value.
 */
using System;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos;

namespace BrivaTo.MAMBA.Interfaces
{
    public interface IParámetroBim
    {
        IDefiniciónDeParámetroBim Definición { get; }

        IGrupoDeParámetroBim GrupoDeParámetrosBim { get; }

        TipoDeValorDeParámetro TipoDeValor { get; }

        /// <summary>
        /// Typed only as Object, so TipoDeValor tells callers how to interpret the raw value.
        /// </summary>
        Object Valor { get; }
            
        Boolean EsNúmero { get; }

        /// <summary>
        /// Nullable, which lets a parameter that is not numeric report null here; check EsNúmero
        /// first.
        /// </summary>
        Decimal? ValorComoNúmero { get; }
    }
}
