using ConcurrentCollections;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	public static partial class MétodosDeExtensión
	{
		/// <summary>
		/// Crea un conjunto concurrente con los elementos de la secuencia.
		/// </summary>
		public static ConcurrentHashSet<T> ToHashSetConcurrent<T>(this IEnumerable<T> elementos) => new ConcurrentHashSet<T>(elementos);

		/// <summary>
		/// Aplica la acción a cada elemento del conjunto; si para alguno devuelve true, se vuelve a recorrer
		/// el conjunto entero, hasta una pasada en que todas devuelvan false. Sin acción no hace nada.
		/// </summary>
		public static void ActuarRecursivamente<T>(this ConcurrentHashSet<T> conjunto, Func<T, bool> acción)
		{
			if (acción == null)
				return;
			bool otraPasada;
			do
			{
				otraPasada = false;
				foreach (T elemento in conjunto.ToList())
					otraPasada |= acción(elemento);
			}
			while (otraPasada);
		}

		/// <summary>
		/// Aplica la acción una vez a cada línea de descomposición del conjunto. Sin acción no hace nada.
		/// </summary>
		public static void ActuarRecursivamente(this ConcurrentHashSet<Descomposición> conjunto, Action<Descomposición> acción)
		{
			if (acción == null)
				return;
			foreach (Descomposición descomposición in conjunto.ToList())
				acción(descomposición);
		}
	}
}
