namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Archivo de imagen del documento al que remiten las imágenes de los conceptos.
    /// </summary>
    public class ImagenDocumento
    {
        /// <summary>Código con que el BC3 nombra la imagen.</summary>
        public string Código { get; set; }

        /// <summary>Ruta absoluta del archivo.</summary>
        public string FicheroAbsoluto { get; set; } = string.Empty;

        /// <summary>Ruta del archivo relativa a la carpeta del documento.</summary>
        public string FicheroRelativo { get; set; } = string.Empty;

        /// <summary>Cómo se reconoció el archivo; null mientras no se ha reconocido.</summary>
        public string TipoReconocimiento { get; set; }
    }
}
