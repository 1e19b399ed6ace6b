/*
 * Pairs a concept with an image and registers each new pair in the concept's document as soon as
 * it is constructed.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Vínculo de un concepto con una imagen.
    /// </summary>
    public class ParImagenConcepto
    {
        public Concepto Concepto { get; }

        public ImagenConcepto ImagenConcepto { get; }

        public ParImagenConcepto(Concepto concepto, ImagenConcepto imagenConcepto)
        {
            Concepto = concepto;
            ImagenConcepto = imagenConcepto;
            // Registration is skipped when the concept or its document is null, but the pair
            // object is still created.
            concepto?.Documento?.ParesDeImagenConcepto.Add(this);
        }
    }
}
