using System;
using System.Collections.Generic;
using System.IO;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed partial class Documento
    {
        /// <summary>Imágenes de los conceptos del documento.</summary>
        public AlmacénDeImágenesDeConceptos ImágenesDeConceptos { get; } = new AlmacénDeImágenesDeConceptos();

        /// <summary>Imágenes de los conceptos del documento, por ruta.</summary>
        public AlmacénDeImágenesDeConceptos ImagenDict => ImágenesDeConceptos;

        /// <summary>Archivos de las imágenes del documento: se calculan de las imágenes, no se guardan (su tipo, un iterador, no
        /// pasa la comprobación de tipos al importar las reglas, que llevan su documento).</summary>
        [Newtonsoft.Json.JsonIgnore]
        public IEnumerable<ImagenDocumento> ImágenesDocumento => ImágenesDeConceptos.ImágenesDocumento;

        /// <summary>Vínculos de los conceptos con sus imágenes.</summary>
        public List<ParImagenConcepto> ParesDeImagenConcepto { get; } = new List<ParImagenConcepto>();

        /// <summary>
        /// Dirección relativa a la carpeta del documento; sin ruta de documento, la dirección dada.
        /// </summary>
        public Uri MakeRelativeUri(Uri dirección)
        {
            if (string.IsNullOrEmpty(RutaDeDocumento))
                return dirección;
            Uri carpeta = new Uri(Path.GetDirectoryName(Path.GetFullPath(RutaDeDocumento)) + Path.DirectorySeparatorChar);
            return carpeta.MakeRelativeUri(dirección);
        }
    }
}
