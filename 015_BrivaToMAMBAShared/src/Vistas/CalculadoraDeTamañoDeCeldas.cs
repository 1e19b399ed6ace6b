using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
	/// <summary>
	/// Calculadora del tamaño de las celdas de las rejillas de datos, con la fuente de la vista.
	/// </summary>
	public class CalculadoraDeTamañoDeCeldas : GridColumnSizer
	{
	}
}
