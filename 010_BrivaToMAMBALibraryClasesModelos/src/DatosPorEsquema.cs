using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Filas de los esquemas de registros del documento.
    /// </summary>
    public class DatosPorEsquema
    {
        /// <summary>
        /// Filas del esquema de claves de código: dos claves primarias y doce datos.
        /// </summary>
        public List<(string Pk1, string Pk2, string Dato1, string Dato2, string Dato3, string Dato4, string Dato5, string Dato6, string Dato7, string Dato8, string Dato9, string Dato10, string Dato11, string Dato12)> CódigoClave { get; } = new();
    }
}
