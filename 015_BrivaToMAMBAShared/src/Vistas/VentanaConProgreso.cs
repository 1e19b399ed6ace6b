using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Shared;

namespace BrivaTo.MAMBA.Shared.Clases.Vistas
{
	/// <summary>
	/// Ventana con un mensaje y el progreso de una operación. Resultado es verdadero si la
	/// operación llegó al 100 % sin que el usuario cerrara antes la ventana.
	/// </summary>
	public class VentanaConProgreso : ChromelessWindow
	{
		private readonly ProgressBar barraDeProgreso = new ProgressBar { Height = 16, Maximum = 100 };

		public VentanaConProgreso(string título, string contenido, Visibility visibilidadInicialDePáginaWebAmpliada = Visibility.Visible)
		{
			Title = título;
			SizeToContent = SizeToContent.WidthAndHeight;
			ResizeMode = ResizeMode.NoResize;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			Content = new StackPanel { Margin = new Thickness(10), MinWidth = 300, Children = { new TextBlock { Text = contenido, Margin = new Thickness(0, 0, 0, 5) }, barraDeProgreso } };
		}

		public double ProgresoPrincipal
		{
			get => barraDeProgreso.Value;
			set
			{
				barraDeProgreso.Value = value;
				Resultado = value >= 100;
			}
		}

		public bool Resultado { get; private set; }
	}
}
