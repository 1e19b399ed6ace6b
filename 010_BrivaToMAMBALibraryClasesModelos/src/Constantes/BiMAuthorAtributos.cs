namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
	/// <summary>
	/// Nombres de los grupos de parámetros que añaden las herramientas de autoría.
	/// </summary>
	public static class BiMAuthorAtributos
	{
		/// <summary>
		/// Grupo de parámetros propios del programa.
		/// </summary>
		public const string M4B = "M4B";

		/// <summary>
		/// Grupo de parámetros de usuario.
		/// </summary>
		public const string Parámetros = "Parámetros";

		/// <summary>
		/// Grupo de parámetros generados con Dynamo.
		/// </summary>
		public const string Dynamo = "Dynamo";
	}
}
