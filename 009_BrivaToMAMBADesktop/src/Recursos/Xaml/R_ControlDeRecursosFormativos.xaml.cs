/*
 * Shows training resources in an embedded EO.WebBrowser view. Each time the host element loads, a
 * new WebView is built with restricted options and handlers that cancel script dialogs, deny
 * permission requests, continue without client certificates and send new-window requests to the
 * system shell. The new view then starts a looping, muted, autoplaying video, and on unload it is
 * destroyed if ready. The AbrirRecurso command loads a chosen resource's URL into whichever view
 * is current.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BrivaTo.MAMBA.Desktop.Recursos;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;

namespace BrivaTo.MAMBA.Desktop.Recursos.Xaml
{
    public partial class ControlDeRecursosFormativos : UserControl
    {
        public ControlDeRecursosFormativos()
        {
            InitializeComponent();

            // A fresh WebView is created on every Loaded, which pairs with the Destroy call in
            // Unloaded, so a reloaded control never reuses a destroyed view.
            controlWeb.Loaded += (_, __) =>
            {
                EO.WebBrowser.WebView NavegadorWeb =
                    new EO.WebBrowser.WebView() { AllowDropLoad = false };
                NavegadorWeb.SetOptions(new EO.WebEngine.WebViewOptions()
                {
                    AllowJavaScript = true,
                    AllowJavaScriptAccessClipboard = false,
                    AllowJavaScriptCloseWindow = false,
                    AllowJavaScriptDOMPaste = false,
                    AllowZooming = false,
                    LoadImages = true
                });
                NavegadorWeb.FileDialog += (___, argumentosDelEvento) => argumentosDelEvento.Continue();
                NavegadorWeb.JSDialog += (___, argumentosDelEvento) => argumentosDelEvento.AutoCancel = true;
                NavegadorWeb.NeedClientCertificate += (___, argumentosDelEvento) => argumentosDelEvento.ContinueWithoutCertificate();
                NavegadorWeb.NewWindow += (___, argumentosDelEvento) =>
                {
                    // The engine never opens its own window; only absolute http or https targets
                    // are passed to Process.Start, and any other target is dropped.
                    argumentosDelEvento.Accepted = false;
                    if (Uri.TryCreate(argumentosDelEvento.TargetUrl, UriKind.Absolute, out Uri direcciónDeDestino) &&
                        (direcciónDeDestino.Scheme == Uri.UriSchemeHttp || direcciónDeDestino.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start(direcciónDeDestino.AbsoluteUri);
                    }
                };
                NavegadorWeb.RequestPermissions += (___, argumentosDelEvento) => argumentosDelEvento.Deny();
                // Replaces the engine's load error text with the localized no-connection message.
                NavegadorWeb.LoadFailed += (___, argumentosDelEvento) => argumentosDelEvento.ErrorMessage = Recursos.Resources.MAMBAdesktop_Xaml_ControlDeRecursosFormativos_NoSePuedeEstablecerConexión;
                controlWeb.WebView = NavegadorWeb;
                NavegadorWeb.LoadUrl("https://www.youtube.com/embed/iin5z79CFog?" +
                                     "version=3" +
                                     "&loop=1" +
                                     "&playlist=iin5z79CFog" +
                                     "&autoplay=1" +
                                     "&controls=0" +
                                     "&mute=1" +
                                     "&disablekb=1" +
                                     "&fs=0" +
                                     "&iv_load_policy=3" +
                                     "&modestbranding=1" +
                                     "&rel=0" +
                                     "&showinfo=0" +
                                     "&start=0");
            };
            controlWeb.Unloaded += (e, argumentosDelEvento) =>
            {
                // Destroy is called only on a view that reports ready.
                if (controlWeb.WebView.IsReady)
                {
                    Dispatcher.Invoke(() => { controlWeb.WebView.Destroy(); });
                }
            };
        }

        /// <summary>
        ///     Devuelve un comando que abre el recurso
        ///     seleccionado.
        /// </summary>
        public ICommand AbrirRecurso
        {
            get
            {
                // A new command is created on each get, and parameters that are not a Recurso are
                // ignored. It depends on the control having loaded, since it uses
                // controlWeb.WebView.
                return new ComandoDelegado(parámetrosDelComando =>
                {
                    if (parámetrosDelComando is Recurso recursoFormativo)
                    {
                        controlWeb.WebView.LoadUrl(recursoFormativo.UrlMultimedia);
                    }
                }, null);
            }
        }
    }
}
