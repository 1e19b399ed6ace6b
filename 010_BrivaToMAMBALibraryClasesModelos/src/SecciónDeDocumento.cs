/*
 * Describes one section of an exported Word document: page name, size, orientation and margins,
 * six header and footer Open XML documents, and a body made of export orders. Each public setter
 * stores the new value and notifies the view only when the value changes. JSON goes through the
 * private fields and through private string properties that carry each header or footer as XML, so
 * loading and cloning write fields without raising notifications. Clonar builds an independent
 * copy under a new ancestor, and ObtenerCuerpoDeSección runs the body's orders in sequence to
 * produce a fresh Open XML Body.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Elemento que determina la sección de un documento.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_SecciónDeDocumento_NombreDeClaseTexto")]
    public class SecciónDeDocumento : ElementoDeTextoBase
    {
        #region Campos

        /// <summary>
        /// The JSON names sit on the fields while the public properties are JsonIgnore, so
        /// serialization reads and writes the backing fields directly and skips the change
        /// notification.
        /// </summary>
        [JsonProperty(propertyName: "nombre")]
        private string nombre;

        [JsonProperty(propertyName: "tamañoDePágina")]
        private TamañoDePagina tamañoDePágina;

        [JsonProperty(propertyName: "orientación")]
        private DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues orientación;

        [JsonProperty(propertyName: "márgenesDePágina")]
        private MárgenesDePagina márgenesDePágina;

        /// <summary>
        /// The header and footer fields are excluded from JSON because Open XML elements are stored
        /// as XML text through the matching serialización* properties further down.
        /// </summary>
        [JsonIgnore]
        private DocumentFormat.OpenXml.Wordprocessing.Document encabezadoPrimeraPágina;

        [JsonIgnore]
        private DocumentFormat.OpenXml.Wordprocessing.Document encabezadoPáginasImpares;

        [JsonIgnore]
        private DocumentFormat.OpenXml.Wordprocessing.Document encabezadoPorDefecto;

        [JsonIgnore]
        private DocumentFormat.OpenXml.Wordprocessing.Document piePrimeraPágina;

        [JsonIgnore]
        private DocumentFormat.OpenXml.Wordprocessing.Document piePáginasImpares;

        [JsonIgnore]
        private DocumentFormat.OpenXml.Wordprocessing.Document piePorDefecto;

        #endregion Campos

        #region Propiedades

        [JsonIgnore]
        public string Nombre
        {
            get { return nombre; }
            // Assigning an equal string does nothing, so the view only hears about real changes.
            set
            {
                if (value != nombre)
                {
                    nombre = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Nombre));
                }
            }
        }

        [JsonIgnore]
        public TamañoDePagina TamañoDePágina
        {
            get { return tamañoDePágina; }
            // The same compare, assign and notify pattern is repeated in every public setter
            // below.
            set
            {
                if (value != tamañoDePágina)
                {
                    tamañoDePágina = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(TamañoDePágina));
                }
            }
        }

        [JsonIgnore]
        public DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues Orientación
        {
            get { return orientación; }
            set
            {
                if (orientación != value)
                {
                    orientación = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Orientación));
                }
            }
        }

        [JsonIgnore]
        public MárgenesDePagina MárgenesDePágina
        {
            get { return márgenesDePágina; }
            // The setter is private, so only the constructors go through it; Clonar writes the
            // margins field directly instead.
            private set
            {
                if (value != márgenesDePágina)
                {
                    márgenesDePágina = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(MárgenesDePágina));
                }
            }
        }

        [JsonIgnore]
        public DocumentFormat.OpenXml.Wordprocessing.Document EncabezadoPrimeraPágina
        {
            get { return encabezadoPrimeraPágina; }
            set
            {
                if (value != encabezadoPrimeraPágina)
                {
                    encabezadoPrimeraPágina = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(EncabezadoPrimeraPágina));
                }
            }
        }

        /// <summary>
        /// The getter yields the header's OuterXml, or null when no header is set. The setter
        /// parses that XML into a new Document, or clears the field on null, and writes the field
        /// without notifying. Both JSON loading and Clonar rely on this round trip.
        /// </summary>
        [JsonProperty(propertyName: "serializaciónEncabezadoPrimeraPágina")]
        private string serializaciónEncabezadoPrimeraPágina { get { return EncabezadoPrimeraPágina?.OuterXml; } set { encabezadoPrimeraPágina = value != null ? new DocumentFormat.OpenXml.Wordprocessing.Document(value) : null; } }

        [JsonIgnore]
        public DocumentFormat.OpenXml.Wordprocessing.Document EncabezadoPáginasImpares
        {
            get { return encabezadoPáginasImpares; }
            set
            {
                if (value != encabezadoPáginasImpares)
                {
                    encabezadoPáginasImpares = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(EncabezadoPáginasImpares));
                }
            }
        }

        /// <summary>
        /// Same XML round trip as the first-page header, for the odd-page header.
        /// </summary>
        [JsonProperty(propertyName: "serializaciónEncabezadoPáginasImpares")]
        private string serializaciónEncabezadoPáginasImpares { get { return EncabezadoPáginasImpares?.OuterXml; } set { encabezadoPáginasImpares = value != null ? new DocumentFormat.OpenXml.Wordprocessing.Document(value) : null; } }

        [JsonIgnore]
        public DocumentFormat.OpenXml.Wordprocessing.Document EncabezadoPorDefecto
        {
            get { return encabezadoPorDefecto; }
            set
            {
                if (value != encabezadoPorDefecto)
                {
                    encabezadoPorDefecto = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(EncabezadoPorDefecto));
                }
            }
        }

        /// <summary>
        /// Same XML round trip, for the default header.
        /// </summary>
        [JsonProperty(propertyName: "serializaciónEncabezadoPorDefecto")]
        private string serializaciónEncabezadoPorDefecto { get { return EncabezadoPorDefecto?.OuterXml; } set { encabezadoPorDefecto = value != null ? new DocumentFormat.OpenXml.Wordprocessing.Document(value) : null; } }

        [JsonIgnore]
        public DocumentFormat.OpenXml.Wordprocessing.Document PiePrimeraPágina
        {
            get { return piePrimeraPágina; }
            set
            {
                if (value != piePrimeraPágina)
                {
                    piePrimeraPágina = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(PiePrimeraPágina));
                }
            }
        }

        /// <summary>
        /// Same XML round trip, for the first-page footer.
        /// </summary>
        [JsonProperty(propertyName: "serializaciónPiePrimeraPágina")]
        private string serializaciónPiePrimeraPágina { get { return PiePrimeraPágina?.OuterXml; } set { piePrimeraPágina = value != null ? new DocumentFormat.OpenXml.Wordprocessing.Document(value) : null; } }

        [JsonIgnore]
        public DocumentFormat.OpenXml.Wordprocessing.Document PiePáginasImpares
        {
            get { return piePáginasImpares; }
            set
            {
                if (value != piePáginasImpares)
                {
                    piePáginasImpares = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(PiePáginasImpares));
                }
            }
        }

        /// <summary>
        /// Same XML round trip, for the odd-page footer.
        /// </summary>
        [JsonProperty(propertyName: "serializaciónPiePáginasImpares")]
        private string serializaciónPiePáginasImpares { get { return PiePáginasImpares?.OuterXml; } set { piePáginasImpares = value != null ? new DocumentFormat.OpenXml.Wordprocessing.Document(value) : null; } }

        [JsonIgnore]
        public DocumentFormat.OpenXml.Wordprocessing.Document PiePorDefecto
        {
            get { return piePorDefecto; }
            set
            {
                if (value != piePorDefecto)
                {
                    piePorDefecto = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(PiePorDefecto));
                }
            }
        }

        /// <summary>
        /// Same XML round trip, for the default footer.
        /// </summary>
        [JsonProperty(propertyName: "serializaciónPiePorDefecto")]
        private string serializaciónPiePorDefecto { get { return PiePorDefecto?.OuterXml; } set { piePorDefecto = value != null ? new DocumentFormat.OpenXml.Wordprocessing.Document(value) : null; } }

        /// <summary>
        /// Ordered list of export orders that ObtenerCuerpoDeSección turns into content. Only the
        /// class itself can replace the collection; callers change its contents.
        /// </summary>
        [JsonProperty(propertyName: "Cuerpo")]
        public ColecciónObservableConcurrente<OrdenDeExportaciónBase> Cuerpo { get; private set; }

        /// <summary>
        /// This is true only when the header body contains text. The default Document with one
        /// empty paragraph gives false, and so does a header holding no text runs.
        /// </summary>
        [JsonIgnore]
        public bool TieneDefinidoEncabezadoDePrimeraPágina { get { return !string.IsNullOrEmpty(EncabezadoPrimeraPágina?.Body?.InnerText); } }

        /// <summary>
        /// Same text test, applied to the first-page footer.
        /// </summary>
        [JsonIgnore]
        public bool TieneDefinidoPieDePrimeraPágina { get { return !string.IsNullOrEmpty(PiePrimeraPágina?.Body?.InnerText); } }

        /// <summary>
        /// Same text test, applied to the odd-page header.
        /// </summary>
        [JsonIgnore]
        public bool TieneDefinidoEncabezadoDePáginaImpar { get { return !string.IsNullOrEmpty(EncabezadoPáginasImpares?.Body?.InnerText); } }

        /// <summary>
        /// Same text test, applied to the odd-page footer.
        /// </summary>
        [JsonIgnore]
        public bool TieneDefinidoPieDePáginaImpar { get { return !string.IsNullOrEmpty(PiePáginasImpares?.Body?.InnerText); } }

        #endregion Propiedades

        #region Constructores

        /// <summary>
        /// Inicializa una nueva instancia de la clase SecciónDeDocumento
        /// </summary>
        [JsonConstructor]
        public SecciónDeDocumento()
        {
            // Every header and footer starts as a Document whose Body holds one empty paragraph,
            // so the XML getters never return null on a fresh section. Setting them through the
            // properties also raises the notifications.
            EncabezadoPorDefecto = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            EncabezadoPrimeraPágina = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            EncabezadoPáginasImpares = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            PiePorDefecto = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            PiePrimeraPágina = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            PiePáginasImpares = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            Cuerpo = new ColecciónObservableConcurrente<OrdenDeExportaciónBase>();

            // Defaults are A4 size in portrait orientation with default margins. Properties
            // present in the JSON are then written over these values through the fields.
            TamañoDePágina = new TamañoDePagina(Constantes.TamañosDePágina.A4.Ancho, Constantes.TamañosDePágina.A4.Alto);
            Orientación = DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues.Portrait;
            MárgenesDePágina = new MárgenesDePagina();
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase SecciónDeDocumento
        /// </summary>
        /// <param name="ancestro">Ancestro de la nueva sección de documento</param>
        public SecciónDeDocumento(ElementoDeTextoBase ancestro)
        {
            // The ancestor is set before the same defaults as the parameterless constructor are
            // applied. Clonar uses this constructor so the copy starts attached to its new parent.
            Ancestro = ancestro;
            EncabezadoPorDefecto = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            EncabezadoPrimeraPágina = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            EncabezadoPáginasImpares = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            PiePorDefecto = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            PiePrimeraPágina = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            PiePáginasImpares = new DocumentFormat.OpenXml.Wordprocessing.Document(new DocumentFormat.OpenXml.Wordprocessing.Body(new DocumentFormat.OpenXml.Wordprocessing.Paragraph()));
            Cuerpo = new ColecciónObservableConcurrente<OrdenDeExportaciónBase>();

            TamañoDePágina = new TamañoDePagina(Constantes.TamañosDePágina.A4.Ancho, Constantes.TamañosDePágina.A4.Alto);
            Orientación = DocumentFormat.OpenXml.Wordprocessing.PageOrientationValues.Portrait;
            MárgenesDePágina = new MárgenesDePagina();
        }

        #endregion Constructores

        #region Métodos

        /// <summary>
        /// Clona el objeto actual
        /// </summary>
        public SecciónDeDocumento Clonar(ElementoDeTextoBase ancestro)
        {
            // The copy starts with defaults and its initializer then overwrites the fields. Size
            // and margins are cloned, and each header and footer is copied by reparsing its
            // OuterXml. The clone therefore owns separate Document trees and editing one section's
            // header does not touch the other. A null header in the source stays null in the
            // clone.
            var clon = new SecciónDeDocumento(ancestro)
            {
                nombre = this.nombre,
                tamañoDePágina = this.tamañoDePágina.Clonar(),
                orientación = this.orientación,
                márgenesDePágina = this.márgenesDePágina.Clonar(),

                serializaciónEncabezadoPrimeraPágina = this.serializaciónEncabezadoPrimeraPágina,
                serializaciónEncabezadoPáginasImpares = this.serializaciónEncabezadoPáginasImpares,
                serializaciónEncabezadoPorDefecto = this.serializaciónEncabezadoPorDefecto,

                serializaciónPiePrimeraPágina = this.serializaciónPiePrimeraPágina,
                serializaciónPiePáginasImpares = this.serializaciónPiePáginasImpares,
                serializaciónPiePorDefecto = this.serializaciónPiePorDefecto
            };

            // Each order is cloned with the new section as its owner, so the copied orders point
            // to the clone and not to the source.
            clon.Cuerpo.AddRange(this.Cuerpo.Select(cualquierOrden => cualquierOrden.Clonar(clon)).ToList());

            return clon;
        }

        /// <summary>
        /// Obtiene el body con todo su contenido formado para una sección del documento
        /// </summary>
        /// <param name="documentoMambaActivo">Documento activo</param>
        /// <param name="documentoEnProceso">Documento con todos los estilos seleccionados que se está procesando en este momento</param>
        /// <param name="fuentePersonalizada">Fuente seleccionada</param>
        public DocumentFormat.OpenXml.Wordprocessing.Body ObtenerCuerpoDeSección(Documento documentoMambaActivo, DocumentFormat.OpenXml.Packaging.MainDocumentPart documentoEnProceso, string fuentePersonalizada)
        {
            // A new Body is built on every call. Nothing is cached, so changes to Cuerpo show up
            // on the next call.
            var body = new DocumentFormat.OpenXml.Wordprocessing.Body();

            // Orders are processed in the order of Cuerpo, and each one's elements are appended
            // before the next order runs, which keeps the output in that order.
            foreach (var cualquierOrden in Cuerpo)
            {
                // A paragraph order receives the active document's DatosGenerales as its data
                // context.
                if(cualquierOrden is OrdenDeInserciónDePárrafo cualquierOrdenDeInserciónDePárrafo)
                {
                    // Each order fills its own list through the ref parameter, and that list is
                    // then appended to the body in one step.
                    var contenido = new List<DocumentFormat.OpenXml.OpenXmlElement>();

                    cualquierOrdenDeInserciónDePárrafo.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, documentoMambaActivo.DatosGenerales);

                    body.Append(contenido);
                }
                else if (cualquierOrden is OrdenDeIteración cualquierOrdenDeIteración)
                {
                    var contenido = new List<DocumentFormat.OpenXml.OpenXmlElement>();

                    cualquierOrdenDeIteración.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, documentoMambaActivo);

                    body.Append(contenido);
                }
            }

            // An empty Cuerpo yields an empty Body rather than null.
            return body;
        }

        /// <summary>
        /// The text shown is the section name, which is null until a name is assigned.
        /// </summary>
        public override string ToString()
        {
            return Nombre;
        }

        #endregion Métodos
    }
}
