/*
 * Fills one data grid by binding its items source to DocumentoActivo.Incidencias.Colección of the
 * inherited data context, so the rows follow the active document.
 */
using System.Windows.Controls;
using System.Windows.Data;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Listado de las incidencias (BCF) del documento activo.
	/// </summary>
	public class ControlDeIncidencias : UserControl
	{
		public RejillaDeDatos Listado { get; } = new RejillaDeDatos();

		public ControlDeIncidencias()
		{
			Listado.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("DocumentoActivo.Incidencias.Colección"));
			Content = Listado;
		}
	}
}
