namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Constantes de texto de las reglas de medición.
	/// </summary>
	public static class 常量
	{
		/// <summary>
		/// Código provisional de un concepto vinculado que aún no existe.
		/// </summary>
		public const string No_aplica = "N/A";

		/// <summary>
		/// Sufijo de plural.
		/// </summary>
		public const string s = "s";
	}
}
