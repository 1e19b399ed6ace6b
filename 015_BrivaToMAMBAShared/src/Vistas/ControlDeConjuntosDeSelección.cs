using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Los conjuntos de selección del documento activo y las condiciones del conjunto seleccionado.
	/// </summary>
	public class ControlDeConjuntosDeSelección : UserControl
	{
		public RejillaDeDatos ListadoDeConjuntos { get; } = new RejillaDeDatos();

		public RejillaDeDatos ListadoDeCondiciones { get; } = new RejillaDeDatos();

		/// <summary>
		/// Comando para deshacer la selección de ambos listados.
		/// </summary>
		public ICommand Deseleccionar => new ComandoDelegado(cualquierParámetro =>
		{
			ListadoDeConjuntos.SelectionController.ClearSelections();
			ListadoDeCondiciones.SelectionController.ClearSelections();
		});

		public ControlDeConjuntosDeSelección()
		{
			ListadoDeConjuntos.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("DocumentoActivo.ConjuntosDeSelección"));
			ListadoDeConjuntos.SelectedItems.CollectionChanged += (remitente, argumentosDelEvento) => ListadoDeCondiciones.ItemsSource = (ListadoDeConjuntos.SelectedItem as ConjuntoDeSelección)?.FiltroBim?.Condiciones;
			Content = new StackPanel { Children = { ListadoDeConjuntos, ListadoDeCondiciones } };
		}
	}
}
