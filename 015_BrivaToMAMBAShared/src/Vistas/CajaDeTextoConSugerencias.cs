using System;
using System.Windows;
using System.Windows.Controls;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Caja de texto que avisa al perder el foco si su texto cambió desde que lo recibió.
	/// </summary>
	public class CajaDeTextoConSugerencias : TextBox
	{
		private string textoAlRecibirElFoco;

		public event EventHandler EventoDePérdidaDeFocoConTextoModificado;

		public string Texto
		{
			get => Text;
			set => Text = value;
		}

		protected override void OnGotFocus(RoutedEventArgs argumentosDelEvento)
		{
			base.OnGotFocus(argumentosDelEvento);
			textoAlRecibirElFoco = Text;
		}

		protected override void OnLostFocus(RoutedEventArgs argumentosDelEvento)
		{
			base.OnLostFocus(argumentosDelEvento);
			if (Text != textoAlRecibirElFoco)
			{
				EventoDePérdidaDeFocoConTextoModificado?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
