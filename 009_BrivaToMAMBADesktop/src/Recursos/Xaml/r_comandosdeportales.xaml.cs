using Syncfusion.Windows.Shared;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdeportales.xaml
    /// </summary>
    public partial class ComandosDePortales : System.Windows.Controls.UserControl
    {


    }
}
