using BrivaTo.MAMBA.Desktop.Clases.Utilidades;
using BrivaTo.MAMBA.Shared.Interfaces;
using Syncfusion.Windows.Shared;
using btb = BrivaTo.MAMBA.Desktop.Clases.Utilidades.GeneradorDeTareas;
using BrivaTo.MAMBA.Desktop.Clases.Modelos.Mamba;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdeportales.xaml
    /// </summary>
    public partial class ComandosDePortales : System.Windows.Controls.UserControl
    {


    }
}
