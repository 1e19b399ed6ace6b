using System.IO;
using System.Windows;
using System.Windows.Input;
using BrivaTo.MAMBA.Shared.Clases.Modelos;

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
    }
}
