using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	public static partial class MétodosDeExtensión
	{
		/// <summary>
		/// Indica si una ruta de posiciones empieza por otra (la otra es la de un ancestro).
		/// </summary>
		/// <param name="ruta">Ruta de posiciones; null no empieza por ninguna.</param>
		/// <param name="prefijo">Ruta que se busca al principio.</param>
		public static bool StartsWith(this IList<int> ruta, IList<int> prefijo) =>
			ruta != null && prefijo != null && prefijo.Count <= ruta.Count && prefijo.SequenceEqual(ruta.Take(prefijo.Count));
	}
}
