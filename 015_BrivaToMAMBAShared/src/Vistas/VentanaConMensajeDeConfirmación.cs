/*
 * Builds a modal confirmation dialog with the message, an empty slot for extra content, and Yes
 * and No buttons. Yes sets DialogResult to true. No is the cancel button, so it or Escape closes
 * the dialog with false. Setting DialogResult only works when the window was opened with
 * ShowDialog.
 */
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Shared;

namespace BrivaTo.MAMBA.Shared.Clases.Vistas
{
	/// <summary>
	/// Ventana que pide confirmación: muestra un mensaje y, debajo, un control con información
	/// ampliada. Sí la cierra con resultado verdadero; No, con falso.
	/// </summary>
	public class VentanaConMensajeDeConfirmación : ChromelessWindow
	{
		/// <summary>
		/// This placeholder keeps its place between the message and the buttons, so content
		/// assigned after construction appears there.
		/// </summary>
		private readonly ContentControl informaciónAmpliada = new ContentControl();

		public VentanaConMensajeDeConfirmación(string título, string contenido, string nombreDeIcono)
		{
			Title = título;
			SizeToContent = SizeToContent.WidthAndHeight;
			ResizeMode = ResizeMode.NoResize;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			// IsDefault lets Enter trigger Yes.
			var botónAceptar = new Button { Content = Utilities.Recursos.Resources.MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónSíTítulo, IsDefault = true, Margin = new Thickness(0, 0, 5, 0) };
			var botónCancelar = new Button { Content = Utilities.Recursos.Resources.MAMBAshared_Xaml_VentanaConMensajeDeConfirmación_BotónNoTítulo, IsCancel = true };
			botónAceptar.Click += (remitente, argumentosDelEvento) => DialogResult = true;
			Content = new StackPanel
			{
				Margin = new Thickness(10),
				Children =
				{
					new TextBlock { Text = contenido, TextWrapping = TextWrapping.Wrap, MaxWidth = 600 },
					informaciónAmpliada,
					new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Children = { botónAceptar, botónCancelar } }
				}
			};
		}

		public UIElement ControlDeInformaciónAmpliada
		{
			// Returns null when the slot is empty or holds a non-UIElement.
			get => informaciónAmpliada.Content as UIElement;
			set => informaciónAmpliada.Content = value;
		}
	}
}
