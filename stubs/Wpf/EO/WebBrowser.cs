// Stand-in: EO.WebBrowser (web view, its options, events and licence registration) and EO.Wpf.WebControl. There
// is no browser engine behind it: the view loads nothing, is never ready, and raises none of its events. The
// licence registration registers nothing and grants nothing.
using System;
using System.Windows.Controls;

namespace EO.WebEngine
{
    public class WebViewOptions
    {
        public bool AllowJavaScript { get; set; }

        public bool AllowJavaScriptAccessClipboard { get; set; }

        public bool AllowJavaScriptCloseWindow { get; set; }

        public bool AllowJavaScriptDOMPaste { get; set; }

        public bool AllowZooming { get; set; }

        public bool LoadImages { get; set; }
    }
}

namespace EO.WebBrowser
{
    public static class Runtime
    {
        public static void AddLicense(string clave)
        {
        }
    }

    public class FileDialogEventArgs : EventArgs
    {
        public void Continue()
        {
        }
    }

    public class JSDialogEventArgs : EventArgs
    {
        public bool AutoCancel { get; set; }
    }

    public class NeedClientCertificateEventArgs : EventArgs
    {
        public void ContinueWithoutCertificate()
        {
        }
    }

    public class NewWindowEventArgs : EventArgs
    {
        public bool Accepted { get; set; }

        public string TargetUrl { get; set; }
    }

    public class RequestPermissionEventArgs : EventArgs
    {
        public void Deny()
        {
        }
    }

    public class LoadFailedEventArgs : EventArgs
    {
        public string ErrorMessage { get; set; }
    }

    public class WebView
    {
        public bool AllowDropLoad { get; set; }

        public bool IsReady => false;

        public event EventHandler<FileDialogEventArgs> FileDialog;

        public event EventHandler<JSDialogEventArgs> JSDialog;

        public event EventHandler<NeedClientCertificateEventArgs> NeedClientCertificate;

        public event EventHandler<NewWindowEventArgs> NewWindow;

        public event EventHandler<RequestPermissionEventArgs> RequestPermissions;

        public event EventHandler<LoadFailedEventArgs> LoadFailed;

        /// <summary>
        /// The options are discarded: none of these flags is stored, so setting them changes
        /// nothing here, unlike the real view, which applies them.
        /// </summary>
        public void SetOptions(EO.WebEngine.WebViewOptions opciones)
        {
        }

        public void LoadUrl(string url)
        {
        }

        public void Destroy()
        {
        }
    }
}

namespace EO.Wpf
{
    public class WebControl : Control
    {
        public EO.WebBrowser.WebView WebView { get; set; }
    }
}
