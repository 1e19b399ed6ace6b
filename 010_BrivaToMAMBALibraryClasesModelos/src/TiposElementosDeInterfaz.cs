namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Elementos (iconos) con los que se registran en el historial de deshacer/rehacer las imágenes y documentos adjuntos de un concepto.
    /// </summary>
    public static class TiposElementosDeInterfaz
    {
        public const string Imagen = nameof(Imagen);

        public const string DocumentoAdjunto = nameof(DocumentoAdjunto);
    }
}
