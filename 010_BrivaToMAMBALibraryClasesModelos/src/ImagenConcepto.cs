namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Imagen que los conceptos del documento pueden compartir.
    /// </summary>
    public class ImagenConcepto
    {
        /// <summary>Identificador de la imagen; vacío mientras no se ha asociado a un archivo del documento.</summary>
        public string Id { get; set; }

        /// <summary>Archivo de la imagen.</summary>
        public ImagenDocumento ImagenDeDocumento { get; set; } = new ImagenDocumento();

        /// <summary>Imágenes del documento a las que pertenece.</summary>
        public AlmacénDeImágenesDeConceptos Documento { get; set; }

        /// <summary>Imágenes del documento a las que pertenece.</summary>
        public AlmacénDeImágenesDeConceptos Documentos => Documento;

        /// <summary>
        /// Crea una imagen sin archivo y la añade a las imágenes del documento.
        /// </summary>
        public ImagenConcepto(AlmacénDeImágenesDeConceptos almacén)
        {
            Documento = almacén;
            almacén?.Imágenes.Add(this);
        }
    }
}
