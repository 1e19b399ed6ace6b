using System.Collections.Generic;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
	/// <summary>
	/// Nodo de un árbol de elementos BIM que se arrastra sobre los listados: lleva los
	/// identificadores de los elementos BIM que cuelgan de él.
	/// </summary>
	public class NodoGenéricoDeÁrbol
	{
		public IEnumerable<string> ElementosBimAnidados { get; set; } = new List<string>();
	}
}
