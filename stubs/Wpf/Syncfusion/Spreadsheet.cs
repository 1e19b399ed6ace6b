// Stand-in: Syncfusion.UI.Xaml.Spreadsheet.SfSpreadsheet, the spreadsheet control, over the XlsIO stand-in's
// in-memory workbook. It opens and saves no file: Open and SaveAs do nothing.
using System;
using System.Linq;
using System.Windows.Controls;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    public class WorksheetAddedEventArgs : EventArgs
    {
        public string SheetName { get; set; }
    }

    public class SpreadsheetGrid : SfCellGrid
    {
        public string SheetName { get; set; }
    }

    public class SfSpreadsheet : Control
    {
        public Workbook Workbook { get; private set; } = new Workbook();

        public Worksheet ActiveSheet { get; private set; }

        public SpreadsheetGrid ActiveGrid { get; private set; }

        public bool DisplayAlerts { get; set; }

        public event EventHandler<WorksheetAddedEventArgs> WorksheetAdded;

        /// <summary>Crea un libro nuevo con ese número de hojas.</summary>
        public void Create(int númeroDeHojas)
        {
            Workbook = new Workbook();
            ActiveSheet = null;
            ActiveGrid = null;
            for (int i = 0; i < númeroDeHojas; i++)
            {
                AddSheet("Sheet" + (i + 1), i);
            }
        }

        public void AddSheet(string nombre, int índice)
        {
            Worksheet hoja = new Worksheet(nombre);
            Workbook.Worksheets.Insert(Math.Min(índice, Workbook.Worksheets.Count), hoja);
            ActiveSheet = hoja;
            ActiveGrid = new SpreadsheetGrid { SheetName = nombre };
            WorksheetAdded?.Invoke(this, new WorksheetAddedEventArgs { SheetName = nombre });
        }

        public void RemoveSheet(string name)
        {
            Workbook.Worksheets.RemoveAll(hoja => hoja.Name == name);
            if (ActiveSheet?.Name == name)
            {
                ActiveSheet = Workbook.Worksheets.FirstOrDefault();
                ActiveGrid = ActiveSheet == null ? null : new SpreadsheetGrid { SheetName = ActiveSheet.Name };
            }
        }

        public void Open(string filename)
        {
        }

        public void SaveAs(string filename)
        {
        }
    }
}
