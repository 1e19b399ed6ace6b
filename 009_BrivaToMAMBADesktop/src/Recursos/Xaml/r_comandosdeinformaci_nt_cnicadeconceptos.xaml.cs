using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BrivaTo.MAMBA.Shared.Recursos.Xaml;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdeinformacióntécnicadeconceptos.xaml
    /// </summary>
    public partial class ComandosDeInformaciónTécnicaDeConceptos : System.Windows.Controls.UserControl
    {
        #region Métodos privados

        /// <summary>
        /// Se ejecuta cuando el usuario hace clic sobre el botón de gestionar ubicaciones. Muestra la ventana flotante para
        /// consultar y editar las ubicaciones de coordenadas de terceros.
        /// </summary>
        /// <param name="remitente">Objeto que invocó el evento</param>
        /// <param name="argumentosDelEventoDeEnrutado">Datos relativos al evento</param>
        private void BotónGestionarUbicaciones_Click(object remitente, RoutedEventArgs argumentosDelEventoDeEnrutado)
        {
            // The same handler serves the ribbon button and the button inside the popup, so every
            // click flips the popup between open and closed.
            PopupConMapa.IsOpen = !PopupConMapa.IsOpen;
            if (PopupConMapa.IsOpen) 
            { 
                // Each open subscribes once and each close unsubscribes once, so handlers do not
                // pile up while clicks keep alternating.
                PopupConMapa.MouseWheel += PopupConMapa_MouseWheel;
                // Focus goes to the map so keyboard input reaches it as soon as the popup opens.
                ControlDelMapa.Focus();
            }
            else
            {
                PopupConMapa.MouseWheel -= PopupConMapa_MouseWheel;
            }
        }

        private void PopupConMapa_MouseWheel(object remitente, System.Windows.Input.MouseWheelEventArgs argumentosDelEventoDeRuedaDeRatón)
        {
            // Marking the wheel event handled keeps it inside the popup, so the ribbon behind it
            // does not scroll.
            argumentosDelEventoDeRuedaDeRatón.Handled = true;
        }

        /// <summary>
        /// The label's Tag must hold the command and its Name is passed as the parameter; a missing
        /// label or command fails with a null reference.
        /// </summary>
        private void ToggleSwitch_MouseDown(object remitente, MouseButtonEventArgs argumentosDelEvento)
        {
            var etiqueta = remitente as Label;
            var comandoParaEjecutar = etiqueta.Tag as ICommand;
            var nombreDeParámetroDeComandoParaEjecutar = etiqueta.Name;

            comandoParaEjecutar.Execute(nombreDeParámetroDeComandoParaEjecutar);
        }

        #endregion

        /// <summary>
        /// Constructor de la clase. Inicializa el componentes XAML y establece los ajustes necesarios para el correcto funcionamiento
        /// de la interfaz.
        /// </summary>
        public ComandosDeInformaciónTécnicaDeConceptos()
        {
            this.InitializeComponent();
        }
    }
}
