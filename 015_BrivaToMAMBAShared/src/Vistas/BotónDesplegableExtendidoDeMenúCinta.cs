using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
	/// <summary>
	/// Botón desplegable del menú de cinta.
	/// </summary>
	public class BotónDesplegableExtendidoDeMenúCinta : DropDownButton
	{
	}
}
