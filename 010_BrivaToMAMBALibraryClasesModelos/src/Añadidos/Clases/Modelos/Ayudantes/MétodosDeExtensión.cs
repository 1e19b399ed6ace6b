using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	/// <summary>
	/// Métodos de extensión de la librería para la exportación de objetos.
	/// </summary>
	public static partial class MétodosDeExtensión
	{
		/// <summary>
		/// Indica si la propiedad está marcada con <see cref="DisponibilidadEnExportaciónAttribute"/>.
		/// </summary>
		public static bool EsUnaPropiedadDeExportación(this PropertyInfo propiedad)
			=> propiedad.ObtenerAtributoDeExportación() != null;

		/// <summary>
		/// Indica si la propiedad está marcada con <see cref="DisponibilidadEnExportaciónAttribute"/>.
		/// </summary>
		public static bool EsUnaPropiedadDeExportación(this PropertyDescriptor propiedad)
			=> propiedad.Attributes.OfType<DisponibilidadEnExportaciónAttribute>().Any();

		/// <summary>
		/// Obtiene el atributo del tipo indicado de la propiedad, o null si no lo tiene.
		/// </summary>
		public static T ObtenerAtributo<T>(this PropertyInfo propiedad) where T : Attribute
			=> propiedad.GetCustomAttribute<T>(true);

		/// <summary>
		/// Obtiene el atributo de disponibilidad en exportación de la propiedad, o null si no lo tiene.
		/// </summary>
		public static DisponibilidadEnExportaciónAttribute ObtenerAtributoDeExportación(this PropertyInfo propiedad)
			=> propiedad.ObtenerAtributo<DisponibilidadEnExportaciónAttribute>();

		/// <summary>
		/// Obtiene el valor de una propiedad del objeto a partir de su ruta (nombres separados por puntos).
		/// Devuelve null si algún paso de la ruta no existe o es null.
		/// </summary>
		public static object ObtenerValorDePropiedad(this object objeto, string rutaDePropiedad)
		{
			foreach (var nombre in rutaDePropiedad.Split('.'))
			{
				if (objeto == null)
				{
					return null;
				}
				objeto = TypeDescriptor.GetProperties(objeto).Find(nombre, false)?.GetValue(objeto);
			}
			return objeto;
		}
	}
}
