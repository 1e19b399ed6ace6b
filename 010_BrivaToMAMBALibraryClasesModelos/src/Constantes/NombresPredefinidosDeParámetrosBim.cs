namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
	/// <summary>
	/// Nombres predefinidos de parámetros y grupos de parámetros BIM.
	/// </summary>
	public static class NombresPredefinidosDeParámetrosBim
	{
		/// <summary>
		/// Grupo de parámetros del código alternativo.
		/// </summary>
		public const string CódigoGrupoAltrenativo = "CódigoGrupoAlternativo";
	}
}
