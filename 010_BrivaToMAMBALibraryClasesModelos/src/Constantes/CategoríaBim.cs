namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
	/// <summary>
	/// Nombres de categorías BIM que los filtros tratan aparte.
	/// </summary>
	public static class CategoríaBim
	{
		/// <summary>
		/// Categoría de los elementos propios del programa de autoría (no constructivos).
		/// </summary>
		public const string Revit = "Revit";
	}
}
