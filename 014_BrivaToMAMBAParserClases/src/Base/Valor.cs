using System;

namespace BrivaTo.MAMBA.Parser.Clases.Base
{
    /// <summary>
    /// Clase genérica para representar los valores dentro de los modelos
    /// </summary>
    public abstract class Valor
    {
        /// <summary>
        /// Identificador del tipo de valor, indica si es una constante o una variable
        /// </summary>
        public TiposDeValor Tipos { get; internal set; }

        /// <summary>
        /// Construye una instancia del objeto <see cref="Valor"/>
        /// </summary>
        protected Valor() { }

        /// <summary>
        /// Indica si el valor se está representado como una cadena de carácteres
        /// </summary>
        public abstract override string ToString();

        /// <summary>
        /// Indica si el valor se está representado como una cadena de carácteres
        /// </summary>
        /// <param name="format">La información del formato para el valor</param>
        public abstract string ToString(IFormatProvider format);

        /// <summary>
        /// Devuelve <see cref="System.Decimal"/> si el valor debe interpretarse como un decimal
        /// </summary>
        public abstract decimal ToDecimal();

        /// <summary>
        /// Devuelve <see cref="System.Decimal"/> si el valor debe interpretarse como un decimal
        /// </summary>
        /// <param name="format">La información del formato para el valor</param>
        public abstract decimal ToDecimal(IFormatProvider format);


        /// <summary>
        /// Asigna el valor del contenedor desde una cadena de carácteres
        /// </summary>
        /// <param name="valor">Cadena de carácteres</param>
        public abstract void SetValue(string valor);

        /// <summary>
        /// Asigna el valor del contenedor desde una cadena de carácteres
        /// </summary>
        /// <param name="valor">Cadena de carácteres</param>
        /// <param name="formato">La información del formato para el valor</param>
        public abstract void SetValue(string valor, IFormatProvider formato);

        /// <summary>
        /// Asigna el valor del contenedor desde un decimal
        /// </summary>
        /// <param name="valor">Número</param>
        public abstract void SetValue(decimal valor);

        /// <summary>
        /// Asigna el valor del contenedor desde un decimal
        /// </summary>
        /// <param name="valor">Número</param>
        /// <param name="formato">La información del formato para el número</param>
        public abstract void SetValue(decimal valor, IFormatProvider formato);
    }
}
