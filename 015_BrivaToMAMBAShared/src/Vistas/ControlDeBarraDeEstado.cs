using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using BrivaTo.MAMBA.Library.Clases.Modelos;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Barra de estado: la operación en curso o el último mensaje publicado, su progreso y el botón
	/// para cancelar las tareas en ejecución.
	/// </summary>
	public class ControlDeBarraDeEstado : StatusBar
	{
		/// <summary>
		/// Se gatilla al hacer clic sobre el mensaje de la barra.
		/// </summary>
		public static event EventHandler EventoDeClicEnMensaje;

		private readonly TextBlock mensaje = new TextBlock();
		private readonly ProgressBar progreso = new ProgressBar { Width = 150, Height = 14 };
		private readonly Button botónCancelar = new Button { Content = Utilities.Recursos.Resources.MAMBAshared_Xaml_VentanaConProgreso_BotónCancelarTítulo, ToolTip = Utilities.Recursos.Resources.MAMBAshared_Xaml_ControlDeBarraDeEstado_BotónCancelarOperaciónAyuda };

		public ControlDeBarraDeEstado()
		{
			var informaciónDeProgreso = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso;
			mensaje.SetBinding(TextBlock.TextProperty, new Binding(nameof(InformaciónDeProgreso.OperaciónEnCurso)) { Source = informaciónDeProgreso });
			progreso.SetBinding(RangeBase.ValueProperty, new Binding(nameof(InformaciónDeProgreso.IteraciónActual)) { Source = informaciónDeProgreso, Mode = BindingMode.OneWay });
			progreso.SetBinding(RangeBase.MaximumProperty, new Binding(nameof(InformaciónDeProgreso.IteracionesTotales)) { Source = informaciónDeProgreso, Mode = BindingMode.OneWay });
			botónCancelar.SetBinding(VisibilityProperty, new Binding(nameof(InformaciónDeProgreso.BotónCancelar)) { Source = informaciónDeProgreso, Converter = new BooleanToVisibilityConverter() });
			mensaje.MouseLeftButtonUp += (remitente, argumentosDelEvento) => EventoDeClicEnMensaje?.Invoke(this, EventArgs.Empty);
			botónCancelar.Click += (remitente, argumentosDelEvento) => informaciónDeProgreso.CancelarTareasEnEjecución();
			Items.Add(new StatusBarItem { Content = mensaje });
			Items.Add(new StatusBarItem { Content = progreso, HorizontalAlignment = HorizontalAlignment.Right });
			Items.Add(new StatusBarItem { Content = botónCancelar });
		}

		/// <summary>
		/// Al salir de la aplicación: limpia la información de progreso y suelta los enlaces a ella.
		/// </summary>
		public void LimpiarAlSalir()
		{
			InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
			BindingOperations.ClearAllBindings(mensaje);
			BindingOperations.ClearAllBindings(progreso);
			BindingOperations.ClearAllBindings(botónCancelar);
		}
	}
}
