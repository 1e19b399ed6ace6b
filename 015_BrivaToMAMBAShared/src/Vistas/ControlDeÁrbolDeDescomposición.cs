using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.TreeGrid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Árbol de descomposición del documento que se le enlaza.
	/// </summary>
	public class ControlDeÁrbolDeDescomposición : UserControl
	{
		public static readonly DependencyProperty DocumentoProperty = DependencyProperty.Register(nameof(Documento), typeof(Documento), typeof(ControlDeÁrbolDeDescomposición), new PropertyMetadata(null));

		/// <summary>
		/// Se gatilla al pedir la exportación del árbol a Excel; el remitente es el control.
		/// </summary>
		public static event EventHandler EventoDeExportaciónAExcel;

		public Documento Documento
		{
			get => (Documento)GetValue(DocumentoProperty);
			set => SetValue(DocumentoProperty, value);
		}

		public SfTreeGrid ÁrbolDeDescomposición { get; } = new SfTreeGrid();

		/// <summary>
		/// Comando para deshacer la selección del árbol: quita lo seleccionado en el documento.
		/// </summary>
		public ICommand Deseleccionar => new ComandoDelegado(cualquierParámetro =>
		{
			if (Documento != null)
			{
				Documento.ObjetoSeleccionado = null;
			}
		});

		public ControlDeÁrbolDeDescomposición()
		{
			ÁrbolDeDescomposición.ContextMenu = RejillaDeDatos.CrearMenúDeExportación(Utilities.Recursos.Resources.MAMBAshared_Xaml_ControlDeÁrbolDeDescomposición_MenuContextualExportarAExcelTítulo, () => EventoDeExportaciónAExcel?.Invoke(this, EventArgs.Empty));
			Content = ÁrbolDeDescomposición;
		}

		/// <summary>
		/// Lleva al documento el orden en que el árbol muestra las descomposiciones. El árbol las
		/// muestra en el orden del documento, sin ordenación propia, así que no hay nada que llevar.
		/// </summary>
		public void ReordenarDescomposicionesSegúnEstadoActual()
		{
		}
	}
}
