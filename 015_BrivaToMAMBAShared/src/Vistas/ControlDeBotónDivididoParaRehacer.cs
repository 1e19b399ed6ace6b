using System.Windows.Data;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Botón de la barra de acceso rápido que rehace la última operación deshecha del documento activo.
	/// </summary>
	public class ControlDeBotónDivididoParaRehacer : RibbonButton
	{
		public ControlDeBotónDivididoParaRehacer()
		{
			Label = Utilities.Recursos.Resources.MAMBAshared_Xaml_ControlDeBotónParaRehacer_RehacerContenido;
			SetBinding(CommandProperty, new Binding("RehacerOperaciones"));
		}
	}
}
