using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Listado de las certificaciones del documento activo.
	/// </summary>
	public class ControlDeListadoDeCertificaciones : UserControl
	{
		public RejillaDeDatos Listado { get; } = new RejillaDeDatos();

		/// <summary>
		/// Comando para deshacer la selección del listado.
		/// </summary>
		public ICommand Deseleccionar => new ComandoDelegado(cualquierParámetro => Listado.SelectionController.ClearSelections());

		public ControlDeListadoDeCertificaciones()
		{
			Listado.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("DocumentoActivo.Certificaciones.ColecciónDeCertificaciones"));
			Content = Listado;
		}
	}
}
