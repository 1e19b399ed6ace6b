using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	/// <summary>
	/// Esta clase ofrece los medios para trabajar con la distancia Levenshtein.
	/// </summary>
	public static class Levenshtein
	{
		/// <summary>
		/// Calcula la distancia Levenshtein entre dos cadenas.
		/// </summary>
		/// <param name="primeraCadena">La primera cadena a calcular.</param>
		/// <param name="segundaCadena">La segunda cadena a calcular.</param>
		/// <returns>Un número indicando la distancia en cuanto a parecido entre las dos cadenas.</returns>
		public static Int32 Calcular(String primeraCadena, String segundaCadena)
		{
			// Null arguments throw here.
			Int32 n = primeraCadena.Length;
			Int32 m = segundaCadena.Length;
			Int32[,] d = new Int32[n + 1, m + 1];

			// An empty string is at a distance equal to the other string's length.
			if (n == 0) return m;
			if (m == 0) return n;

			// First column and row hold the cost of deleting or inserting i or j characters.
			for (Int32 i = 0; i <= n; d[i, 0] = i++) ;
			for (Int32 j = 0; j <= m; d[0, j] = j++) ;
			for (Int32 i = 1; i <= n; i++)
				for (Int32 j = 1; j <= m; j++)
				{
					// The comparison is case-sensitive, character by character.
					Int32 cost = (segundaCadena[j - 1] == primeraCadena[i - 1]) ? 0 : 1;

					// The cheapest of deletion, insertion or substitution. For example, "gato" to
					// "pato" is 1.
					d[i, j] = Math.Min(
						Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
						d[i - 1, j - 1] + cost);
				}
			return d[n, m];
		}

		/// <summary>
		/// Obtiene la cadena más parecida usando la distancia Levenshtein.
		/// </summary>
		/// <param name="cadenaBuscada">La cadena que se quiere comprobar su parecido.</param>
		/// <param name="colecciónDeCadenasPosibles">La colección de cadenas a explorar para considerar si hay una más parecida.</param>
		/// <returns>Una cadena con la cadena más parecida a la cadena buscada de entre la colección opciones posibles.</returns>
		public static String ObtenerCadenaMásParecida(String cadenaBuscada, IEnumerable<String> colecciónDeCadenasPosibles)
		{
			Int32 distanciaMínima = Int32.MaxValue;
			String cadenaMásParecida = null;

			foreach (String cadenaActual in colecciónDeCadenasPosibles)
			{
				Int32 nuevaDistancia = Calcular(cadenaBuscada, cadenaActual);

				// Strict less-than keeps the first candidate on ties. An empty collection returns
				// null.
				if (nuevaDistancia < distanciaMínima)
				{
					distanciaMínima = nuevaDistancia;
					cadenaMásParecida = cadenaActual;
				}
			}

			return cadenaMásParecida;
		}
	}
}
