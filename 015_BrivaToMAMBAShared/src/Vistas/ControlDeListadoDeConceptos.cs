using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Listado de los conceptos del documento activo.
	/// </summary>
	public class ControlDeListadoDeConceptos : UserControl
	{
		/// <summary>
		/// Se gatilla al pedir la exportación del listado a Excel; el remitente es el control.
		/// </summary>
		public static event EventHandler EventoDeExportaciónAExcel;

		public RejillaDeDatos Listado { get; } = new RejillaDeDatos();

		/// <summary>
		/// Comando para deshacer la selección del listado.
		/// </summary>
		public ICommand Deseleccionar => new ComandoDelegado(cualquierParámetro => Listado.SelectionController.ClearSelections());

		public ControlDeListadoDeConceptos()
		{
			Listado.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("DocumentoActivo.Conceptos.ColecciónObservable"));
			Listado.ContextMenu = RejillaDeDatos.CrearMenúDeExportación(Utilities.Recursos.Resources.MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenuContextualExportarAExcelTítulo, () => EventoDeExportaciónAExcel?.Invoke(this, EventArgs.Empty));
			Content = Listado;
		}
	}
}
