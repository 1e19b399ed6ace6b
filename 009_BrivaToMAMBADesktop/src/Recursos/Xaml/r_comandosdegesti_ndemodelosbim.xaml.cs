using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using Syncfusion.Windows.Tools.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using WC = System.Windows.Controls;
using VistaModeloBase = BrivaTo.MAMBA.Shared.Clases.VistasModelo.VistaModeloBase;
using Syncfusion.Windows.Shared;
using Stopwatch = System.Diagnostics.Stopwatch;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para r_comandosdegestióndemodelosbim.xaml
    /// </summary>
    public partial class ComandosAvanzadosDeModelosBim : System.Windows.Controls.UserControl
    {
        #region Métodos privados
        /// <summary>
        /// Se ejecuta cuando la caja de texto pierde el foco. Añade un nuevo modelo remoto a la lista de modelos
        /// si la URL depositada es válida y no está en blanco.
        /// </summary>
        /// <param name="remitente">Objeto que desencadenó el evento</param>
        /// <param name="argumentosDelEventoDeFocoDeTecladoCambiado">Información sobre el evento</param>
        private void CajaDeTextoConUrl_LostKeyboardFocus(object remitente, KeyboardFocusChangedEventArgs argumentosDelEventoDeFocoDeTecladoCambiado)
        {
            // Only a plain text box sender is handled, so any other sender does nothing.
            if (remitente is WC.TextBox cajaDeTexto)
            {
                var texto = cajaDeTexto.Text;

                // An empty box is ignored, so losing focus with no text adds nothing.
                if (!string.IsNullOrEmpty(texto))
                {
                    // Comparing in lower case accepts prefixes such as "HTTP" or "Https", but the
                    // original text is what gets passed on.
                    var minúsculas = texto.ToLower();

                    // The only check is the "http" prefix, so any text that starts with it is sent
                    // to the command.
                    if (minúsculas.StartsWith("http"))
                    {
                        (cajaDeTexto.DataContext as VistaModeloBase).AñadirModeloBimRemoto.Execute(texto);
                        // The box is cleared only after a URL is sent, so text that was rejected
                        // stays for the user to correct.
                        cajaDeTexto.Text = string.Empty;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// A click on a model entry toggles whether that model is hidden, then selects it in the
        /// active document if there is one.
        /// </summary>
        private void Grid_MouseDown(object remitente, System.Windows.Input.MouseButtonEventArgs argumentosDelEvento)
        {
            // Expects the row's DataContext to be model metadata and the control's DataContext to
            // be the base view model; anything else ends in a null reference.
            var argumentos = (remitente as WC.Grid).DataContext as MetadatosDeModeloBim;

            var objetoActivo = DataContext as VistaModeloBase;
            // The hidden state changes even when no document is active.
            argumentos.EstáOculto = !argumentos.EstáOculto;

            if (objetoActivo.HayUnDocumentoActivo)
            {
                // The selection is replaced by a new single-item list, so any earlier selection is
                // dropped.
                objetoActivo.DocumentoActivo.ObjetoSeleccionado = new List<object>() { argumentos};
            }
        }

        /// <summary>
        /// Constructor de la clase. Inicializa el componentes XAML y establece los ajustes necesarios para el correcto funcionamiento
        /// de la interfaz.
        /// </summary>
        public ComandosAvanzadosDeModelosBim()
        {
            this.InitializeComponent();
        }
    }
}
