using System;
using System.Windows.Controls;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Muestra la página web de DirecciónWeb; IrAInicio vuelve a DirecciónDeInicio.
	/// </summary>
	public class ControlDeNavegadorWeb : UserControl
	{
		private readonly WebBrowser navegador = new WebBrowser();

		public ControlDeNavegadorWeb()
		{
			Content = navegador;
		}

		public string DirecciónWeb
		{
			get => navegador.Source?.ToString();
			set => navegador.Source = string.IsNullOrEmpty(value) ? null : new Uri(value);
		}

		public string DirecciónDeInicio { get; set; }

		public void IrAInicio() => DirecciónWeb = DirecciónDeInicio;
	}
}
