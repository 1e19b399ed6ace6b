/*
 * Keeps the workspace-configuration ribbon buttons enabled only while the stored workspace
 * collection holds at least one item. Each button sets its state once when it loads. After that,
 * the constructor's subscription to the collection's change event updates the three named buttons
 * and rebinds the two item lists on every change.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.Windows.Tools.Controls;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using WC = System.Windows.Controls;
using Stopwatch = System.Diagnostics.Stopwatch;
using VistaModeloBase = BrivaTo.MAMBA.Shared.Clases.VistasModelo.VistaModeloBase;
using System.Windows.Automation;
using BrivaTo.MAMBA.Desktop.Recursos.Xaml;
using BrivaTo.MAMBA.Desktop.Clases.Modelos;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdeconfiguracióndeespaciosdetrabajo.xaml
    /// </summary>
    public partial class ComandosDeConfiguraciónDeEspaciosDeTrabajo : UserControl
    {
        /// <summary>
        /// Shared Loaded handler for both extended ribbon button types; a sender of any other type
        /// is left unchanged. An empty collection makes Any() false, so the button starts disabled.
        /// </summary>
        private void CualquierBotón_Loaded(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            if (remitente is BotónExtendidoDeMenúCinta botón)
            {
                botón.IsEnabled = EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento.Any();
            }
            else
            {
                if (remitente is BotónDesplegableExtendidoDeMenúCinta botónDesplegable)
                {
                    botónDesplegable.IsEnabled = EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento.Any();
                }
            }
        }

        /// <summary>
        /// Runs on every add, remove or reset in the stored collection, so all three buttons switch
        /// together, for example disabled when the last workspace is removed.
        /// </summary>
        private void EspaciosDeTrabajoExistentesEnAlmacenamiento_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEvento)
        {
            botónSeleccionar.IsEnabled = EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento.Any();
            botónEliminar.IsEnabled = EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento.Any();
            botónVaciar.IsEnabled = EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento.Any();
            // The same collection instance is reassigned as the items source of both dropdown
            // lists.
            colecciónDeBotónSeleccionar.ItemsSource = EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento;
            colecciónDeBotónEliminar.ItemsSource = EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento;
        }

        /// <summary>
        /// Constructor de la clase. Inicializa el componentes XAML y establece los ajustes necesarios para el correcto funcionamiento
        /// de la interfaz.
        /// </summary>
        public ComandosDeConfiguraciónDeEspaciosDeTrabajo()
        {
            this.InitializeComponent();
            // Subscribing after InitializeComponent ensures the named buttons and lists already
            // exist when the handler first runs.
            EspacioDeTrabajo.EspaciosDeTrabajoExistentesEnAlmacenamiento.CollectionChanged += EspaciosDeTrabajoExistentesEnAlmacenamiento_CollectionChanged;
        }
    }
}
