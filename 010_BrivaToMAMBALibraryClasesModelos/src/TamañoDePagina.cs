/*
 * Holds a page's width and height as unsigned values and turns them into an Open XML PageSize for
 * a chosen orientation. The JSON attributes set the key for each dimension. The private setters
 * mean that, once built, the dimensions change only through the constructor. Clonar gives an
 * independent copy with the same two values, and the stored pair is read as the portrait layout.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class TamañoDePagina : NotificaciónAVistas
    {
        private uint ancho;
        private uint alto;

        [JsonProperty("Ancho")]
        public uint Ancho { get => ancho; private set => ancho = value; }

        [JsonProperty("Alto")]
        public uint Alto { get => alto; private set => alto = value; }

        /// <summary>
        /// Returns a new object, so changing or handing off the copy leaves this instance alone.
        /// </summary>
        public TamañoDePagina Clonar() => new TamañoDePagina(Ancho, Alto);

        /// <summary>
        /// Portrait keeps width and height as stored, and any other orientation swaps them. For
        /// example, with Ancho 12240 and Alto 15840, Landscape gives Width 15840 and Height 12240.
        /// The stored values are never changed.
        /// </summary>
        public DocumentFormat.OpenXml.Wordprocessing.PageSize TamañoDePáginaOpenXml(DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues orientación) => new DocumentFormat.OpenXml.Wordprocessing.PageSize
                                                                                                                                                                                                {
                                                                                                                                                                                                    Width = orientación == DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues.Portrait
                                                                                                                                                                                                            ? Ancho
                                                                                                                                                                                                            : Alto,
                                                                                                                                                                                                    Height = orientación == DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues.Portrait
                                                                                                                                                                                                             ? Alto
                                                                                                                                                                                                             : Ancho
                                                                                                                                                                                                };

        /// <summary>
        /// No check is made on the values, so zero or a width larger than the height is kept as
        /// given.
        /// </summary>
        public TamañoDePagina(uint ancho, uint alto)
        {
            Ancho = ancho;
            Alto  = alto;
        }
    }
}
