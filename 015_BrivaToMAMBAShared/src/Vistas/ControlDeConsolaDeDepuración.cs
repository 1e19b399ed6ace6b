/*
 * Keeps a read-only history of status-bar messages. The constructor subscribes to the shared
 * progress-information singleton, and each new current-operation text is appended to a text box
 * with the local time as HH:mm:ss. Dispose removes that subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using BrivaTo.MAMBA.Library.Clases.Modelos;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Consola con el historial de los mensajes publicados en la barra de estado, cada uno con su hora.
	/// </summary>
	public class ControlDeConsolaDeDepuración : UserControl, IDisposable
	{
		private readonly TextBox consola = new TextBox { IsReadOnly = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

		public ControlDeConsolaDeDepuración()
		{
			InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PropertyChanged += InformaciónDeProgreso_PropertyChanged;
			Content = consola;
		}

		private void InformaciónDeProgreso_PropertyChanged(object remitente, PropertyChangedEventArgs argumentosDelEvento)
		{
			string mensaje = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.OperaciónEnCurso;
			// Changes to other properties, and a null or empty message, add no line.
			if (argumentosDelEvento.PropertyName == nameof(InformaciónDeProgreso.OperaciónEnCurso) && !string.IsNullOrEmpty(mensaje))
			{
				// The append is queued on the control's dispatcher. The text was read before
				// queuing, so the line shows the message that raised the change.
				Dispatcher.InvokeAsync(() => consola.AppendText($"{DateTime.Now:HH:mm:ss} {mensaje}{Environment.NewLine}"));
			}
		}

		public void Dispose() => InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PropertyChanged -= InformaciónDeProgreso_PropertyChanged;
	}
}
