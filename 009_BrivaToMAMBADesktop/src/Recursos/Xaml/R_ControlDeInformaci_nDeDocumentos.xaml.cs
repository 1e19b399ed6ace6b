/*
 * Code-behind for a user control that only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;
using BrivaTo.MAMBA.Desktop.Recursos;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    public partial class ControlDeInformaciónDeDocumentos : UserControl
    {
        public ControlDeInformaciónDeDocumentos()
        {
            InitializeComponent();
        }
    }
}
