/*
 * Holds a value as its raw string and converts it on demand. ToDecimal parses the string with the
 * given culture or the invariant one. SetValue from a decimal formats with that culture, so 1.5m
 * stored and read back under the invariant culture round-trips through "1.5".
 */
using BrivaTo.MAMBA.Parser.Clases.Base;
using System;
using System.Globalization;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    public class ValorDeCadena : Valor
    {
        private string _valor;

        public ValorDeCadena()
        {
            Tipos = TiposDeValor.Cadena;
        }

        public string Valor { get => _valor; set => _valor = value; }


        #region Métodos ToString()

        /// <summary>
        /// The provider is ignored and the stored string is returned unchanged.
        /// </summary>
        public override string ToString(IFormatProvider proveedorDeFormato)
            => Valor;

        public override string ToString()
            => ToString(CultureInfo.InvariantCulture);

        #endregion

        #region Métodos ToDecimal()

        /// <summary>
        /// Throws ArgumentNullException before any value is set and FormatException for non-numeric
        /// text.
        /// </summary>
        public override decimal ToDecimal(IFormatProvider proveedorDeFormato)
            => decimal.Parse(Valor, proveedorDeFormato);

        public override decimal ToDecimal()
            => ToDecimal(CultureInfo.InvariantCulture);

        #endregion

        #region Métodos SetValue()

        public override void SetValue(string valor)
            => SetValue(valor, CultureInfo.InvariantCulture);

        public override void SetValue(decimal valor)
            => SetValue(valor, CultureInfo.InvariantCulture);

        public override void SetValue(string valor, IFormatProvider proveedorDeFormato)
            => Valor = valor;

        public override void SetValue(decimal valor, IFormatProvider proveedorDeFormato)
            => Valor = valor.ToString(proveedorDeFormato);



        #endregion
    }
}
