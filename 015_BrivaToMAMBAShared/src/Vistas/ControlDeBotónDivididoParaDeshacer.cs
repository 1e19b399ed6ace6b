using System.Windows.Data;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Botón de la barra de acceso rápido que deshace la última operación del documento activo.
	/// </summary>
	public class ControlDeBotónDivididoParaDeshacer : RibbonButton
	{
		public ControlDeBotónDivididoParaDeshacer()
		{
			Label = Utilities.Recursos.Resources.MAMBAshared_Xaml_ControlDeBotónParaDeshacer_DeshacerContenido;
			SetBinding(CommandProperty, new Binding("DeshacerOperaciones"));
		}
	}
}
