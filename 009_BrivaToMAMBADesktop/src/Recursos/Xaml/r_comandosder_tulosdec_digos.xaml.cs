/*
 * Code-behind for a ribbon control that lists a document's code labels and shows the selected one.
 * Setting DocumentoActivo points the master-slave collection at the document's RótulosDeCódigos
 * list. It also binds RótuloSeleccionado one way to the document's RótuloDeCódigosSeleccionado
 * property. Each change to RótuloSeleccionado then rebinds the selectorDeRótulo label to the new
 * label's Valor, or shows the resource text for none when it is null. The selection therefore
 * follows the document only after a document has been set.
 */
using BrivaTo.MAMBA.Desktop.Recursos;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using IX.Observable;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
	public partial class ComandosDeRótulosDeCódigos
	{
		#region Constructor

		public ComandosDeRótulosDeCódigos()
		{
			// The collection is created before InitializeComponent, so it exists when the XAML
			// reads it.
			ColecciónVirtualizadaDeDatos = new ObservableMasterSlaveCollection<RótuloDeCódigo>();

			InitializeComponent();
		}

		#endregion

		#region Propiedades relacionadas con XAML

		#region DocumentoActivo

		public static readonly DependencyProperty DocumentoActivoProperty = DependencyProperty.Register(nameof(DocumentoActivo), typeof(Documento), typeof(ComandosDeRótulosDeCódigos), new PropertyMetadata(null, new PropertyChangedCallback(DocumentoActivoPropertyChanged)));

		public Documento DocumentoActivo { get => (Documento)GetValue(DocumentoActivoProperty); set => SetValue(DocumentoActivoProperty, value); }

		#endregion DocumentoActivo

		#region RótuloSeleccionado

		public static readonly DependencyProperty RótuloSeleccionadoProperty = DependencyProperty.Register(nameof(RótuloSeleccionado), typeof(RótuloDeCódigo), typeof(ComandosDeRótulosDeCódigos), new PropertyMetadata(null, new PropertyChangedCallback(RótuloSeleccionadoPropertyChanged)));

		public RótuloDeCódigo RótuloSeleccionado { get => (RótuloDeCódigo)GetValue(RótuloSeleccionadoProperty); set => SetValue(RótuloSeleccionadoProperty, value); }

		#endregion RótuloSeleccionado

		#endregion Propiedades relacionadas con XAML

		#region Métodos de eventos

		private static void DocumentoActivoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
		{
			ComandosDeRótulosDeCódigos comandosDeRótulosDeCódigos = remitente as ComandosDeRótulosDeCódigos;

			// A null document is ignored, so the previous list and selection binding stay in
			// place.
			if (argumentosDelEvento.NewValue is Documento valorNuevo)
			{
				comandosDeRótulosDeCódigos.ColecciónVirtualizadaDeDatos.SetMasterList(valorNuevo.DatosGenerales.RótulosDeCódigos);
				// Each new document replaces the earlier binding on RótuloSeleccionado. Because
				// the binding is OneWay, a value set on this property is not written back to the
				// document through it.
				BindingOperations.SetBinding(comandosDeRótulosDeCódigos, RótuloSeleccionadoProperty, new Binding("RótuloDeCódigosSeleccionado") { IsAsync = false, Mode = BindingMode.OneWay, Source = valorNuevo, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
			};
		}

		private static void RótuloSeleccionadoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
		{
			ComandosDeRótulosDeCódigos comandosDeRótulosDeCódigos = remitente as ComandosDeRótulosDeCódigos;
			RótuloDeCódigo rótuloSeleccionado = argumentosDelEvento.NewValue as RótuloDeCódigo;

			// Binding the Label to Valor, instead of copying it, keeps the ribbon text current if
			// the label's value changes later. In the null branch, setting Label directly replaces
			// any earlier Valor binding on it.
			if (rótuloSeleccionado != null)
				BindingOperations.SetBinding(comandosDeRótulosDeCódigos.selectorDeRótulo, Syncfusion.Windows.Tools.Controls.RibbonItemsControl.LabelProperty, new Binding("Valor") { IsAsync = false, Mode = BindingMode.OneWay, Source = rótuloSeleccionado, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
			else
				comandosDeRótulosDeCódigos.selectorDeRótulo.Label = Recursos.Resources.MAMBAdesktop_General_CualquierClase_Ninguno;
		}

		#endregion Métodos de eventos
		
		#region Propiedades

		/// <summary>
		/// The shown code assigns this only in the constructor. A new document swaps its master
		/// list rather than the object.
		/// </summary>
		public ObservableMasterSlaveCollection<RótuloDeCódigo> ColecciónVirtualizadaDeDatos { get; private set; }

		#endregion Propiedades
	}
}
