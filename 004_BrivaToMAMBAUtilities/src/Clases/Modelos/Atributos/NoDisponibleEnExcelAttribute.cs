using System;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos
{
    /// <summary>
    /// Indica que una propiedad no estará disponible en Excel.
    /// </summary>
    public class NoDisponibleEnExcelAttribute : Attribute { }
}
