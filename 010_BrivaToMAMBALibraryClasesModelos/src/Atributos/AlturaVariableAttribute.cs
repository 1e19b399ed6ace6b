namespace BrivaTo.MAMBA.Library.Clases.Modelos.Atributos
{
    using System;

    /// <summary>
    /// Atributo que indica si la propiedad posee una altura variable o no.
    /// </summary>
    public class AlturaVariableAttribute
        : Attribute
    {
        /// <summary>
        /// Indica si una propiedad posee una altura variable o no.
        /// </summary>
        public bool RequiereAlturaVariable { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="requiereAlturaVariable">
        /// Valor que indica si la propiedad es de altura variable o no.
        /// </param>
        public AlturaVariableAttribute(bool requiereAlturaVariable)
        {
            // The value only records the flag; the grid that reads this attribute decides how a
            // variable height is laid out.
            this.RequiereAlturaVariable = requiereAlturaVariable;
        }
    }
}
