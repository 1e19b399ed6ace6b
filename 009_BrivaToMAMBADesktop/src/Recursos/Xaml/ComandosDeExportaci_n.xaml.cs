/*
 * Shows or hides the S10 export button according to a licence check against a remote service. The
 * check runs once when the control is built and again whenever the licence code or key in the
 * shared credentials settings changes. Only a successful response whose body is exactly "YES"
 * makes the button visible. Any other status or body, or any exception, collapses it.
 */
using BrivaTo.MAMBA.Desktop.Clases.VistasModelo;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using System;
using System.Net.Http.Headers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    /// <summary>
    /// Lógica de interacción para ComandosDeExportación.xaml
    /// </summary>
    public partial class ComandosDeExportación : UserControl
    {
        #region EVENTOS_XAML
        /// <summary>
        /// Being async void, callers cannot await it, so each call sends its own request and
        /// whichever finishes last sets the button.
        /// </summary>
        public async void ObtenerValidezS10()
        {
            try
            {
                System.Net.Http.HttpClient _http = new();

                var ClaveDeLicenciaS10 = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.ClaveDeLicencia;
                string CodigoDeLicenciaS10 = ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia;

                // The relative path carries the licence code and is resolved against the
                // configured root with standard Uri rules, so a root without a trailing slash
                // loses its last segment.
                _http.BaseAddress = new Uri(new Uri(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.ConfiguraciónExterna.RutaPrincipal), "licenses/canUseS10/codigoLicencia=" + CodigoDeLicenciaS10);
                _http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("text/plain"));

                System.Net.Http.HttpResponseMessage response = await _http.GetAsync(_http.BaseAddress);

                if (response.IsSuccessStatusCode)
                {
                    String resultado = await response.Content.ReadAsStringAsync();

                    // The comparison is exact and case-sensitive, so "yes" or "YES" followed by a
                    // newline both collapse the button.
                    S10Button.Visibility = resultado == "YES" ? Visibility.Visible : Visibility.Collapsed;
                }
                else
                {
                    S10Button.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception)
            {
                // Failures such as an invalid root path or a network error hide the button instead
                // of propagating.
                S10Button.Visibility = Visibility.Collapsed;
            }
        }

        private void ConfiguraciónDeCredenciales_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these two property names trigger a new check; changes to any other property are
            // ignored.
            switch (e.PropertyName)
            {
                case "CódigoDeLicencia":
                    ObtenerValidezS10();
                    break;

                case "ClaveDeLicencia":
                    ObtenerValidezS10();
                    break;
            }
        }
        #endregion EVENTOS_XAML

        #region CONSTRUCTORES
        public ComandosDeExportación()
        {
            InitializeComponent();

            ObtenerValidezS10();

            ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.PropertyChanged += ConfiguraciónDeCredenciales_PropertyChanged;
        }
        #endregion CONSTRUCTORES
    }
}
