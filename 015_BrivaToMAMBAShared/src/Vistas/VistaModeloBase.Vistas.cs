using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Recursos.Xaml;
using Syncfusion.Windows.Tools.Controls;

namespace BrivaTo.MAMBA.Shared.Clases.VistasModelo
{
    /// <summary>
    /// Comandos de la vista-modelo que necesitan WPF.
    /// </summary>
    public partial class VistaModeloBase
    {
        /// <summary>
        /// Guarda el documento activo como BC3 en la carpeta temporal y lo arrastra fuera de la aplicación desde el elemento del parámetro.
        /// </summary>
        public virtual ICommand ArrastrarBC3FueraDeLaAplicación => new ComandoDelegado(parámetroDelComando =>
        {
            if (HayUnDocumentoActivo && parámetroDelComando is DependencyObject origenDelArrastre)
            {
                string rutaDeArchivo = Path.Combine(Path.GetTempPath(), Path.ChangeExtension(Path.GetFileName(DocumentoActivo.RutaDeDocumento), ".bc3"));
                if (DocumentoActivo.GuardarEnFormatoBC3(null, rutaDeArchivo: rutaDeArchivo))
                    DragDrop.DoDragDrop(origenDelArrastre, new DataObject(DataFormats.FileDrop, new[] { rutaDeArchivo }), DragDropEffects.Copy);
            }
        });

        /// <summary>
        /// Abre la ventana de configuración con las propiedades de la configuración de la aplicación.
        /// </summary>
        public virtual ICommand AbrirVentanaDeConfiguración => new ComandoDelegado(parámetroDelComando => AbrirVentanaDePropiedades(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración));

        /// <summary>
        /// Abre la ventana de gestión de la plantilla de exportación del parámetro (o la primera de la aplicación).
        /// </summary>
        public virtual ICommand AbrirVentanaDeGestiónDePlantillasDeExportación => new ComandoDelegado(parámetroDelComando => AbrirVentanaDePropiedades(parámetroDelComando as PlantillaDeInforme ?? ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PlantillasDeInforme.FirstOrDefault()));

        private static void AbrirVentanaDePropiedades(object objeto)
        {
            if (objeto != null)
                new Window { Owner = Application.Current?.MainWindow, Width = 600, Height = 700, WindowStartupLocation = WindowStartupLocation.CenterOwner, Content = new RejillaDeDatos { ItemsSource = TypeDescriptor.GetProperties(objeto).Cast<PropertyDescriptor>().Where(cualquierPropiedad => cualquierPropiedad.IsBrowsable).ToList() } }.ShowDialog();
        }

        /// <summary>
        /// Hace que las ventanas flotantes de las paletas pertenezcan a la ventana principal.
        /// </summary>
        public static void ReasignaciónDePropietariosAVentanasFlotantes()
        {
            Window ventanaPrincipal = Application.Current?.MainWindow;
            if (ventanaPrincipal != null)
                foreach (NativeFloatWindow ventanaFlotante in Application.Current.Windows.OfType<NativeFloatWindow>().Where(cualquierVentana => cualquierVentana.Owner != ventanaPrincipal))
                    ventanaFlotante.Owner = ventanaPrincipal;
        }

        /// <summary>
        /// Al pasar a flotante, mantiene la ventana de la paleta dentro de la pantalla y no mayor que ella.
        /// </summary>
        public static void ComprobarTamañoYPosiciónDeVentanasFlotantes(DependencyObject remitente, DockState nuevoEstado, DockState estadoAnterior)
        {
            if (nuevoEstado == DockState.Float && remitente != null && Window.GetWindow(remitente) is NativeFloatWindow ventanaFlotante)
            {
                ventanaFlotante.Width = System.Math.Min(ventanaFlotante.Width, SystemParameters.VirtualScreenWidth);
                ventanaFlotante.Height = System.Math.Min(ventanaFlotante.Height, SystemParameters.VirtualScreenHeight);
                ventanaFlotante.Left = System.Math.Max(SystemParameters.VirtualScreenLeft, System.Math.Min(ventanaFlotante.Left, SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth - ventanaFlotante.Width));
                ventanaFlotante.Top = System.Math.Max(SystemParameters.VirtualScreenTop, System.Math.Min(ventanaFlotante.Top, SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight - ventanaFlotante.Height));
            }
        }
    }
}
