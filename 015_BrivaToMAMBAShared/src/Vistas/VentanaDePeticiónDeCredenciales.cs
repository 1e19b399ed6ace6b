using System.Windows;
using System.Windows.Controls;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using Syncfusion.Windows.Shared;

namespace BrivaTo.MAMBA.Shared.Clases.Vistas
{
	/// <summary>
	/// Pide el código y la clave de la licencia, los guarda en la configuración de credenciales y
	/// solicita con ellos el token de licencia al servidor. Se cierra al terminar la solicitud,
	/// la conceda o no el servidor.
	/// </summary>
	public class VentanaDePeticiónDeCredenciales : ChromelessWindow
	{
		private readonly TextBox cajaDeCódigo = new TextBox { MinWidth = 250 };
		private readonly PasswordBox cajaDeClave = new PasswordBox { MinWidth = 250 };
		private readonly Button botónAceptar = new Button { Content = Utilities.Recursos.Resources.MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_BotónEnviarContenido, IsDefault = true, HorizontalAlignment = HorizontalAlignment.Right };

		public VentanaDePeticiónDeCredenciales()
		{
			Title = Utilities.Recursos.Resources.MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_Título;
			SizeToContent = SizeToContent.WidthAndHeight;
			ResizeMode = ResizeMode.NoResize;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			cajaDeCódigo.Text = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia;
			botónAceptar.Click += BotónAceptar_Click;
			Content = new StackPanel { Margin = new Thickness(10), Children = { new TextBlock { Text = Utilities.Recursos.Resources.MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_CódigoDeLicenciaTítulo }, cajaDeCódigo, new TextBlock { Text = Utilities.Recursos.Resources.MAMBAshared_Xaml_VentanaDePeticiónDeCredenciales_ClaveDeLicenciaTítulo }, cajaDeClave, botónAceptar } };
		}

		private async void BotónAceptar_Click(object remitente, RoutedEventArgs argumentosDelEvento)
		{
			botónAceptar.IsEnabled = false;
			ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia = cajaDeCódigo.Text;
			ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.ClaveDeLicencia = cajaDeClave.SecurePassword;
			await ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConexiónMamba.ObtenerTokenDeLicencia();
			Close();
		}
	}
}
