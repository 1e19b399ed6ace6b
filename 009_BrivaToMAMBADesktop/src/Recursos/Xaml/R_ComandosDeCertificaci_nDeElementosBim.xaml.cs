/*
 * Keeps a certify button enabled only while the list of decompositions for the selected BIM
 * elements has items and the active document has an active certification. Whenever DocumentoActivo
 * changes, the control moves three subscriptions from the old document to the new one:
 * certification collection changes, active-certification changes and BIM selection changes. Each
 * of these handlers recomputes the button's enabled state with the same rule. A selection change
 * also reloads the decompositions for the selected element ids. When a percent box loses focus,
 * its value is divided by 100 and sent to certify either one decomposition or the whole active
 * certification, limited to the ids of the selected elements.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Syncfusion.Windows.Shared;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    public partial class ComandosDeCertificaciónDeElementosBim : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registering with a change callback makes the event wiring follow whichever document is
        /// bound, not just the first one.
        /// </summary>
        public static readonly DependencyProperty DocumentoActivoProperty = DependencyProperty.Register(nameof(DocumentoActivo), typeof(Documento), typeof(ComandosDeCertificaciónDeElementosBim), new PropertyMetadata(default, DocumentoActivoPropertyChanged));
        public event PropertyChangedEventHandler? PropertyChanged;


        public Documento DocumentoActivo { get => (Documento)GetValue(DocumentoActivoProperty); set => SetValue(DocumentoActivoProperty, value); }


        /// <summary>
        /// Unsubscribing from the old document first stops a replaced document from still updating
        /// this view. A null old or new value is skipped, so both the first assignment and clearing
        /// the property work.
        /// </summary>
        private static void DocumentoActivoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
        {
            if (remitente is ComandosDeCertificaciónDeElementosBim vista)
            {
                if (argumentosDelEvento.OldValue is Documento documentoAnterior)
                {
                    documentoAnterior.Certificaciones.ColecciónDeCertificaciones.CollectionChanged -= vista.ColecciónDeCertificaciones_CollectionChanged;
                    documentoAnterior.Certificaciones.EventoDeCertificaciónActivaModificada -= vista.Certificaciones_EventoDeCertificaciónActivaModificada;
                    documentoAnterior.AlmacénDeElementosBim.Selección.EventoDeSelecciónBimModificada -= vista.Selección_EventoDeSelecciónCambiada;
                }
                if (argumentosDelEvento.NewValue is Documento documentoNuevo)
                {
                    documentoNuevo.Certificaciones.ColecciónDeCertificaciones.CollectionChanged += vista.ColecciónDeCertificaciones_CollectionChanged;
                    documentoNuevo.Certificaciones.EventoDeCertificaciónActivaModificada += vista.Certificaciones_EventoDeCertificaciónActivaModificada;
                    documentoNuevo.AlmacénDeElementosBim.Selección.EventoDeSelecciónBimModificada += vista.Selección_EventoDeSelecciónCambiada;
                }
            }
        }

        /// <summary>
        /// Adding or removing certifications can change whether one is active, so the button state
        /// is recomputed here.
        /// </summary>
        private void ColecciónDeCertificaciones_CollectionChanged(object? remitente, NotifyCollectionChangedEventArgs argumentosDelEvento)
        {
            botónCertificarElementosBim.IsEnabled = colecciónDeDescomposicionesDeElementosBimSeleccionados.HasItems && DocumentoActivo.Certificaciones.CertificaciónActiva is not null;
        }

        private void Certificaciones_EventoDeCertificaciónActivaModificada(object? remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEvento)
        {
            botónCertificarElementosBim.IsEnabled = colecciónDeDescomposicionesDeElementosBimSeleccionados.HasItems && DocumentoActivo.Certificaciones.CertificaciónActiva is not null;
        }


        /// <summary>
        /// The update goes through the Dispatcher because it touches UI controls. InvokeAsync
        /// queues the work, so this handler returns before the list is refreshed.
        /// </summary>
        private void Selección_EventoDeSelecciónCambiada(object? e, EventArgs _)
        {
            e = this.Dispatcher.InvokeAsync(() =>
            {
                // ItemsSource is replaced before the enabled state is computed, so HasItems
                // reflects the new list.
                colecciónDeDescomposicionesDeElementosBimSeleccionados.ItemsSource = DocumentoActivo.Conceptos.ObtenerDescomposicionesPorElementoBim(DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerIdentificadoresDeElementosSeleccionados());
                botónCertificarElementosBim.IsEnabled = colecciónDeDescomposicionesDeElementosBimSeleccionados.HasItems && DocumentoActivo.Certificaciones.CertificaciónActiva is not null;
            });
        }

        /// <summary>
        /// Handles the per-row percent box, whose DataContext is expected to be a Descomposición.
        /// Nothing happens unless there is a value, that row context and an active certification.
        /// </summary>
        private void PercentTextBox_LostFocus(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            if (remitente is PercentTextBox caja)
            {
                if (caja.PercentValue.HasValue)
                {
                    var descomposiciónFocalizada = caja.DataContext as Descomposición;
                    if(descomposiciónFocalizada is not null)
                    {
                        if (DocumentoActivo.Certificaciones.CertificaciónActiva is not null)
                        {
                            // The button is disabled while the certification task runs and is
                            // re-enabled by the task's completion handler.
                            botónCertificarElementosBim.IsEnabled = false;
                            // For example, an entered 40 becomes 0.40m. The selected ids are
                            // materialized with ToList before being passed to the task.
                            TareaAsíncrona tarea = descomposiciónFocalizada.CertificarPorcentajeAOrigen(DocumentoActivo.Certificaciones.CertificaciónActiva!, (decimal)caja.PercentValue.Value / 100, DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerIdentificadoresDeElementosSeleccionados().ToList());
                            // The completion callback reapplies the usual enablement rule through
                            // the Dispatcher, because it sets a control's property.
                            tarea.EventoDeFinalizaciónDeTarea += (_,_) => { Dispatcher.Invoke(() => botónCertificarElementosBim.IsEnabled = colecciónDeDescomposicionesDeElementosBimSeleccionados.HasItems && DocumentoActivo.Certificaciones.CertificaciónActiva is not null); };
                            // The completion handler is attached only after the call returns, so a
                            // task that has already finished gets its button state restored here
                            // instead.
                            if (tarea.Finalizada)
                            {                               
                                botónCertificarElementosBim.IsEnabled = colecciónDeDescomposicionesDeElementosBimSeleccionados.HasItems && DocumentoActivo.Certificaciones.CertificaciónActiva is not null;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Applies one percentage to the active certification as a whole for the selected elements.
        /// The box is then emptied so it shows no value afterward. For example, 25 is sent as
        /// 0.25m.
        /// </summary>
        private void CajaDePorcentajeAOrigen_LostFocus(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            if (remitente is PercentTextBox caja)
            {
                if (caja.PercentValue.HasValue)
                {
                    if (DocumentoActivo.Certificaciones.CertificaciónActiva is not null)
                    {
                        DocumentoActivo.Certificaciones.CertificaciónActiva.CertificarPorcentajeAOrigen((decimal)caja.PercentValue.Value / 100, DocumentoActivo.AlmacénDeElementosBim.Selección.ObtenerIdentificadoresDeElementosSeleccionados().ToList());
                        caja.PercentValue = null;
                        caja.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged once for each name passed in, in order. Passing no names raises
        /// nothing.
        /// </summary>
        public void NotificarAVistaCambioEnLaPropiedad(params string[] nombresDePropiedades)
        {
            foreach (string nombre in nombresDePropiedades)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nombre));
            }
        }

        public ComandosDeCertificaciónDeElementosBim()
        {
            InitializeComponent();
        }
    }
}
