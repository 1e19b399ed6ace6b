/*
 * Shows, in a data grid, the browsable property descriptors of the first object in the bound
 * selection. The selection comes from a binding set in the constructor, and each change to it runs
 * a callback that rebuilds the grid's item source.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BrivaTo.MAMBA.Shared.Clases.Modelos;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Paleta de propiedades: los descriptores de propiedad visibles del primer objeto seleccionado
	/// en el documento activo.
	/// </summary>
	public class ControlDeRejillaDePropiedades : UserControl
	{
		public static readonly DependencyProperty ObjetoSeleccionadoProperty = DependencyProperty.Register(nameof(ObjetoSeleccionado), typeof(IEnumerable<object>), typeof(ControlDeRejillaDePropiedades), new PropertyMetadata(null, (remitente, argumentosDelEvento) => ((ControlDeRejillaDePropiedades)remitente).AlCambiarObjetoSeleccionado()));

		public readonly RejillaDeDatos rejillaDePropiedades = new RejillaDeDatos();

		public IEnumerable<object> ObjetoSeleccionado
		{
			get => (IEnumerable<object>)GetValue(ObjetoSeleccionadoProperty);
			set => SetValue(ObjetoSeleccionadoProperty, value);
		}

		public ControlDeRejillaDePropiedades()
		{
			// The path is resolved against the inherited DataContext. If that context has no such
			// path, the selection stays null and the grid stays empty.
			SetBinding(ObjetoSeleccionadoProperty, new Binding("DocumentoActivo.ObjetoSeleccionado"));
			Content = rejillaDePropiedades;
		}

		private void AlCambiarObjetoSeleccionado()
		{
			object seleccionado = ObjetoSeleccionado?.FirstOrDefault();
			// A null or empty selection clears the grid. With two selected objects, only the first
			// one's properties are listed.
			rejillaDePropiedades.ItemsSource = seleccionado == null ? null : TypeDescriptor.GetProperties(seleccionado).Cast<PropertyDescriptor>().Where(cualquierPropiedad => cualquierPropiedad.IsBrowsable).ToList();
		}
	}
}
