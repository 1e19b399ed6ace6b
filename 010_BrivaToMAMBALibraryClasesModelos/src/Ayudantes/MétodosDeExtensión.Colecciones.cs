using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	public static partial class MétodosDeExtensión
	{
		/// <summary>
		/// Añade el elemento a la lista si no está ya en ella.
		/// </summary>
		/// <returns>Si se ha añadido.</returns>
		public static bool AñadirSiNoExiste<T>(this IList<T> lista, T elemento)
		{
			if (lista.Contains(elemento))
				return false;
			lista.Add(elemento);
			return true;
		}
	}
}
