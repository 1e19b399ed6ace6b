/*
 * Selects BIM elements by a GUID string that is either typed or dropped into a text box. The
 * button runs the view model's SeleccionarElementosPorGuid command with the box text and then
 * clears the box. A drop fills the box from the first custom property descriptor found in dragged
 * "Records" data.
 */
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{

    public partial class ComandosDeSelecciónDeElementosBim : UserControl
    {
        public ComandosDeSelecciónDeElementosBim()
        {
            InitializeComponent();
        }

        private void BotónExtendidoDeMenúCinta_Click(object remitente, RoutedEventArgs argumentosDelEvento)
        {
            // Does nothing unless the DataContext is a VistaModeloBase and the box holds non-empty
            // text. The box is cleared only after the command runs.
            if(this.DataContext is VistaModeloBase vista)
            {
                if (!string.IsNullOrEmpty(cajaDeTexto.Text))
                {
                    vista.SeleccionarElementosPorGuid.Execute(cajaDeTexto.Text);
                    cajaDeTexto.Clear();
                }
            }
        }

        private void CajaDeTexto_Drop(object remitente, DragEventArgs argumentosDelEvento)
        {
            // Only payloads in the "Records" format are handled. The payload is cast to a sequence
            // of objects, and the first DescriptorDePropiedadPersonalizado in it supplies the text
            // if its Value is a string.
            if(argumentosDelEvento.Data.GetDataPresent("Records") == true)
            {
               var elementos = (System.Collections.Generic.IEnumerable<object>)argumentosDelEvento.Data.GetData("Records");
                var elemento = elementos?.OfType<DescriptorDePropiedadPersonalizado>().FirstOrDefault();
                if (elemento is not null)
                {
                    if (elemento.Value is string cadena)
                    {
                        cajaDeTexto.Text = cadena;
                    }
                }
            }
        }
    }
}
