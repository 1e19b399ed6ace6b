/*
 * Shows the active document's measurement rules as a chain of data grids stacked vertically. The
 * rules grid is bound to DocumentoActivo.ReglasDeMedición. AlSeleccionar wires each dependent grid
 * to the item selected in its parent grid. Choosing a rule fills its conditions and linked
 * concepts. Choosing a linked concept fills the conditions of its BIM filter and its
 * EnlacesParamétricos.
 */
using System;
using System.Collections;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Las reglas de medición del documento activo; al seleccionar una regla se listan sus
	/// condiciones y sus conceptos vinculados, y al seleccionar uno de estos, sus condiciones.
	/// </summary>
	public class ControlDeReglasDeMedición : UserControl
	{
		public RejillaDeDatos ListadoDeReglas { get; } = new RejillaDeDatos();

		public RejillaDeDatos ListadoDeCondiciones { get; } = new RejillaDeDatos();

		public RejillaDeDatos ListadoDeConceptosVinculados { get; } = new RejillaDeDatos();

		public RejillaDeDatos ListadoDeCondicionesDeConceptoVinculado { get; } = new RejillaDeDatos();

		public RejillaDeDatos ListadoDeCondicionesDeHuecos { get; } = new RejillaDeDatos();

		public RejillaDeDatos ListadoDeCondicionesDeEstadoParamétrico { get; } = new RejillaDeDatos();

		/// <summary>
		/// Comando para deshacer la selección de todos los listados.
		/// </summary>
		public ICommand Deseleccionar => new ComandoDelegado(cualquierParámetro =>
		{
			// This relies on Content being the StackPanel built in the constructor, with every
			// child a RejillaDeDatos; any other child would make the cast throw.
			foreach (RejillaDeDatos listado in ((StackPanel)Content).Children)
			{
				listado.SelectionController.ClearSelections();
			}
		});

		public ControlDeReglasDeMedición()
		{
			ListadoDeReglas.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("DocumentoActivo.ReglasDeMedición"));
			AlSeleccionar(ListadoDeReglas, ListadoDeCondiciones, seleccionado => (seleccionado as ReglaDeMedición)?.Condiciones);
			AlSeleccionar(ListadoDeReglas, ListadoDeConceptosVinculados, seleccionado => (seleccionado as ReglaDeMedición)?.ConceptosVinculados);
			AlSeleccionar(ListadoDeConceptosVinculados, ListadoDeCondicionesDeConceptoVinculado, seleccionado => (seleccionado as ConceptoVinculado)?.FiltroBim?.Condiciones);
			AlSeleccionar(ListadoDeConceptosVinculados, ListadoDeCondicionesDeEstadoParamétrico, seleccionado => (seleccionado as ConceptoVinculado)?.EnlacesParamétricos);
			Content = new StackPanel { Children = { ListadoDeReglas, ListadoDeCondiciones, ListadoDeConceptosVinculados, ListadoDeCondicionesDeConceptoVinculado, ListadoDeCondicionesDeHuecos, ListadoDeCondicionesDeEstadoParamétrico } };
		}

		private static void AlSeleccionar(RejillaDeDatos listadoPrincipal, RejillaDeDatos listadoDependiente, Func<object, IEnumerable> obtenerElementos)
		{
			// Only SelectedItem is read, so with several rows selected that single item feeds the
			// dependent grid. With none selected the lambda gets null, every lambda passed here
			// returns null for it, and the dependent grid loses its source.
			listadoPrincipal.SelectedItems.CollectionChanged += (remitente, argumentosDelEvento) => listadoDependiente.ItemsSource = obtenerElementos(listadoPrincipal.SelectedItem);
		}
	}
}
