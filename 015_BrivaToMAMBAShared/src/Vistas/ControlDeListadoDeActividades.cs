/*
 * Fills one data grid from the active document's activities, bound through the inherited data
 * context.
 */
using System.Windows.Controls;
using System.Windows.Data;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Listado de las actividades del documento activo.
	/// </summary>
	public class ControlDeListadoDeActividades : UserControl
	{
		public RejillaDeDatos Listado { get; } = new RejillaDeDatos();

		public ControlDeListadoDeActividades()
		{
			// Only the main activities are bound. With no active document the path resolves to
			// nothing and the grid stays empty.
			Listado.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("DocumentoActivo.Actividades.ActividadesPrincipales"));
			Content = Listado;
		}
	}
}
