/*
 * Lists the locations of what is selected in the active document. A dependency property is bound
 * to DocumentoActivo.ObjetoSeleccionado, and its change callback refills a list box from the
 * selected items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BrivaTo.MAMBA.Library.Clases.Modelos;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Las ubicaciones del concepto o la entidad seleccionados en el documento activo.
	/// </summary>
	public class ControlDeMapa : UserControl
	{
		public static readonly DependencyProperty ObjetoSeleccionadoProperty = DependencyProperty.Register(nameof(ObjetoSeleccionado), typeof(IEnumerable<object>), typeof(ControlDeMapa), new PropertyMetadata(null, (remitente, argumentosDelEvento) => ((ControlDeMapa)remitente).AlCambiarObjetoSeleccionado()));

		private readonly ListBox listadoDeUbicaciones = new ListBox();

		public IEnumerable<object> ObjetoSeleccionado
		{
			get => (IEnumerable<object>)GetValue(ObjetoSeleccionadoProperty);
			set => SetValue(ObjetoSeleccionadoProperty, value);
		}

		public ControlDeMapa()
		{
			Focusable = true;
			SetBinding(ObjetoSeleccionadoProperty, new Binding("DocumentoActivo.ObjetoSeleccionado"));
			Content = listadoDeUbicaciones;
		}

		private void AlCambiarObjetoSeleccionado()
		{
			// Only the first item counts: a Concepto gives its Ubicaciones and an Entidad its
			// UbicacionesDeEntidad. Any other item, an empty selection or null leaves the list
			// without a source.
			object seleccionado = ObjetoSeleccionado?.FirstOrDefault();
			listadoDeUbicaciones.ItemsSource = seleccionado is Concepto concepto ? concepto.Ubicaciones : seleccionado is Entidad entidad ? entidad.UbicacionesDeEntidad : null;
		}
	}
}
