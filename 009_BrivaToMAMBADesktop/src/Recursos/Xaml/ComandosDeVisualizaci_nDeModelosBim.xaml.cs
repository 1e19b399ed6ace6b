using BrivaTo.MAMBA.Desktop.Clases.VistasModelo;
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para ComandosDeVisualizaciónDeModelosBim.xaml
    /// </summary>
    public partial class ComandosDeVisualizaciónDeModelosBim : UserControl
    {
        #region DEPENDENCY_PROPERTIES
        /// <summary>
        /// Identificador de la propiedad "DocumentoActivo".
        /// </summary>
        public static readonly DependencyProperty DocumentoProperty = DependencyProperty.Register("DocumentoActivo", typeof(Documento), typeof(ComandosDeVisualizaciónDeModelosBim), new PropertyMetadata(default, DocumentoPropertyChanged));

        /// <summary>
        /// <inheritdoc cref="DocumentoProperty" path="//summary"/>
        /// </summary>
        public Documento DocumentoActivo
        {
            get => (Documento)GetValue(DocumentoProperty);
            set => SetValue(DocumentoProperty, value);
        }

        /// <summary>
        /// Acción que se ejcuta cuando se cambia el documento activo.
        /// </summary>
        /// <param name="remitente">
        /// Representa el objeto que está modificado.
        /// </param>
        /// <param name="argumentosDelEvento">
        /// Representa los argumentos del evento.
        /// </param>
        private static void DocumentoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
        {
            // Detaches handlers from the previous document before attaching to the new one, so a
            // replaced document no longer drives this panel.
            if (remitente is not ComandosDeVisualizaciónDeModelosBim _controlDeUsuario) return;

            if (argumentosDelEvento.OldValue is Documento _documentoAnterior)
            {
                _documentoAnterior.ModelosBim.CollectionChanged -= _controlDeUsuario.ModelosBim_CollectionChanged;
                _documentoAnterior.EventoDeCambioDeObjetoSeleccionado -= _controlDeUsuario.Documento_EventoDeCambioDeObjetoSeleccionado;
                _documentoAnterior.AlmacénDeElementosBim.Selección.EventoDeEstadoDeElementosBimCambiado -= _controlDeUsuario.OcultaciónORestablecimientoDeElementosIfc;
            }

            if (argumentosDelEvento.NewValue is Documento _documento)
            {
                _documento.ModelosBim.CollectionChanged += _controlDeUsuario.ModelosBim_CollectionChanged;
                _documento.EventoDeCambioDeObjetoSeleccionado += _controlDeUsuario.Documento_EventoDeCambioDeObjetoSeleccionado;
                _documento.AlmacénDeElementosBim.Selección.EventoDeEstadoDeElementosBimCambiado += _controlDeUsuario.OcultaciónORestablecimientoDeElementosIfc;

                // The panel is enabled only while the document has at least one model; a null
                // document leaves the last state unchanged.
                _controlDeUsuario.panelDeComandos.IsEnabled =
                _documento.ModelosBim.Any();
            }
        }
        #endregion DEPENDENCY_PROPERTIES

        #region EVENTOS_XAML
        /// <summary>
        /// Una acción que se realiza cuando cambia la colección <see cref="Documento.ModelosBim"/>.
        /// </summary>
        /// <param name="remitente">
        /// Representa el objeto que está siendo modificado.
        /// </param>
        /// <param name="argumentosDelEvento">
        /// Información sobre la modificación.
        /// </param>
        private void ModelosBim_CollectionChanged(object remitente, System.Collections.Specialized.NotifyCollectionChangedEventArgs argumentosDelEvento)
        {
            // The collection may change off the UI thread, so the enable state is set through the
            // dispatcher.
            if (remitente is IEnumerable<MetadatosDeModeloBim> _modelosBim)
            {
                Dispatcher.Invoke(() => panelDeComandos.IsEnabled = _modelosBim.Any());
            }
        }

        /// <summary>
        /// Evento que se desencadena cuando cambia el objeto seleccionado en el documento.
        /// </summary>
        /// <param name="e">
        /// El documento que ha cambiado su objeto seleccionado.
        /// </param>
        /// <param name="__">
        /// Contiene los argumentos del evento que ha cambiado.
        /// </param>
        private void Documento_EventoDeCambioDeObjetoSeleccionado(object e, ArgumentosDelEventoDeObjetoModificado __)
            => e = Dispatcher.InvokeAsync(HayObjetosSeleccionados);

        /// <summary>
        /// Comprueba si hay objetos seleccionados.
        /// </summary>
        private bool HayObjetosSeleccionados()
        {
            // A null active document counts as nothing selected, which disables zoom-to-selection.
            bool _hayObjetosSeleccionados = DocumentoActivo?.AlmacénDeElementosBim.Selección.ObtenerElementosNativosSeleccionados().Any() ?? false;
            botónZoomSelección.IsEnabled = _hayObjetosSeleccionados;
            return _hayObjetosSeleccionados;
        }

        /// <summary>
        /// The sender can be either a Documento or a SelecciónDeElementosBim; any other type throws
        /// inside the dispatched action.
        /// </summary>
        private void OcultaciónORestablecimientoDeElementosIfc(object remitente, EventArgs argumentosDelEvento)
        {
            Dispatcher.InvokeAsync(() =>
            {
                Documento _documento = (remitente as Documento) ?? ((SelecciónDeElementosBim)remitente).Documento;

                // Events from a document that is no longer active are ignored. Restore is enabled
                // only when some element is forced shown or hidden by isolation.
                if (DocumentoActivo == _documento)
                { botónRestablecer.IsEnabled = (_documento.AlmacénDeElementosBim.Selección.ObtenerEstado() & (int)(TipoDeEstado.Aislado | TipoDeEstado.Oculto)) != default; }
            });
        }

        /// <summary>
        /// The value is rounded and pushed to the source only when dragging ends, for example
        /// 0.4567 becomes 0.46.
        /// </summary>
        private void Slider_DragCompleted(object remitente, DragCompletedEventArgs argumentosDelEvento)
        {
            if (remitente is not Slider _slider) return;

            BindingExpression _be = _slider.GetBindingExpression(Slider.ValueProperty);

            if (_be is not null)
            {
                _slider.Value = Math.Round(_slider.Value, 2);
                _be.UpdateSource();
            }
        }
        #endregion EVENTOS_XAML

        #region CONSTRUCTORES
        public ComandosDeVisualizaciónDeModelosBim()
        {
            InitializeComponent();
        }
        #endregion CONSTRUCTORES
    }
}
