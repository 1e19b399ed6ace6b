using Syncfusion.Windows.Controls.Input;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BrivaTo.MAMBA.Desktop.Clases.Vistas
{
  /// <summary>
  /// Lógica de interacción para SolicitudDeTexto.xaml.
  /// </summary>
  public partial class SolicitudDeTexto : Syncfusion.Windows.Shared.ChromelessWindow
  {
    /// <summary>
    /// Obtiene o establece el título de la ventana.
    /// </summary>
    public string TítuloDeLaVentana { get; set; }
    /// <summary>
    /// Obtiene o establece la información a dar al usuario.
    /// </summary>
    public string InformaciónAlUsuario { get; set; }
    /// <summary>
    /// Obtiene o establece la información con la que responde el usuario.
    /// </summary>
    public string InformaciónDelUsuario { get; set; }

    /// <summary>
    /// Crea la ventana de solicitud de texto.
    /// </summary>
    /// <param name="títuloDeLaVentana">Título de la ventana.</param>
    /// <param name="informaciónAlUsuario">Información a dar al usuario.</param>
    public SolicitudDeTexto(string títuloDeLaVentana, string informaciónAlUsuario)
    {
      // The title and message are set before InitializeComponent so the XAML bindings read them on
      // first load; these properties raise no change notification, so later assignments are not
      // shown.
      TítuloDeLaVentana = títuloDeLaVentana;
      InformaciónAlUsuario = informaciónAlUsuario;
      InitializeComponent();
      // Closing runs for every close path, including the title-bar button, which leaves
      // DialogResult unset.
      Closing += SolicitudDeTexto_Closing;
      KeyDown += ChromelessWindow_KeyDown;
    }

    /// <summary>
    /// Limpia el campo de entrada de texto si se ha cerrado la ventana con el botón de cierre.
    /// </summary>
    /// <param name="e">Objeto remitente.</param>
    /// <param name="_">Argumentos del evento.</param>
    private void SolicitudDeTexto_Closing(object e, CancelEventArgs _)
    {
      // A null or false DialogResult means cancel, so the typed text is cleared and the caller
      // reads an empty answer instead of abandoned input.
      if (!DialogResult.GetValueOrDefault())
      {
        cajaDeEntradaDeTexto.Text = string.Empty;
      }
    }

    /// <summary>
    /// Trata los eventos si se pulsan las teclas de acceso a los botones.
    /// </summary>
    /// <param name="remitente">Objeto remitente.</param>
    /// <param name="argumentosDelEvento">Argumentos del evento.</param>
    private void ChromelessWindow_KeyDown(object remitente, KeyEventArgs argumentosDelEvento)
    {
      switch (argumentosDelEvento.Key)
      {
        case Key.Return:
          // Setting DialogResult on a window shown with ShowDialog already closes it; Close then
          // only matters if the window was shown modelessly.
          DialogResult = true;
          Close();
          break;
        case Key.Escape:
          DialogResult = false;
          Close();
          break;
      }
    }

    /// <summary>
    /// Cierra la ventana aceptando los datos introducidos en el campo de texto.
    /// </summary>
    /// <param name="remitente">Objeto remitente.</param>
    /// <param name="argumentosDelEventoDeEnrutado">Argumentos del evento.</param>
    private void Button_Click(object remitente, RoutedEventArgs argumentosDelEventoDeEnrutado)
    {
      // Same accept path as the Enter key, so the button and the keyboard give the same result.
      DialogResult = true;
      Close();
    }
  }
}
