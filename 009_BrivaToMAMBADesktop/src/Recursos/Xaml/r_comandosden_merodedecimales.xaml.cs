/*
 * Code-behind for a user control whose sliders snap to whole numbers. When a drag ends or an Up or
 * Down arrow key is released, the slider's value is rounded to zero decimals and its Value binding
 * is pushed to its source. Both handlers do nothing when the sender is not a Slider or has no
 * binding on Value.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
	public partial class ComandosDeNúmeroDeDecimales: UserControl
	{
		#region Constructores

		public ComandosDeNúmeroDeDecimales()
		{
			InitializeComponent();
		}

		#endregion

		#region Métodos de eventos

		private void Slider_DragCompleted(Object remitente, DragCompletedEventArgs argumentosDelEvento)
		{
			Slider controlDeslizador = remitente as Slider;

			if (controlDeslizador != null)
			{
				System.Windows.Data.BindingExpression expresiónDeEnlace = controlDeslizador.GetBindingExpression(Slider.ValueProperty);

				if (expresiónDeEnlace != null)
				{
					// Rounding comes before UpdateSource so that the source gets the whole number,
					// for example 2.6 becomes 3. Math.Round uses round-half-to-even by default, so
					// 2.5 becomes 2 and 3.5 becomes 4.
					controlDeslizador.Value = Math.Round(controlDeslizador.Value, 0);
					expresiónDeEnlace.UpdateSource();
				};
			};
		}
		
		private void Slider_KeyUp(Object remitente, KeyEventArgs argumentosDelEvento)
		{
			// Other keys are ignored, so only arrow-key steps round the value and write it back.
			if (argumentosDelEvento.Key == Key.Up || argumentosDelEvento.Key == Key.Down)
			{
				Slider controlDeslizador = remitente as Slider;

				if (controlDeslizador != null)
				{
					System.Windows.Data.BindingExpression expresiónDeEnlace = controlDeslizador.GetBindingExpression(Slider.ValueProperty);

					if (expresiónDeEnlace != null)
					{
						controlDeslizador.Value = Math.Round(controlDeslizador.Value, 0);
						expresiónDeEnlace.UpdateSource();
					};
				};
			};
		}

		#endregion Métodos de eventos
	}
}
