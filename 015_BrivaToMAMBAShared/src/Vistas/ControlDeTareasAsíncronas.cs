using System.Windows.Controls;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Listado de las tareas asíncronas de la aplicación.
	/// </summary>
	public class ControlDeTareasAsíncronas : UserControl
	{
		public RejillaDeDatos Listado { get; } = new RejillaDeDatos();

		public ControlDeTareasAsíncronas()
		{
			Listado.ItemsSource = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas;
			Content = Listado;
		}
	}
}
