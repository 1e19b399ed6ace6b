/*
 * Opens and closes a map popup from a button. While the popup is open, wheel events reaching it
 * are marked handled so they go no further along their route. The wheel handler is attached on
 * open and detached on close, so it is never attached twice. On opening, focus is moved to the map
 * control.
 */
using BrivaTo.MAMBA.Desktop.Clases.VistasModelo;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para ComandosDeUbicaciónDeEntidades.xaml
    /// </summary>
    public partial class ComandosDeUbicaciónDeEntidades : UserControl
    {
        #region EVENTOS_XAML
        private void BotónGestionarUbicaciones_Click(object remitente, RoutedEventArgs argumentosDelEventoDeEnrutado)
        {
            PopupConMapa.IsOpen = !PopupConMapa.IsOpen;

            if (PopupConMapa.IsOpen)
            {
                PopupConMapa.MouseWheel += PopupConMapa_MouseWheel;
                ControlDelMapa.Focus();
            }
            else { PopupConMapa.MouseWheel -= PopupConMapa_MouseWheel; }
        }

        private void PopupConMapa_MouseWheel(object remitente, MouseWheelEventArgs argumentosDelEventoDeRuedaDeRatón)
        => argumentosDelEventoDeRuedaDeRatón.Handled = true;
        #endregion EVENTOS_XAML

        #region CONSTRUCTORES
        public ComandosDeUbicaciónDeEntidades() => InitializeComponent();
        #endregion CONSTRUCTORES
    }
}
