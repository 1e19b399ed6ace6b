using System.Windows;
using System.Windows.Controls;
using WC = System.Windows.Controls;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Recursos.Xaml;
using IX.Observable;
using Syncfusion.Windows.Tools;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;
using VistaModeloBase = BrivaTo.MAMBA.Shared.Clases.VistasModelo.VistaModeloBase;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdecreacióndeentidades.xaml
    /// </summary>
    public partial class ComandosDeCreaciónDeEntidades : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Representa la propiedad que almacena el documento cuyos datos mostrará este control.
        /// </summary>
        public static readonly DependencyProperty DocumentoProperty = DependencyProperty.Register(nameof(Documento), typeof(Documento), typeof(ComandosDeCreaciónDeEntidades), new PropertyMetadata(null, DocumentoPropertyChanged));

        /// <summary>
        /// Obtiene o establece el documento cuyos datos mostrará este control.
        /// </summary>
        public Documento Documento
        {
            // Null by default; the control shows nothing until a document is assigned.
            get => (Documento)GetValue(DocumentoProperty);
            set => SetValue(DocumentoProperty, value);
        }

        /// <summary>
        /// Se ejecuta automáticamente cuando la propiedad de dependencia <see cref="DocumentoProperty"/> cambia de valor. Actualiza la colección
        /// observable <see cref="ColecciónVirtualizadaDeDatos"/> para reflejar las entidades del documento recientemente asignado.
        /// </summary>
        /// <param name="remitente">Origen del evento</param>
        /// <param name="argumentosDelEvento">Información sobre el evento</param>
        private static void DocumentoPropertyChanged(DependencyObject remitente, DependencyPropertyChangedEventArgs argumentosDelEvento)
        {
            // Only a new document refreshes the list; setting the property to null leaves the
            // previous entities in the collection.
            if (remitente is ComandosDeCreaciónDeEntidades instancia)
            {
                if (argumentosDelEvento.NewValue is Documento documento)
                {
                    // If the document's entity collection is not a concurrent observable
                    // collection, the cast yields null and that null becomes the master list.
                    instancia.ColecciónVirtualizadaDeDatos.SetMasterList(documento.Entidades as ColecciónObservableConcurrente<Entidad>);
                }
            }
        }

        /// <summary>
        /// Contiene los datos de las entidades que serán representados en este control.
        /// </summary>
        public ConcurrentObservableMasterSlaveCollection<Entidad> ColecciónVirtualizadaDeDatos { get; private set; } = new ConcurrentObservableMasterSlaveCollection<Entidad>();

        /// <summary>
        /// Constructor de la clase. Inicializa el componentes XAML y establece los ajustes necesarios para el correcto funcionamiento
        /// de la interfaz.
        /// </summary>
        public ComandosDeCreaciónDeEntidades()
        {
            //Inicializar componentes.
            InitializeComponent();

            // When the duplicate drop-down closes, switching the size to small and back to large
            // makes the button lay itself out again at its normal size.
            botónDuplicar.IsDropDownOpenChanged += (_, argumentosDelEvento) =>
            {
                var valor = argumentosDelEvento.NewValue;

                // The new value is checked as a bool, so only a real close (false) triggers the
                // relayout, not an open.
                if (valor is bool esValor && !esValor)
                {
                    botónDuplicar.SizeForm = SizeForm.Small;
                    botónDuplicar.SizeForm = SizeForm.Large;
                }
            };

            // Closing the delete drop-down also makes the duplicate button lay itself out again.
            botónEliminar.IsDropDownOpenChanged += (_, argumentosDelEvento) =>
            {
                var valor = argumentosDelEvento.NewValue;

                if (valor is bool esValor && !esValor)
                {
                    // The size is toggled away and back to its current value, so the button ends
                    // at the size it started with, whether small or large.
                    if (botónDuplicar.SizeForm == SizeForm.Small)
                    {
                        botónDuplicar.SizeForm = SizeForm.Large;
                        botónDuplicar.SizeForm = SizeForm.Small;
                    }
                    else
                    {
                        botónDuplicar.SizeForm = SizeForm.Small;
                        botónDuplicar.SizeForm = SizeForm.Large;
                    }
                }
            };
        }
    }
}
