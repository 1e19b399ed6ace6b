using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
	/// <summary>
	/// Botón del menú de cinta.
	/// </summary>
	public class BotónExtendidoDeMenúCinta : RibbonButton
	{
	}
}
