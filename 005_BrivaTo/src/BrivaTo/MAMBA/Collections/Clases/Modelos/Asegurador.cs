using System;
using BrivaTo.MAMBA.Collections.Recursos;

namespace BrivaTo.MAMBA.Collections.Clases.Modelos
{
	/// <summary>
	/// Define un conjunto de funcionalidades útiles para validar y proteger una aplicación de valores no esperados.
	/// </summary>
	public static class Asegurador
	{
		#region « Métodos [Privados] »

		/// <summary>
		/// Crea la excepción del tipo indicado con el nombre de la variable y el mensaje entregados.
		/// </summary>
		/// <typeparam name="TException">Tipo de excepción</typeparam>
		/// <param name="nombre">El nombre de la variable involucrada</param>
		/// <param name="mensaje">El mensaje de error.</param>
		private static Exception Crear<TException>(string nombre, string mensaje) where TException : Exception, new()
		{
			// The instance is built only so its type can be tested; Activator needs TException to
			// have a constructor taking one string, or it throws MissingMethodException even
			// though the constraint only asks for a parameterless one.
			var obj = (Exception)Activator.CreateInstance(typeof(TException), mensaje);
			switch (obj)
			{
				// Derived exception types must come before ArgumentException:
				// ArgumentNullException and ArgumentOutOfRangeException both derive from it and
				// would otherwise fall into the wrong case and lose their specific type.
				case var _ when obj is ArgumentNullException:
					return new ArgumentNullException(nombre, mensaje);
				case var _ when obj is ArgumentOutOfRangeException:
					return new ArgumentOutOfRangeException(nombre, mensaje);
				case var _ when obj is ArgumentException:
					// ArgumentException takes the message first and the parameter name second, the
					// reverse of the two cases above.
					return new ArgumentException(mensaje, nombre);
				default:
					// Types outside the argument family keep only the message, so the argument
					// name is dropped from them.
					return obj;
			}
		}

		#endregion

		#region « Métodos [Públicos] »

		/// <summary>
		/// Valida que el valor pasado no se encuentre fuera del rango esperado, si se encuentra fuera del rango entonces arroja una excepción.
		/// </summary>
		/// <param name="expresión">La condición que debería ser verdad.</param>
		/// <param name="nombre">El nombre de la variable involucrada</param>
		/// <param name="mensaje">El mensaje de error.</param>
		/// <exception cref="ArgumentOutOfRangeException">Se genera si es que la expresión entregada no es válida.</exception>
		public static void EstáEnRango(string nombre, bool expresión, string mensaje = null)
		{
			// A null or whitespace message is replaced by the resource text formatted with the
			// name, so the fallback inside IsValid never applies to this call.
			IsValid<ArgumentOutOfRangeException>(nombre, expresión, string.IsNullOrWhiteSpace(mensaje) ? string.Format(Resources.MAMBAcollections_Excepciones_Asegurador_ValorFueraDeRango, nombre) : mensaje);
		}

		/// <summary>
		/// Valida que la variable pasada no sea nula.
		/// </summary>
		/// <param name="valor">Valor que se asegurará.</param>
		/// <param name="nombre">El nombre de la variable involucrada</param>
		/// <param name="mensaje">El mensaje de error.</param>
		/// <exception cref="ArgumentNullException">Se genera si es que la variable entregada no es válida.</exception>
		public static void NoEsNulo<T>(string nombre, T valor, string mensaje = null)
		{
			// For a non-nullable value type, valor is never null, so this check always passes.
			IsValid<ArgumentNullException>(nombre, valor != null, string.IsNullOrWhiteSpace(mensaje) ? string.Format(Resources.MAMBAcollections_Excepciones_Asegurador_ValorNulo, nombre) : mensaje);
		}

		/// <summary>
		/// Valida que la variable pasada no sea vacía o nula.
		/// </summary>
		/// <param name="valor">Valor que se asegurará.</param>
		/// <param name="nombre">El nombre de la variable involucrada</param>
		/// <param name="mensaje">El mensaje de error.</param>
		public static void NoNuloNiEnBlanco(string nombre, string valor, string mensaje = null)
		{
			// Whitespace-only strings fail here just like null and empty ones.
			IsValid<ArgumentException>(nombre, !string.IsNullOrWhiteSpace(valor), string.IsNullOrWhiteSpace(mensaje) ? string.Format(Resources.MAMBAcollections_Excepciones_Asegurador_ValorVacíoONulo, nombre) : mensaje);
		}

		/// <summary>
		/// Valida que la expresión sea verdad.
		/// </summary>
		/// <param name="expresión">La condición que debería ser verdad.</param>
		/// <param name="nombre">El nombre de la variable involucrada</param>
		/// <param name="mensaje">El mensaje de error.</param>
		/// <exception cref="ArgumentException">Se genera si es que la expresión entregada no es válida.</exception>
		public static void EsVálida(string nombre, bool expresión, string mensaje = null)
		{
			IsValid<ArgumentException>(nombre, expresión, string.IsNullOrWhiteSpace(mensaje) ? string.Format(Resources.MAMBAcollections_Excepciones_Asegurador_ValorNoVálido, nombre) : mensaje);
		}

		/// <summary>
		/// Valida que la expresión sea verdad.
		/// </summary>
		/// <typeparam name="TException">Excepción que se arrojará solo si la validación es incorrecta.</typeparam>
		/// <param name="expresión">La condición que debería ser verdad.</param>
		/// <param name="nombre">El nombre de la variable involucrada</param>
		/// <param name="mensaje">El mensaje de error.</param>
		public static void IsValid<TException>(string nombre, bool expresión, string mensaje = null) where TException : Exception, new()
		{
			// The message is only used when the check fails, but the callers above have already
			// formatted it before this point.
			if (expresión) return;
			throw Crear<TException>(nombre, string.IsNullOrWhiteSpace(mensaje) ? string.Format(Resources.MAMBAcollections_Excepciones_Asegurador_ValorNoVálido, nombre) : mensaje);
		}

		#endregion
	}
}
