namespace WindowsFormsIntegration
{
	/// <summary>
	/// Formato de datos de los nodos arrastrados desde una rejilla de árbol.
	/// </summary>
	public static class TreeGridRowDragDropController
	{
		public static readonly string DragDataFormat = typeof(TreeGridRowDragDropController).FullName;
	}

	/// <summary>
	/// Formato de datos de los elementos arrastrados desde un listado.
	/// </summary>
	public static class ListViewDragDropController
	{
		public static readonly string DragDataFormat = typeof(ListViewDragDropController).FullName;
	}
}
