/*
 * Connects three toggle buttons to two flags on the active document that choose the price-bank
 * path: UtilizarRutaDeBancoDePrecios, UtilizarRutaDeCapítulos, or the default when both are false.
 * Data flows both ways. When either flag changes on the document, all three buttons are
 * re-checked, and when a button is checked, the matching flags are written back. Changing
 * DocumentoActivo moves the PropertyChanged subscription to the new document and syncs the buttons
 * at once.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{

    public partial class ComandosDeConfiguraciónDeRutaDeBancoDePreciosDeAplicación : UserControl
    {
        public static readonly DependencyProperty DocumentoActivoProperty = DependencyProperty.Register(nameof(DocumentoActivo), typeof(Documento), typeof(ComandosDeConfiguraciónDeRutaDeBancoDePreciosDeAplicación), new PropertyMetadata(default, DocumentoActivoPropertyChanged));
        public Documento DocumentoActivo { get => (Documento)GetValue(DocumentoActivoProperty); set => SetValue(DocumentoActivoProperty, value); }
        private static void DocumentoActivoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
        {
            if (remitente is ComandosDeConfiguraciónDeRutaDeBancoDePreciosDeAplicación vista)
            {
                if (argumentosDelEvento.OldValue is Documento documentoAnterior)
                {
                    documentoAnterior.PropertyChanged -= vista.Documento_PropertyChanged; 
                }
                if (argumentosDelEvento.NewValue is Documento documentoNuevo)
                {
                    documentoNuevo.PropertyChanged += vista.Documento_PropertyChanged; 
                   // Syncs the buttons immediately, because no PropertyChanged will fire for
                   // values the new document already has.
                   vista.botónRutaBancoDePrecios.IsChecked = documentoNuevo.UtilizarRutaDeBancoDePrecios;
                   vista.botónRutaConceptosVinculados.IsChecked = documentoNuevo.UtilizarRutaDeCapítulos;
                   // The default button is checked only when both flags are false. For example,
                   // flags (true, false) check only the bank-route button.
                   vista.botónRutaPorDefecto.IsChecked = documentoNuevo.UtilizarRutaDeBancoDePrecios == false && documentoNuevo.UtilizarRutaDeCapítulos == false;
                }
            }
        }
        /// <summary>
        /// Only the two path flags trigger a refresh, and other property names are ignored. All
        /// three buttons are recomputed from the current DocumentoActivo, not from the sender.
        /// </summary>
        private void Documento_PropertyChanged(object? remitente, PropertyChangedEventArgs argumentosDelEvento)
        {
            switch (argumentosDelEvento.PropertyName)
            {
                case nameof(DocumentoActivo.UtilizarRutaDeBancoDePrecios):
                case nameof(DocumentoActivo.UtilizarRutaDeCapítulos):
                    botónRutaBancoDePrecios.IsChecked = DocumentoActivo.UtilizarRutaDeBancoDePrecios;
                    botónRutaConceptosVinculados.IsChecked = DocumentoActivo.UtilizarRutaDeCapítulos;
                    botónRutaPorDefecto.IsChecked = DocumentoActivo.UtilizarRutaDeBancoDePrecios == false && DocumentoActivo.UtilizarRutaDeCapítulos == false;
                    break;
            }
        }

        public ComandosDeConfiguraciónDeRutaDeBancoDePreciosDeAplicación()
        {
            InitializeComponent();
            // The subscriptions are made after InitializeComponent, because the button fields
            // exist only from then on. All three buttons share one handler.
            botónRutaBancoDePrecios.Checked += BotónRutaBancoDePrecios_Checked;
            botónRutaPorDefecto.Checked += BotónRutaBancoDePrecios_Checked;
            botónRutaConceptosVinculados.Checked += BotónRutaBancoDePrecios_Checked;
        }

        /// <summary>
        /// Tells the buttons apart by sender. The first two branches each set only their own flag
        /// to true. Any other sender, meaning the default button, sets both flags to false.
        /// </summary>
        private void BotónRutaBancoDePrecios_Checked(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            if (remitente == botónRutaBancoDePrecios)
            {
                DocumentoActivo.UtilizarRutaDeBancoDePrecios = true;
            }
            else if (remitente == botónRutaConceptosVinculados)
            {
                DocumentoActivo.UtilizarRutaDeCapítulos = true;
            }
            else
            {
                DocumentoActivo.UtilizarRutaDeBancoDePrecios = false;
                DocumentoActivo.UtilizarRutaDeCapítulos = false;
            }
        }

    }
}
