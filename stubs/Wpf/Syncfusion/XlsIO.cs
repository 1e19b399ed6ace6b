// Stand-in: Syncfusion.XlsIO, the workbook behind the spreadsheet control. It keeps the cells written to it in
// memory (value, display text and style) and shifts them when rows or columns are inserted or deleted; it
// reads and writes no file.
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.XlsIO
{
    public enum ExcelHAlign
    {
        HAlignGeneral,
        HAlignLeft,
        HAlignCenter,
        HAlignRight
    }

    public enum ExcelVAlign
    {
        VAlignTop,
        VAlignCenter,
        VAlignBottom
    }

    public class CellFont
    {
        public string FontName { get; set; }

        public double Size { get; set; }

        public System.Drawing.Color RGBColor { get; set; }

        public bool Bold { get; set; }
    }

    public class CellStyle
    {
        public CellFont Font { get; } = new CellFont();

        public System.Drawing.Color Color { get; set; }

        public ExcelHAlign HorizontalAlignment { get; set; }

        public ExcelVAlign VerticalAlignment { get; set; }
    }

    public class CellRange
    {
        public object Value2 { get; set; }

        public string Value
        {
            get => DisplayText;
            set => Value2 = value;
        }

        public string DisplayText => Value2?.ToString() ?? string.Empty;

        public CellStyle CellStyle { get; } = new CellStyle();

        public bool WrapText { get; set; }

        public double RowHeight { get; set; }

        public string NumberFormat { get; set; }

        /// <summary>
        /// An empty body, so row heights stay as they are, unlike XlsIO, where AutofitRows fits the
        /// row heights to the cell contents.
        /// </summary>
        public void AutofitRows()
        {
        }
    }

    public class Worksheet
    {
        private Dictionary<(int Fila, int Columna), CellRange> celdas = new Dictionary<(int, int), CellRange>();

        public Worksheet(string nombre)
        {
            Name = nombre;
        }

        public string Name { get; set; }

        public CellRange this[int fila, int columna]
        {
            get
            {
                if (!celdas.TryGetValue((fila, columna), out CellRange celda))
                {
                    celda = new CellRange();
                    celdas[(fila, columna)] = celda;
                }
                return celda;
            }
        }

        /// <summary>
        /// An empty body, so the column width is left unchanged, unlike XlsIO, which sizes the
        /// column to fit its contents.
        /// </summary>
        public void AutofitColumn(int columna)
        {
        }

        /// <summary>
        /// A fixed value: every column reports 64 pixels, unlike XlsIO, which returns the column's
        /// actual width.
        /// </summary>
        public int GetColumnWidthInPixels(int columna) => 64;

        public void InsertRow(int fila) => Desplazar(true, fila, 1);

        public void DeleteRow(int fila, int cantidad) => Desplazar(true, fila, -cantidad);

        public void InsertColumn(int columna) => Desplazar(false, columna, 1);

        public void DeleteColumn(int columna, int cantidad) => Desplazar(false, columna, -cantidad);

        /// <summary>Mueve las celdas desde esa fila (o columna) tantas posiciones como indica el desplazamiento; las borradas se pierden.</summary>
        private void Desplazar(bool enFilas, int desde, int desplazamiento)
        {
            Dictionary<(int, int), CellRange> nuevas = new Dictionary<(int, int), CellRange>();
            foreach (KeyValuePair<(int Fila, int Columna), CellRange> celda in celdas)
            {
                int posición = enFilas ? celda.Key.Fila : celda.Key.Columna;
                if (posición < desde)
                {
                    nuevas[celda.Key] = celda.Value;
                }
                else if (desplazamiento > 0 || posición >= desde - desplazamiento)
                {
                    nuevas[enFilas ? (posición + desplazamiento, celda.Key.Columna) : (celda.Key.Fila, posición + desplazamiento)] = celda.Value;
                }
            }
            celdas = nuevas;
        }
    }

    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();
    }
}
