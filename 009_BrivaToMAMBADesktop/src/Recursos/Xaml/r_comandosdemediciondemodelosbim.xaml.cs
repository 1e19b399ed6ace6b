using BrivaTo.MAMBA.Shared.Clases.Modelos;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WC = System.Windows.Controls;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Recursos.Xaml;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdemedicióndemodelosbim.xaml
    /// </summary>
    public partial class ComandosDeMediciónDeModelosBim : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Constructor de la clase. Inicializa el componentes XAML y establece los ajustes necesarios para el correcto funcionamiento
        /// de la interfaz.
        /// </summary>
        public ComandosDeMediciónDeModelosBim()
        {
            // The measurement buttons have no handlers in this file.
            this.InitializeComponent();
        }
    }
}
