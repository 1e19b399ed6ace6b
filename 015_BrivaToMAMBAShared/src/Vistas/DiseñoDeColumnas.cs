using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.TreeGrid;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
	/// <summary>
	/// El diseño de las columnas de una rejilla (su orden y cuáles están ocultas), para guardarlo en
	/// un espacio de trabajo y volver a aplicarlo.
	/// </summary>
	public class DiseñoDeColumnas
	{
		/// <summary>Nombre de la propiedad de cada columna, en su orden.</summary>
		public List<string> Columnas { get; set; } = new List<string>();

		/// <summary>Nombre de la propiedad de las columnas ocultas.</summary>
		public List<string> ColumnasOcultas { get; set; } = new List<string>();

		/// <summary>Toma el diseño de una rejilla de datos o de árbol; null si no es ninguna.</summary>
		public static DiseñoDeColumnas CrearDiseño(object rejilla)
		{
			var columnas = ObtenerColumnas(rejilla);
			return columnas == null ? null : new DiseñoDeColumnas
			{
				Columnas = columnas.Select(cualquierColumna => cualquierColumna.Nombre).ToList(),
				ColumnasOcultas = columnas.Where(cualquierColumna => cualquierColumna.Oculta).Select(cualquierColumna => cualquierColumna.Nombre).ToList()
			};
		}

		/// <summary>
		/// Aplica el diseño: oculta las columnas guardadas como ocultas y, si se pide, ordena las
		/// columnas como se guardaron. Las columnas que no están en el diseño quedan al final.
		/// </summary>
		public void AsignarDiseño(object rejilla, bool ordenarColumnas = true)
		{
			if (rejilla is SfDataGrid rejillaDeDatos)
			{
				Aplicar(rejillaDeDatos.Columns, columna => columna.MappingName, (columna, oculta) => columna.IsHidden = oculta, ordenarColumnas);
			}
			else if (rejilla is SfTreeGrid rejillaDeÁrbol)
			{
				Aplicar(rejillaDeÁrbol.Columns, columna => columna.MappingName, (columna, oculta) => columna.IsHidden = oculta, ordenarColumnas);
			}
		}

		private void Aplicar<T>(System.Collections.ObjectModel.ObservableCollection<T> columnas, System.Func<T, string> nombre, System.Action<T, bool> ocultar, bool ordenarColumnas)
		{
			foreach (T columna in columnas)
			{
				ocultar(columna, ColumnasOcultas.Contains(nombre(columna)));
			}
			if (ordenarColumnas)
			{
				var ordenadas = columnas.OrderBy(columna => Columnas.Contains(nombre(columna)) ? Columnas.IndexOf(nombre(columna)) : int.MaxValue).ToList();
				for (int índice = 0; índice < ordenadas.Count; índice++)
				{
					columnas.Move(columnas.IndexOf(ordenadas[índice]), índice);
				}
			}
		}

		private static List<(string Nombre, bool Oculta)> ObtenerColumnas(object rejilla) =>
			rejilla is SfDataGrid rejillaDeDatos ? rejillaDeDatos.Columns.Select(columna => (columna.MappingName, columna.IsHidden)).ToList()
			: rejilla is SfTreeGrid rejillaDeÁrbol ? rejillaDeÁrbol.Columns.Select(columna => (columna.MappingName, columna.IsHidden)).ToList()
			: null;
	}
}
