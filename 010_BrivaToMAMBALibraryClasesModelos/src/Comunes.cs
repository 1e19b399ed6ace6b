namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
	/// <summary>
	/// Cadenas comunes para la lectura directa de archivos IFC (STEP).
	/// </summary>
	public static class Comunes
	{
		/// <summary>
		/// Prefijo de las rutas de modelos en servidores web.
		/// </summary>
		public const string http = "http";

		/// <summary>
		/// Clave de la excepción en las propiedades de un registro.
		/// </summary>
		public const string Excepción = "Excepción";

		/// <summary>
		/// Línea que define la unidad de longitud del modelo.
		/// </summary>
		public const string CadenaBuscada = @"IFCSIUNIT\(\*,\.LENGTHUNIT\.";

		/// <summary>
		/// Unidad de longitud en metros (sin prefijo).
		/// </summary>
		public const string MetrosVerdadero = @"\.LENGTHUNIT\.,\$,\.METRE\.";

		/// <summary>
		/// Línea de un punto cartesiano del modelo.
		/// </summary>
		public const string MAMBA_ExpresiónRegularOrigenDeModelo = @"IFCCARTESIANPOINT\(";

		/// <summary>
		/// Coordenadas entre paréntesis de un punto cartesiano.
		/// </summary>
		public const string ExpresiónRegularValoresEntreParéntesis = @"\(\([^()]*\)\)";

		/// <summary>
		/// Caracteres que se quitan de las coordenadas antes de separarlas.
		/// </summary>
		public const string ExpresiónRegularCaracteresNoPermitidos = @"[()\s]";
	}
}
