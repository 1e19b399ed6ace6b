/*
 * Bundles a message title, an error or warning text and the affected file path, for reporting a
 * problem while loading a file.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Eventos
{
    public class ArgumentosDelEventoDeErrorCargaArchivo
    {
        public string TítuloDeMensaje { get; set; }
        public string MensajeDeErrorOAdvertencia { get; set; }
        public string RutaDeArchivo { get; set; }
        public ArgumentosDelEventoDeErrorCargaArchivo(string título, string mensaje, string ruta)
        {
            this.TítuloDeMensaje = título;
            this.MensajeDeErrorOAdvertencia = mensaje;
            this.RutaDeArchivo = ruta;
        }
    }
}
