namespace Gestion.Modelos
{
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;
    using System;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Modelo de hoja de un archivo de excel
    /// </summary>
    public class CeldaExcel
    {
        private string _RutaDeLaCelda;
        private uint _Fila;
        private string _Columna;
        private Cell _Celda;

        /// <summary>
        /// Obtiene el índice de la columna.
        /// </summary>
        /// <value>
        /// El índice de la columna.
        /// </value>
        public uint ÍndiceDeLaColumna
        {
            // Letters are read as base 26 with A as 1, so "A" gives 1, "Z" gives 26 and "AB" gives
            // 1*26+2 = 28. Only uppercase ASCII letters give these numbers; lowercase or other
            // characters give wrong values.
            get
            {
                uint calculado = 0;

                // An empty or null Columna yields 0, or throws on null, because the loop never
                // runs or Length fails.
                for (int paso = 0; paso < Columna.Length; paso++)
                    calculado = (calculado * 26) + Encoding.ASCII.GetBytes(Columna)[paso] - 64u;

                return calculado;
            }
        }

        /// <summary>
        /// Obtiene o establece la ruta de la celda.
        /// </summary>
        /// <value>
        /// La ruta de la celda.
        /// </value>
        public string RutaDeLaCelda
        {
            get => _RutaDeLaCelda;
            private set => _RutaDeLaCelda = value;
        }

        /// <summary>
        /// Obtiene o establece la fila.
        /// </summary>
        /// <value>
        /// La fila.
        /// </value>
        public uint Fila
        {
            get => _Fila;
            private set => _Fila = value;
        }

        /// <summary>
        /// Obtiene o establece la ruta de la columna.
        /// </summary>
        /// <value>
        /// La ruta de la columna.
        /// </value>
        public string Columna
        {
            get => _Columna;
            private set => _Columna = value;
        }

        /// <summary>
        /// Obtiene la celda.
        /// </summary>
        /// <value>
        /// La celda.
        /// </value>
        public Cell Celda
        {
            get => _Celda;
            private set => _Celda = value;
        }

        /// <summary>
        /// Obtiene o establece el valor
        /// </summary>
        /// <value>
        /// El valor.
        /// </value>
        public string Valor
        {
            // Throws when Celda is null (no cell at that reference) or the cell has no CellValue.
            get => Celda.CellValue.InnerXml;
            set => Celda.CellValue.InnerXml = value;
        }

        /// <summary>
        /// Inicializa y calcula los valores de fila y columna.
        /// </summary>
        private void InicializaciónDeFilaYColumna()
        {
            if (!string.IsNullOrEmpty(RutaDeLaCelda))
            {
                // Removing every digit leaves only the column letters, so "B12" gives "B".
                Columna = Regex.Replace(RutaDeLaCelda, $@"\d", string.Empty);

                // Replace removes the column letters wherever they appear, leaving the row digits;
                // if parsing fails Fila keeps 0.
                if (uint.TryParse(RutaDeLaCelda.Replace(Columna, string.Empty), out uint fila))
                    Fila = fila;
            }
        }

        /// <summary>
        /// Función para crear una celda para excell.
        /// </summary>
        /// <param name="valor">Valor a guardar en la celda.</param>
        /// <param name="tipoDeValor">Tipo de dato a guardar.</param>
        /// <returns>Celda construida en base a los parametrós.</returns>
        public static Cell CreaciónDeCelda(string valor, CellValues tipoDeValor)
        {
            Cell celda = new Cell();
            celda.CellValue = new CellValue(valor);
            celda.DataType = new EnumValue<CellValues>(tipoDeValor);
            return celda;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="CeldaExcel"/>.
        /// </summary>
        public CeldaExcel(string rutaDeLaCelda, WorksheetPart hojaDeArchivoExcel)
        {
            RutaDeLaCelda = rutaDeLaCelda;

            // Matching compares the full reference text exactly, so "b12" does not find "B12";
            // with no match Celda stays null.
            Celda = hojaDeArchivoExcel.Worksheet.Descendants<Cell>().Where(c => c.CellReference == rutaDeLaCelda).FirstOrDefault();

            InicializaciónDeFilaYColumna();
        }

        /// <summary>
        /// This constructor leaves RutaDeLaCelda, Columna and Fila unset, so ÍndiceDeLaColumna
        /// fails on this instance.
        /// </summary>
        public CeldaExcel(string valor, CellValues tipoDeValor)
        {
            Cell celda = new Cell();
            celda.CellValue = new CellValue(valor);
            celda.DataType = new EnumValue<CellValues>(tipoDeValor);
            Celda = celda;
        }
    }
}
