using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BrivaTo.MAMBA.Desktop.Clases.VistasModelo;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
	/// <summary>
	/// Lógica de interacción para ControlDeVentanasAcoplables.xaml: las paletas acoplables de la
	/// ventana principal y una ventana de documento por cada documento abierto.
	/// </summary>
	public partial class ControlDeVentanasAcoplables : UserControl
	{
		/// <summary>
		/// Se gatilla cuando el gestor de ventanas acoplables está cargado y puede recibir documentos.
		/// </summary>
		public event EventoDeObjetoModificado EventoDeControlDeVentanasAcoplablesDisponible;

		public ControlDeVentanasAcoplables()
		{
			InitializeComponent();
			DataContextChanged += (remitente, argumentosDelEvento) =>
			{
				if (argumentosDelEvento.OldValue is MAMBAdesktopVM vistaModeloAnterior)
				{
					vistaModeloAnterior.DocumentosAbiertos.CollectionChanged -= DocumentosAbiertos_CollectionChanged;
				}
				if (argumentosDelEvento.NewValue is MAMBAdesktopVM vistaModelo)
				{
					vistaModelo.DocumentosAbiertos.CollectionChanged += DocumentosAbiertos_CollectionChanged;
				}
			};
		}

		private void GestorDeVentanasAcoplables_Loaded(object remitente, RoutedEventArgs argumentosDelEvento)
		{
			EventoDeControlDeVentanasAcoplablesDisponible?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(GestorDeVentanasAcoplables), typeof(ControlDeVentanasAcoplables), null, GestorDeVentanasAcoplables));
		}

		/// <summary>
		/// Cada documento que se abre recibe su ventana de documento, registrada en la vista modelo;
		/// la de cada documento que se cierra se quita.
		/// </summary>
		private void DocumentosAbiertos_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEvento)
		{
			Dispatcher.Invoke(() =>
			{
				var vistaModelo = (MAMBAdesktopVM)DataContext;
				foreach (Documento documentoCerrado in vistaModelo.DiccionarioDeControlesDeDocumento.Keys.Except(vistaModelo.DocumentosAbiertos).ToList())
				{
					if (vistaModelo.DiccionarioDeControlesDeDocumento.TryRemove(documentoCerrado, out ControlDeGestorDeVentanasDeDocumento controlCerrado))
					{
						GestorDeVentanasAcoplables.Children.Remove(controlCerrado);
					}
				}
				foreach (Documento documentoAbierto in vistaModelo.DocumentosAbiertos.Where(documento => !vistaModelo.DiccionarioDeControlesDeDocumento.ContainsKey(documento)).ToList())
				{
					var controlDeDocumento = new ControlDeGestorDeVentanasDeDocumento(documentoAbierto) { DataContext = vistaModelo };
					DockingManager.SetState(controlDeDocumento, DockState.Document);
					vistaModelo.DiccionarioDeControlesDeDocumento[documentoAbierto] = controlDeDocumento;
					GestorDeVentanasAcoplables.Children.Add(controlDeDocumento);
				}
			});
		}
	}
}
