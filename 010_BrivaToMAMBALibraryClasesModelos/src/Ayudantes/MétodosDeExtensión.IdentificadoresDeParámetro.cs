namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	public static partial class MétodosDeExtensión
	{
		/// <summary>
		/// Identificador antiguo del parámetro de nombre de los elementos BIM en las condiciones de filtro.
		/// </summary>
		public const string NombreDePropiedad = nameof(NombreDePropiedad);

		/// <summary>
		/// Identificador antiguo del parámetro de descripción de los elementos BIM en las condiciones de filtro.
		/// </summary>
		public const string DescripciónDePropiedad = nameof(DescripciónDePropiedad);
	}
}
