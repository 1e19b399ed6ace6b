/*
 * Code-behind for a user control that shows the prices of the selected concept. Setting
 * ConceptoSeleccionado runs a static change callback, which points the control's master-slave
 * collection at that concept's Precios list. The collection object stays the same for the
 * control's lifetime, and only its master list changes.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos;
using IX.Observable;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
	public partial class ComandosDePreciosDeConceptos: UserControl
	{
		#region Constructores

		public ComandosDePreciosDeConceptos()
		{
			// The collection is built before InitializeComponent, so it already exists when the
			// XAML reads it. It uses the current synchronization context, or a new default one
			// when there is none.
			ColecciónVirtualizadaDeDatos = new ObservableMasterSlaveCollection<Precio>(SynchronizationContext.Current ?? new SynchronizationContext(), true);

			InitializeComponent();
		}

		#endregion

		#region Propiedades relacionadas con XAML

		#region ConceptoSeleccionado

		public static readonly DependencyProperty ConceptoSeleccionadoProperty = DependencyProperty.Register(nameof(ConceptoSeleccionado), typeof(Concepto), typeof(ComandosDePreciosDeConceptos), new PropertyMetadata(null, new PropertyChangedCallback(ConceptoSeleccionadoPropertyChanged)));

		public Concepto ConceptoSeleccionado { get => (Concepto)GetValue(ConceptoSeleccionadoProperty); set => SetValue(ConceptoSeleccionadoProperty, value); }

		#endregion ConceptoSeleccionado

		#endregion Propiedades relacionadas con XAML

		#region Métodos de eventos

		private static void ConceptoSeleccionadoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
		{
			ComandosDePreciosDeConceptos comandosDePreciosDeConceptos = remitente as ComandosDePreciosDeConceptos;

			// A null new value fails the pattern match, so clearing the selection leaves the
			// previous concept's prices as the master list.
			if (argumentosDelEvento.NewValue is Concepto conceptoSeleccionado)
				comandosDePreciosDeConceptos.ColecciónVirtualizadaDeDatos.SetMasterList(conceptoSeleccionado.Precios);
		}

		#endregion Métodos de eventos
		
		#region Propiedades

		/// <summary>
		/// The shown code assigns this only in the constructor. A new concept changes its master
		/// list, not the collection object.
		/// </summary>
		public ObservableMasterSlaveCollection<Precio> ColecciónVirtualizadaDeDatos { get; private set; }

		#endregion Propiedades
	}
}
