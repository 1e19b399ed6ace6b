using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	/// <summary>
	/// Limita los tipos que nombra el "$type" de un texto JSON leído de fuera (documentos, portapapeles, reglas,
	/// plantillas y configuraciones IFC importadas) a los que escribe el programa: los de los ensamblados de MAMBA,
	/// y las colecciones genéricas, matrices y valores básicos cuyos argumentos también lo son.
	/// </summary>
	public sealed class VinculadorDeTiposDeMamba : DefaultSerializationBinder
	{
		/// <summary>
		/// La instancia que comparten los ajustes de lectura.
		/// </summary>
		public static readonly VinculadorDeTiposDeMamba Instancia = new VinculadorDeTiposDeMamba();

		public override Type BindToType(string assemblyName, string typeName)
		{
			Type tipo = base.BindToType(assemblyName, typeName);

			if (!EsPermitido(tipo))
				throw new JsonSerializationException(string.Format("El tipo '{0}' no está permitido.", typeName));

			return tipo;
		}

		private static bool EsPermitido(Type tipo)
		{
			if (tipo.IsArray)
				return EsPermitido(tipo.GetElementType());

			// A closed generic needs its definition and every argument allowed: List<object> passes, List<Uri> does not.
			if (tipo.IsGenericType && !tipo.IsGenericTypeDefinition)
				return EsPermitido(tipo.GetGenericTypeDefinition()) && tipo.GetGenericArguments().All(EsPermitido);

			if (tipo.Assembly.GetName().Name.StartsWith("MAMBA", StringComparison.Ordinal))
				return true;

			// Generic definitions only from the framework's collections (List<>, Dictionary<,>, ObservableCollection<>…).
			if (tipo.IsGenericTypeDefinition)
				return tipo.Namespace is not null && tipo.Namespace.StartsWith("System.Collections", StringComparison.Ordinal);

			return tipo == typeof(object) || tipo == typeof(string) || (tipo.IsValueType && tipo.Assembly == typeof(object).Assembly);
		}
	}
}
