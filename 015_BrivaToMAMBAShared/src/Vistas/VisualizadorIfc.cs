using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using VisualizadorWPF;

namespace BrivaTo.MAMBA.Shared.Recursos.Xaml
{
	/// <summary>
	/// Visor 3D de los modelos BIM del documento activo, sobre el Visualizador. Carga cada modelo en
	/// cuanto está procesado, sigue los cambios de estado de los elementos BIM del documento
	/// (aislados, ocultos) y atiende las órdenes de zoom y de la caja de sección.
	/// </summary>
	public class VisualizadorIfc : UserControl
	{
		public static readonly DependencyProperty DocumentoProperty = DependencyProperty.Register(nameof(Documento), typeof(Documento), typeof(VisualizadorIfc), new PropertyMetadata(null, AlCambiarDocumento));

		public Visualizador Visualizador { get; } = new Visualizador();

		private readonly HashSet<MetadatosDeModeloBim> modelosCargados = new HashSet<MetadatosDeModeloBim>();

		public Documento Documento
		{
			get => (Documento)GetValue(DocumentoProperty);
			set => SetValue(DocumentoProperty, value);
		}

		public VisualizadorIfc()
		{
			SetBinding(DocumentoProperty, new Binding("DocumentoActivo"));
			Visualizador.EventoDeVisualizadorInicializado += (remitente, argumentosDelEvento) => CargarModelos();
			Content = Visualizador;
		}

		public void ZoomExtensión() => Visualizador.ZoomExtension();

		public void ZoomVentana() => Visualizador.ZoomVentana();

		public void ZoomSelección()
		{
			if (Documento != null)
			{
				Visualizador.ZoomSeleccion(Documento.AlmacénDeElementosBim.Selección.ObtenerIdentificadoresDeElementosSeleccionados().ToList());
			}
		}

		public void AlinearCajaDeSección() => Visualizador.GestorCajaSeccion?.AlinearCajaSeccion();

		private static void AlCambiarDocumento(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
		{
			var visor = (VisualizadorIfc)remitente;
			if (argumentosDelEvento.OldValue is Documento documentoAnterior)
			{
				documentoAnterior.AlmacénDeElementosBim.Selección.EventoDeEstadoDeElementosBimCambiado -= visor.AlCambiarEstadoDeElementosBim;
				documentoAnterior.ModelosBim.CollectionChanged -= visor.ModelosBim_CollectionChanged;
			}
			if (argumentosDelEvento.NewValue is Documento documento)
			{
				documento.AlmacénDeElementosBim.Selección.EventoDeEstadoDeElementosBimCambiado += visor.AlCambiarEstadoDeElementosBim;
				documento.ModelosBim.CollectionChanged += visor.ModelosBim_CollectionChanged;
				visor.SeguirModelos(documento.ModelosBim);
			}
		}

		private void ModelosBim_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEvento)
		{
			SeguirModelos(argumentosDelEvento.NewItems?.OfType<MetadatosDeModeloBim>() ?? Enumerable.Empty<MetadatosDeModeloBim>());
		}

		/// <summary>
		/// Carga los modelos ya procesados y vuelve a intentarlo cada vez que cambia uno de ellos.
		/// </summary>
		private void SeguirModelos(IEnumerable<MetadatosDeModeloBim> modelos)
		{
			foreach (MetadatosDeModeloBim modelo in modelos)
			{
				modelo.PropertyChanged -= Modelo_PropertyChanged;
				modelo.PropertyChanged += Modelo_PropertyChanged;
			}
			CargarModelos();
		}

		private void Modelo_PropertyChanged(object remitente, System.ComponentModel.PropertyChangedEventArgs argumentosDelEvento) => CargarModelos();

		/// <summary>
		/// Pasa al Visualizador, una sola vez, cada modelo del documento que ya tiene su modelo nativo
		/// en memoria. Antes de que el Visualizador esté inicializado no pasa ninguno.
		/// </summary>
		private void CargarModelos()
		{
			Dispatcher.InvokeAsync(() =>
			{
				foreach (MetadatosDeModeloBim modelo in Documento?.ModelosBim.Where(cualquierModelo => cualquierModelo.PosiciónDeMemoria.HasValue).ToList() ?? new List<MetadatosDeModeloBim>())
				{
					if (Visualizador.estaInicializado && modelosCargados.Add(modelo))
					{
						Visualizador.InsertarModeloIfc(modelo.NombreDeArchivo, (ulong)modelo.PosiciónDeMemoria.Value);
					}
				}
			});
		}

		/// <summary>
		/// Vuelve a mostrar todo y aplica de nuevo el aislamiento y la ocultación de los elementos
		/// cuyo estado está alterado en alguno de los modelos del documento.
		/// </summary>
		private void AlCambiarEstadoDeElementosBim(object remitente, EventArgs argumentosDelEvento)
		{
			Dispatcher.InvokeAsync(() =>
			{
				if (Documento == null || Visualizador.GestorEstilo == null)
				{
					return;
				}
				var selección = Documento.AlmacénDeElementosBim.Selección;
				var modelos = Documento.ModelosBim.Select(cualquierModelo => cualquierModelo.ObtenerModeloNativo()).ToList();
				var alterados = selección.ObtenerElementosConEstadoAlterado().Distinct().ToList();
				var aislados = alterados.Where(identificador => modelos.Any(modelo => selección.EstáAislado(modelo, identificador))).ToList();
				var ocultos = alterados.Where(identificador => modelos.Any(modelo => selección.EstáOculto(modelo, identificador))).ToList();
				Visualizador.GestorEstilo.RestablecerVisibilidad();
				if (aislados.Any())
				{
					Visualizador.GestorEstilo.AislarElementos(aislados);
				}
				if (ocultos.Any())
				{
					Visualizador.GestorEstilo.OcultarElementos(ocultos);
				}
			});
		}
	}
}
