// Stand-in: Syncfusion.UI.Xaml.CellGrid (the cell grid under each spreadsheet sheet, its ranges and selection)
// and Syncfusion.UI.Xaml.ScrollAxis.RowColumnIndex. The grid draws nothing and has no selection of its own.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Syncfusion.UI.Xaml.ScrollAxis;

namespace Syncfusion.UI.Xaml.ScrollAxis
{
    public struct RowColumnIndex
    {
        public RowColumnIndex(int fila, int columna)
        {
            RowIndex = fila;
            ColumnIndex = columna;
        }

        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }
    }
}

namespace Syncfusion.UI.Xaml.CellGrid
{
    public class GridRangeInfo
    {
        public int Top { get; set; }

        public int Bottom { get; set; }

        public int Left { get; set; }

        public int Right { get; set; }

        /// <summary>El rango abarca columnas enteras.</summary>
        public bool IsCols { get; set; }

        /// <summary>El rango abarca filas enteras.</summary>
        public bool IsRows { get; set; }

        public string Info => IsCols ? $"C{Left}:C{Right}" : IsRows ? $"R{Top}:R{Bottom}" : $"R{Top}C{Left}:R{Bottom}C{Right}";

        public static GridRangeInfo Col(int columna) => new GridRangeInfo { Left = columna, Right = columna, IsCols = true };
    }

    public class GridRangeInfoCollection : List<GridRangeInfo>
    {
        public GridRangeInfo ActiveRange => Count > 0 ? this[Count - 1] : new GridRangeInfo();
    }

    public class GridCurrentCell
    {
        public GridRangeInfo Range { get; private set; } = new GridRangeInfo();

        public void MoveCurrentCell(int fila, int columna)
        {
            Range = new GridRangeInfo { Top = fila, Bottom = fila, Left = columna, Right = columna };
        }
    }

    public class GridModel
    {
        /// <summary>
        /// This stub's grid model changes nothing: inserting or removing rows or columns leaves the
        /// grid as it was, while the library's model inserts or removes them.
        /// </summary>
        public void InsertRows(int fila, int cantidad)
        {
        }

        public void RemoveRows(int fila, int cantidad)
        {
        }

        public void InsertColumns(int columna, int cantidad)
        {
        }

        public void RemoveColumns(int columna, int cantidad)
        {
        }
    }

    public class GridSelectionController
    {
        private readonly SfCellGrid rejilla;

        public GridSelectionController(SfCellGrid rejilla)
        {
            this.rejilla = rejilla;
        }

        public void ClearSelection() => rejilla.SelectedRanges.Clear();
    }

    public class SfCellGrid : Control
    {
        public SfCellGrid()
        {
            SelectionController = new GridSelectionController(this);
        }

        public GridRangeInfoCollection SelectedRanges { get; } = new GridRangeInfoCollection();

        public GridSelectionController SelectionController { get; }

        public GridCurrentCell CurrentCell { get; } = new GridCurrentCell();

        public GridModel Model { get; } = new GridModel();

        public Brush SelectionBorderBrush { get; set; }

        public double SelectionBorderThickness { get; set; }

        public Brush SelectionBrush { get; set; }

        public double DefaultRowHeight { get; set; }

        /// <summary>
        /// Widths are not stored, so this call has no effect here, unlike the library, where the
        /// columns in the range take the width.
        /// </summary>
        public void SetColumnWidth(int desde, int hasta, double ancho)
        {
        }

        public void InvalidateCell(GridRangeInfo rango, bool redibujar)
        {
        }

        public void InvalidateCells(bool redibujar)
        {
        }

        /// <summary>Sin disposición de celdas, ningún punto cae en una celda.</summary>
        public RowColumnIndex PointToCellRowColumnIndexOutsideCells(Point punto, bool permitirCabeceras) => new RowColumnIndex(-1, -1);
    }
}
