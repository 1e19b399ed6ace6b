// Stand-in: Syncfusion.UI.Xaml.Grid (data grid, columns, cells, records, selection, row drag and drop, column
// sizer, index resolver, resource wrapper): the members the desktop and the spreadsheet part call. The grid lays
// nothing out; its records are its items, and its selection is what is put in it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Syncfusion.UI.Xaml.ScrollAxis;

namespace Syncfusion.UI.Xaml.Grid
{
    public enum AutoFitMode
    {
        AutoWidth,
        SmartFit
    }

    public enum DropPosition
    {
        None,
        DropAbove,
        DropBelow,
        DropAsChild
    }

    public class GridColumn : DependencyObject
    {
        public string MappingName { get; set; }

        public string HeaderText { get; set; }

        public bool IsHidden { get; set; }
    }

    public class DataColumnBase
    {
        public GridColumn GridColumn { get; set; }
    }

    public class GridCell : ContentControl
    {
        public DataColumnBase ColumnBase { get; set; }
    }

    public class VisualContainer : Panel
    {
    }

    public class RecordEntry
    {
        public object Data { get; set; }
    }

    public class CollectionViewAdv
    {
        private readonly SfDataGrid rejilla;

        public CollectionViewAdv(SfDataGrid rejilla)
        {
            this.rejilla = rejilla;
        }

        /// <summary>
        /// Records follow the order of ItemsSource, and each read builds new entries; the sort and
        /// group descriptions have no effect here, unlike the library, whose view lists records
        /// sorted and grouped by them.
        /// </summary>
        public List<RecordEntry> Records => (rejilla.ItemsSource ?? Array.Empty<object>()).Cast<object>().Select(elemento => new RecordEntry { Data = elemento }).ToList();
    }

    public class GridRowInfo
    {
        public object RowData { get; set; }
    }

    public class GridSelectionController
    {
        private readonly SfDataGrid rejilla;

        public GridSelectionController(SfDataGrid rejilla)
        {
            this.rejilla = rejilla;
        }

        public IEnumerable<GridRowInfo> SelectedRows => rejilla.SelectedItems.Select(elemento => new GridRowInfo { RowData = elemento }).ToList();

        public void ClearSelections() => rejilla.SelectedItems.Clear();

        /// <summary>Selecciona los registros entre esas filas (la fila 1 es el primer registro).</summary>
        public void SelectRows(int desde, int hasta)
        {
            List<RecordEntry> registros = rejilla.View.Records;
            for (int fila = desde; fila <= hasta; fila++)
            {
                if (fila >= 1 && fila <= registros.Count)
                {
                    rejilla.SelectedItems.Add(registros[fila - 1].Data);
                }
            }
        }
    }

    public class GridRowDropEventArgs : EventArgs
    {
        public IDataObject Data { get; set; }

        public DropPosition DropPosition { get; set; }

        public object TargetRecord { get; set; }

        public bool Handled { get; set; }
    }

    public class GridRowDragDropController
    {
        /// <summary>
        /// The stub never raises Drop; the library raises it when a dragged row is dropped on the
        /// grid.
        /// </summary>
        public event EventHandler<GridRowDropEventArgs> Drop;
    }

    public class GridColumnSizer
    {
        public bool AllowMeasureTextByFormattedText { get; set; }

        public AutoFitMode AutoFitMode { get; set; }

        public FontFamily FontFamily { get; set; }

        public double FontSize { get; set; }

        public FontStretch FontStretch { get; set; }

        public FontWeight FontWeight { get; set; }

        public Thickness Margin { get; set; }
    }

    public class SortColumnDescription
    {
        public string ColumnName { get; set; }

        public System.ComponentModel.ListSortDirection SortDirection { get; set; }
    }

    public class GroupColumnDescription
    {
        public string ColumnName { get; set; }
    }

    public class CurrentCellBeginEditEventArgs : EventArgs
    {
        public RowColumnIndex RowColumnIndex { get; set; }
    }

    public class CurrentCellEndEditEventArgs : EventArgs
    {
        public RowColumnIndex RowColumnIndex { get; set; }
    }

    public class SfDataGrid : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(SfDataGrid), new PropertyMetadata(null));

        public SfDataGrid()
        {
            View = new CollectionViewAdv(this);
            SelectionController = new GridSelectionController(this);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public CollectionViewAdv View { get; }

        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public object SelectedItem => SelectedItems.FirstOrDefault();

        public object CurrentItem => SelectedItems.LastOrDefault();

        public GridSelectionController SelectionController { get; }

        public GridRowDragDropController RowDragDropController { get; } = new GridRowDragDropController();

        public GridColumnSizer GridColumnSizer { get; set; }

        public ObservableCollection<SortColumnDescription> SortColumnDescriptions { get; } = new ObservableCollection<SortColumnDescription>();

        public ObservableCollection<GroupColumnDescription> GroupColumnDescriptions { get; } = new ObservableCollection<GroupColumnDescription>();

        /// <summary>
        /// The stub never raises these two events; the library raises them when editing of the
        /// current cell starts and ends.
        /// </summary>
        public event EventHandler<CurrentCellBeginEditEventArgs> CurrentCellBeginEdit;

        public event EventHandler<CurrentCellEndEditEventArgs> CurrentCellEndEdit;
    }

    public static class GridIndexResolver
    {
        /// <summary>Índice entre las columnas visibles de una columna de la rejilla.</summary>
        public static int ResolveToGridVisibleColumnIndex(SfDataGrid rejilla, int columna) => columna;

        /// <summary>Fila de un registro (la fila 1 es el primer registro), o -1.</summary>
        public static int ResolveToRowIndex(SfDataGrid rejilla, object registro)
        {
            int índice = rejilla.View.Records.FindIndex(entrada => Equals(entrada.Data, registro));
            return índice < 0 ? -1 : índice + 1;
        }
    }

    public static class GridResourceWrapper
    {
        /// <summary>Los textos de la rejilla no se traducen en el sustituto.</summary>
        public static void SetResources(Assembly ensamblado, string nombreBase)
        {
        }
    }
}
