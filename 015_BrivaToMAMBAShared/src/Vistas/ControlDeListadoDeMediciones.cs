using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using Syncfusion.UI.Xaml.Grid;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Listado de las líneas de medición de la descomposición seleccionada en el documento activo.
	/// </summary>
	public class ControlDeListadoDeMediciones : UserControl
	{
		/// <summary>
		/// Lo seleccionado en el documento activo; su última descomposición es la asociada al listado.
		/// </summary>
		public static readonly DependencyProperty ObjetoSeleccionadoProperty = DependencyProperty.Register(nameof(ObjetoSeleccionado), typeof(IEnumerable<object>), typeof(ControlDeListadoDeMediciones), new PropertyMetadata(null, (remitente, argumentosDelEvento) => ((ControlDeListadoDeMediciones)remitente).AlCambiarObjetoSeleccionado()));

		/// <summary>
		/// Se gatilla al pedir la exportación del listado a Excel; el remitente es el control.
		/// </summary>
		public static event EventHandler EventoDeExportaciónAExcel;

		public RejillaDeDatos Listado { get; } = new RejillaDeDatos();

		public IEnumerable<object> ObjetoSeleccionado
		{
			get => (IEnumerable<object>)GetValue(ObjetoSeleccionadoProperty);
			set => SetValue(ObjetoSeleccionadoProperty, value);
		}

		/// <summary>
		/// La descomposición cuyas mediciones se listan; se conserva mientras no se seleccione otra.
		/// </summary>
		public Descomposición DescomposiciónAsociada { get; private set; }

		/// <summary>
		/// Comando para deshacer la selección del listado.
		/// </summary>
		public ICommand Deseleccionar => new ComandoDelegado(cualquierParámetro => Listado.SelectionController.ClearSelections());

		public ControlDeListadoDeMediciones()
		{
			SetBinding(ObjetoSeleccionadoProperty, new Binding("DocumentoActivo.ObjetoSeleccionado"));
			Listado.ContextMenu = RejillaDeDatos.CrearMenúDeExportación(Utilities.Recursos.Resources.MAMBAshared_Xaml_ControlDeListadoDeEntidades_MenuContextualExportarAExcelTítulo, () => EventoDeExportaciónAExcel?.Invoke(this, EventArgs.Empty));
			Content = Listado;
		}

		private void AlCambiarObjetoSeleccionado()
		{
			if (ObjetoSeleccionado?.OfType<Descomposición>().LastOrDefault() is Descomposición descomposición)
			{
				DescomposiciónAsociada = descomposición;
				Listado.ItemsSource = descomposición.Mediciones;
			}
		}
	}
}
