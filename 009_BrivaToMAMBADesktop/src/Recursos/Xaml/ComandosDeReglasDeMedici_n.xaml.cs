/*
 * Keeps a master-slave collection of measurement rules in step with the active document of the
 * view model received as DataContext. When a MAMBAdesktopVM arrives, the control stores it,
 * subscribes to its active-document change event and points the collection at that document's
 * rules. Later document changes repoint the collection. Any other DataContext value, including
 * null, is replaced by the stored view model.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Desktop.Clases.VistasModelo;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using IX.Observable;
using System.Windows;
using System.Windows.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para ComandosDeReglasDeMedición.xaml
    /// </summary>
    public partial class ComandosDeReglasDeMedición : UserControl
    {
        #region CAMPOS
        /// <summary>
        /// Null until a MAMBAdesktopVM has been received as DataContext.
        /// </summary>
        private MAMBAdesktopVM contextoDeDatos;
        #endregion CAMPOS

        #region PROPIEDADES
        /// <summary>
        /// Created before InitializeComponent, so it already exists when the XAML is loaded.
        /// </summary>
        public ConcurrentObservableMasterSlaveCollection<ReglaDeMedición> ReglasDeDocumentoActivo { get; private set; }
        #endregion PROPIEDADES

        #region EVENTOS_XAML
        private void ComandosDeReglasDeMedición_DataContextChanged(object e, DependencyPropertyChangedEventArgs argumentosDelEvento)
        {
            // Resetting DataContext in the else branch raises this handler again and takes this
            // branch whenever a view model has been stored.
            if (argumentosDelEvento.NewValue is MAMBAdesktopVM) // Si cumple ésto quiere decir que es la primera vez que se pasa el contexto de datos.
            {
                contextoDeDatos = (MAMBAdesktopVM)argumentosDelEvento.NewValue;

                contextoDeDatos.EventoDeCambioDeDocumentoActivo += ComandosDeReglasDeMedición_EventoDeCambioDeDocumentoActivo;

                // With no active document yet, the master list stays unset until the change event
                // supplies one.
                if (contextoDeDatos.DocumentoActivo is not null)
                { ReglasDeDocumentoActivo.SetMasterList(contextoDeDatos.DocumentoActivo.ReglasDeMedición); }
            }
            else { DataContext = contextoDeDatos; }
        }

        /// <summary>
        /// A new value that is not a Documento, such as null, leaves the previous rules in place.
        /// </summary>
        private void ComandosDeReglasDeMedición_EventoDeCambioDeDocumentoActivo(object remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEvento)
        { if (argumentosDelEvento.NuevoValor is Documento _documento) { ReglasDeDocumentoActivo.SetMasterList(_documento.ReglasDeMedición); } }
        #endregion EVENTOS_XAML

        #region CONSTRUCTORES
        public ComandosDeReglasDeMedición()
        {
            ReglasDeDocumentoActivo = new();

            InitializeComponent();

            DataContextChanged += ComandosDeReglasDeMedición_DataContextChanged;
        }
        #endregion CONSTRUCTORES
    }
}
