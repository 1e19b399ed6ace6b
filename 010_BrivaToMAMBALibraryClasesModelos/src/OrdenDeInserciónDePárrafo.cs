using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Representa una orden para insertar un párrafo.
    /// </summary>
    public class OrdenDeInserciónDePárrafo : OrdenDeExportaciónBase
    {
        #region Campos

        /// <summary>
        /// Almacena el documento que provee la información para la inserción de los párrafos.
        /// </summary>
        private Document Documento0;

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// Obtiene o establece el documento que provee la información para la inserción de los párrafos.
        /// </summary>
        [JsonIgnore]
        public Document Documento { get => Documento0; set => Documento0 = value; }

        /// <summary>
        /// Obtiene o establece la serialización del documento que provee la información para la inserción de los párrafos.
        /// </summary>
        [JsonProperty(PropertyName = "serializaciónDocumento")]
        private string SerializaciónDocumento { get => Documento.OuterXml; set => Documento = new Document(value); }

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Obtiene el contenido correspondiente al objeto de exportación representado actualmente utilizando los valores del ámbito enviados.
        /// </summary>
        /// <param name="documentoEnProceso">El documento que se está construyendo actualmente.</param>
        /// <param name="contenido">La colección de elementos OpenXML antes de ser insertados a la construcción actual.</param>
        /// <param name="fuentePersonalizada">La fuente a usar en el texto obtenido.</param>
        /// <param name="ancestro">El objeto usado como ámbito para resolver valores variables contenidos por este objeto, si los tuviera. Si este es nulo tomará las propiedades del documento.</param>
        public override void ObtenerContenido(MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, string fuentePersonalizada, object ancestro = null)
        {
            // With no ancestor, values are resolved against the document-wide properties.
            ancestro = ancestro ?? PropiedadesDeDocumento.InstanciaÚnica;

            // A template with no body produces no content.
            if (Documento?.Body is Body)
            {
                foreach (OpenXmlElement UnElementoDelDocumento in Documento.Body.Elements())
                {
                    // Tables are expanded by their own helper, which receives the underlying
                    // iteration object when this order sits inside an iteration, or null
                    // otherwise.
                    if (UnElementoDelDocumento is Table UnaTabla)
                    {
                        UnaTabla.AñadirTablaAContenido(ancestro, fuentePersonalizada, (Ancestro as OrdenDeIteración)?.ObjetoSubyacenteDeIteración, ref contenido);
                    }
                    else
                    if (UnElementoDelDocumento.InnerXml.Contains("pr:type=\"externalImage\""))
                    {
                        var UnaImagen = UnElementoDelDocumento.ObtenerDocumento();
                        // When the referenced image document cannot be obtained, the placeholder
                        // element is skipped entirely, not copied.
                        if (UnaImagen is OpenXmlElement)
                        {
                            // The template element is cloned, so the template itself is never
                            // modified and can be reused on every call.
                            Paragraph UnaImagenCopiada = UnElementoDelDocumento.CloneNode(true) as Paragraph;
                            UnaImagenCopiada.ProcesarImagen(documentoEnProceso, UnaImagen as Document);
                            contenido.Add(UnaImagenCopiada);
                        }
                    }
                    else
                    if (contenido.Count == 0 || (UnElementoDelDocumento is Paragraph && UnElementoDelDocumento.ChildElements.Count > 1) || (UnElementoDelDocumento.ChildElements.Count < 2 && !(contenido.Last() is Table)))
                    {
                        Paragraph UnParrafoCopiado = UnElementoDelDocumento.CloneNode(true) as Paragraph;
                        UnParrafoCopiado.ProcesarPárrafo((Ancestro as OrdenDeIteración)?.ObjetoSubyacenteDeIteración, fuentePersonalizada, ancestro);
                        contenido.Add(UnParrafoCopiado);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene una copia de este <see cref="OrdenDeExportaciónBase"/>.
        /// </summary>
        /// <param name="nuevoAncestro">El nuevo objeto ancestro a ser usado por el orden de exportación a obtener.</param>
        /// <returns>Una copia de este <see cref="OrdenDeExportaciónBase"/>.</returns>
        public override OrdenDeExportaciónBase Clonar(object nuevoAncestro) => new OrdenDeInserciónDePárrafo(nuevoAncestro ?? Ancestro) { SerializaciónDocumento = SerializaciónDocumento };

        #endregion Métodos

        #region Constructores

        /// <summary>
        /// Crea un objeto de exportación que provee un método de inserción de texto a partir de
        /// un documento donde los párrafos se insertan de forma desconectada del documento en cuestión.
        /// </summary>
        /// <param name="ancestro">El objeto que antecede y da contexto a este objeto. No tiene que ser necesariamente otro objeto de exportación.</param>
        public OrdenDeInserciónDePárrafo(object ancestro) : base(ancestro)
        {
            // A new order starts from a single empty paragraph, so Documento and its Body are set
            // from the moment it is constructed.
            Documento = new Document(new Body(new Paragraph()));
            Nombre = Resources.MAMBAlibrary_General_CualquierClase_BloqueDeTexto;
        }

        #endregion Constructores
    }
}
