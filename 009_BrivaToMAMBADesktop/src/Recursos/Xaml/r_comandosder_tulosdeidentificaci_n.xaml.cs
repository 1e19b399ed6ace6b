/*
 * Code-behind for a ribbon control that lists a document's identification labels and displays the
 * selected one. Assigning DocumentoActivo makes the master-slave collection follow the document's
 * RótulosDeIdentificación list. It also binds RótuloSeleccionado one way to the document's
 * RótuloDeIdentificaciónSeleccionado property. Whenever RótuloSeleccionado changes, the
 * selectorDeRótulo label is rebound to that label's Valor, or set to the resource text for none
 * when the value is null. Because the selection binding is created inside the document callback,
 * the label only tracks a selection after some document has been assigned.
 */
using BrivaTo.MAMBA.Desktop.Recursos;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using IX.Observable;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
	public partial class ComandosDeRótulosDeIdentificación
	{
		#region Constructor

		public ComandosDeRótulosDeIdentificación()
		{
			// The collection is built ahead of InitializeComponent, so the XAML finds it set when
			// it loads.
			ColecciónVirtualizadaDeDatos = new ObservableMasterSlaveCollection<RótuloDeIdentificación>();

			InitializeComponent();
		}

		#endregion

		#region Propiedades relacionadas con XAML

		#region DocumentoActivo

		public static readonly DependencyProperty DocumentoActivoProperty = DependencyProperty.Register(nameof(DocumentoActivo), typeof(Documento), typeof(ComandosDeRótulosDeIdentificación), new PropertyMetadata(null, new PropertyChangedCallback(DocumentoActivoPropertyChanged)));

		public Documento DocumentoActivo { get => (Documento)GetValue(DocumentoActivoProperty); set => SetValue(DocumentoActivoProperty, value); }

		#endregion DocumentoActivo

		#region RótuloSeleccionado

		public static readonly DependencyProperty RótuloSeleccionadoProperty = DependencyProperty.Register(nameof(RótuloSeleccionado), typeof(RótuloDeIdentificación), typeof(ComandosDeRótulosDeIdentificación), new PropertyMetadata(null, new PropertyChangedCallback(RótuloSeleccionadoPropertyChanged)));

		public RótuloDeIdentificación RótuloSeleccionado { get => (RótuloDeIdentificación)GetValue(RótuloSeleccionadoProperty); set => SetValue(RótuloSeleccionadoProperty, value); }

		#endregion RótuloSeleccionado

		#endregion Propiedades relacionadas con XAML

		#region Métodos de eventos

		private static void DocumentoActivoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
		{
			ComandosDeRótulosDeIdentificación comandosDeRótulosDeIdentificación = remitente as ComandosDeRótulosDeIdentificación;

			// When the new value is null the block is skipped, and the old master list and
			// selection binding remain.
			if (argumentosDelEvento.NewValue is Documento valorNuevo)
			{
				comandosDeRótulosDeIdentificación.ColecciónVirtualizadaDeDatos.SetMasterList(valorNuevo.DatosGenerales.RótulosDeIdentificación);
				// The binding source is the document instance, so switching documents redirects
				// RótuloSeleccionado to the new one's selection. OneWay keeps this binding from
				// writing back to the document.
				BindingOperations.SetBinding(comandosDeRótulosDeIdentificación, RótuloSeleccionadoProperty, new Binding("RótuloDeIdentificaciónSeleccionado") { IsAsync = false, Mode = BindingMode.OneWay, Source = valorNuevo, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
			};
		}

		private static void RótuloSeleccionadoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
		{
			ComandosDeRótulosDeIdentificación comandosDeRótulosDeIdentificación = remitente as ComandosDeRótulosDeIdentificación;
			RótuloDeIdentificación rótuloSeleccionado = argumentosDelEvento.NewValue as RótuloDeIdentificación;

			// A live binding to Valor updates the ribbon label if the selected label's value
			// changes afterward. On null, assigning Label directly removes that binding and shows
			// the text for none.
			if (rótuloSeleccionado != null)
				BindingOperations.SetBinding(comandosDeRótulosDeIdentificación.selectorDeRótulo, Syncfusion.Windows.Tools.Controls.RibbonItemsControl.LabelProperty, new Binding("Valor") { IsAsync = false, Mode = BindingMode.OneWay, Source = rótuloSeleccionado, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
			else
				comandosDeRótulosDeIdentificación.selectorDeRótulo.Label = Recursos.Resources.MAMBAdesktop_General_CualquierClase_Ninguno;
		}

		#endregion Métodos de eventos
		
		#region Propiedades

		/// <summary>
		/// The shown code sets this once in the constructor. Later documents only change its master
		/// list.
		/// </summary>
		public ObservableMasterSlaveCollection<RótuloDeIdentificación> ColecciónVirtualizadaDeDatos { get; private set; }

		#endregion Propiedades
	}
}
