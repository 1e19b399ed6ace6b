/*
 * Holds one decimal as a constant value under the abstract Valor contract; each overload without a
 * format provider passes the invariant culture to its counterpart, and only the string setter
 * actually uses the provider.
 */
using BrivaTo.MAMBA.Parser.Clases.Base;
using System;
using System.Globalization;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    /// <summary>
    ///     Representa un decimal ante una interrogante
    /// </summary>
    public class ValorNuméricoDecimal : Valor
    {
        /// <summary>
        ///     Valor numérico decimal
        /// </summary>
        public decimal Valor { get; set; }

        /// <summary>
        ///     Crear una instancia de <see cref="ValorNuméricoDecimal"/>
        /// </summary>
        public ValorNuméricoDecimal() : base()
        {
            // Every instance is flagged as a constant from construction.
            this.Tipos = TiposDeValor.Constante;
        }

        public override string ToString(IFormatProvider format)
            => this.Valor.ToString(format);

        public override string ToString()
            => this.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// The provider is ignored and the stored decimal is returned unchanged.
        /// </summary>
        public override decimal ToDecimal(IFormatProvider format)
            => this.Valor;

        public override decimal ToDecimal()
            => this.ToDecimal(CultureInfo.InvariantCulture);

        public override void SetValue(string value)
            => this.SetValue(value, CultureInfo.InvariantCulture);

        public override void SetValue(decimal value)
            => this.SetValue(value, CultureInfo.InvariantCulture);

        /// <summary>
        /// NumberStyles.Any accepts group separators, so "1,234.5" under the invariant culture
        /// stores 1234.5; null or unparseable text stores zero instead of throwing.
        /// </summary>
        public override void SetValue(string value, IFormatProvider format)
            => this.Valor = decimal.TryParse(value, NumberStyles.Any, format, out decimal result) ? result : decimal.Zero;

        /// <summary>
        /// The provider is ignored.
        /// </summary>
        public override void SetValue(decimal value, IFormatProvider format)
            => this.Valor = value;
    }
}
