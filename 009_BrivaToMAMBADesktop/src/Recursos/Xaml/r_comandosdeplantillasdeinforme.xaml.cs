using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.Licensing;
using Syncfusion.Windows.Controls.Input;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using VistaModeloBase = BrivaTo.MAMBA.Shared.Clases.VistasModelo.VistaModeloBase;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdeplantillasdeinforme.xaml
    /// </summary>
    public partial class ComandosDePlantillasDeInforme : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Forces the combo box to re-read its items whenever the shared template collection
        /// changes, since the binding targets a static instance.
        /// </summary>
        private void PlantillasDeInforme_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEvento)
        {
            cajaComboDePlantillasDeInforme.GetBindingExpression(ItemsControl.ItemsSourceProperty).UpdateTarget();
        }

        /// <summary>
        /// Constructor de la clase. Inicializa el componentes XAML y establece los ajustes necesarios para el correcto funcionamiento
        /// de la interfaz.
        /// </summary>
        public ComandosDePlantillasDeInforme()
        {
            // The XAML must be loaded before the handler is attached, because the handler touches
            // the named combo box.
            this.InitializeComponent();
            // The handler is attached to a shared, long-lived collection and is never removed
            // here, so the collection keeps a reference to this control.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PlantillasDeInforme.CollectionChanged += PlantillasDeInforme_CollectionChanged;
        }
    }
}
