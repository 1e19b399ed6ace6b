// Stand-in: Syncfusion.UI.Xaml.TreeGrid (tree grid, its columns and nodes): the members the spreadsheet part reads.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.TreeGrid
{
    public class TreeGridColumn
    {
        public string MappingName { get; set; }

        public string HeaderText { get; set; }

        public bool IsHidden { get; set; }
    }

    public class TreeNode
    {
        public object Item { get; set; }

        public TreeNode ParentNode { get; set; }
    }

    public class SfTreeGrid : Control
    {
        public ObservableCollection<TreeGridColumn> Columns { get; } = new ObservableCollection<TreeGridColumn>();
    }
}
