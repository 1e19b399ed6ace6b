using System.Windows.Controls;
using System.Windows.Data;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
	/// <summary>
	/// Grupo de la cinta con la exportación del documento activo a BC3.
	/// </summary>
	public class ComandosBC3 : UserControl
	{
		public ComandosBC3()
		{
			var botónExportarBc3 = new RibbonButton { Label = Recursos.Resources.MAMBAdesktop_Xaml_ComandosBc3_ExportarBc3Contenido, ToolTip = Recursos.Resources.MAMBAdesktop_Xaml_ComandosBc3_ExportarBc3Descripción };
			botónExportarBc3.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, new Binding("GuardarDocumentoComo"));
			Content = botónExportarBc3;
		}
	}
}
