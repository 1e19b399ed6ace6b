using BrivaTo.MAMBA.Collections.Clases.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Imágenes de los conceptos de un documento.
    /// </summary>
    public class AlmacénDeImágenesDeConceptos
    {
        /// <summary>Imágenes del documento.</summary>
        public ColecciónObservableConcurrente<ImagenConcepto> Imágenes { get; } = new ColecciónObservableConcurrente<ImagenConcepto>();

        /// <summary>Archivos de las imágenes: se calculan de las imágenes, no se guardan.</summary>
        [Newtonsoft.Json.JsonIgnore]
        public IEnumerable<ImagenDocumento> ImágenesDocumento => Imágenes.Select(imagen => imagen.ImagenDeDocumento).Where(archivo => archivo != null);

        /// <summary>
        /// Busca la imagen cuyo identificador es el código dado.
        /// </summary>
        public bool IntentarObtenerElementoConCódigo(string código, out ImagenConcepto imagen)
        {
            imagen = Imágenes.FirstOrDefault(cualquierImagen => !string.IsNullOrEmpty(cualquierImagen.Id) && cualquierImagen.Id == código);
            return imagen != null;
        }

        /// <summary>
        /// Devuelve la dirección de la imagen de la ruta dada, y la añade a las imágenes del documento si no estaba.
        /// </summary>
        public Uri ConvertOrAddDocument(string ruta)
        {
            if (!ImágenesDocumento.Any(archivo => string.Equals(archivo.FicheroAbsoluto, ruta, StringComparison.InvariantCultureIgnoreCase) || string.Equals(archivo.FicheroRelativo, ruta, StringComparison.InvariantCultureIgnoreCase)))
            {
                Uri dirección = new Uri(ruta, UriKind.RelativeOrAbsolute);
                ImagenConcepto nuevaImagen = new ImagenConcepto(this) { Id = ruta };
                if (dirección.IsAbsoluteUri)
                    nuevaImagen.ImagenDeDocumento.FicheroAbsoluto = ruta;
                else
                    nuevaImagen.ImagenDeDocumento.FicheroRelativo = ruta;
            }
            return new Uri(ruta, UriKind.RelativeOrAbsolute);
        }
    }
}
