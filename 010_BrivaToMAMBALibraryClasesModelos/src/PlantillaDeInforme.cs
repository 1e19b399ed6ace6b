using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_PlantillaDeInforme_NombreDeClaseTexto))]
    public class PlantillaDeInforme : ElementoDeTextoBase
    {
        #region Ámbito de clase

        #region Atributos y propiedades estáticas

        /// <summary>
        /// Variable que almacena el logger actual.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #endregion

        #endregion

        #region Ámbito de instancia

        #region Atributos y propiedades

        #region Atributos y propiedades NO serializables a JSON

        /// <summary>
        /// Variable usada para determinar si se deben invertir los encabezados y pies de las páginas impares.
        /// </summary>
        [JsonIgnore]
        private bool InvertirEncabezadosYPiesPáginasImpares;

        /// <summary>
        /// Primera parte del documento en proceso de descarga.
        /// </summary>
        [JsonIgnore]
        private MainDocumentPart PartePrincipalDeDocumento;

        /// <summary>
        /// Variable usada para almacenar el nombre de la plantilla.
        /// </summary>
        [JsonProperty(PropertyName = "nombre")]
        private string NombreBackEnd;

        /// <summary>
        /// Propiedad que encapsula las secciones que tiene el documento.
        /// </summary>
        private ColecciónObservableConcurrente<SecciónDeDocumento> SeccionesDeDocumentoBackEnd;

        /// <summary>
        /// Variable usada para almacenar las opciones del documento en caché para agilizar el proceso de descarga.
        /// </summary>
        [JsonIgnore]
        private Settings OpcionesDelDocumentoBackEnd;

        /// <summary>
        /// Variable usada para almacenar la versión de la plantilla.
        /// </summary>
        [JsonProperty(PropertyName = "versión")]
        private Version VersiónBackEnd;

        /// <summary>
        /// Variable usada para almacenar si se debe reemplazar la fuente por defecto del documento.
        /// </summary>
        [JsonProperty(PropertyName = "reemplazarFuente")]
        private bool ReemplazarFuenteBackEnd;

        /// <summary>
        /// Variable usada para almacenar la Familia de la fuente a utilizar en el documento generado.
        /// </summary>
        [JsonProperty(PropertyName = "familiaDeFuente")]
        private string FamiliaDeFuenteBackEnd;

        /// <summary>
        /// Variable usada para almacenar la familia de la fuente que se utiliza finalmente en el documento en proceso de generación.
        /// </summary>
        private string FamiliaDeFuenteAUtilizarBackEnd;

        #endregion

        #region Atributos y propiedades serializables a JSON

        /// <summary>
        /// Propiedad que almacena el nombre de esta plantilla.
        /// </summary>
        [JsonIgnore]
        public string Nombre
        {
            get => NombreBackEnd;
            set
            {
                if (value != NombreBackEnd)
                {
                    NombreBackEnd = value;

                    NotificarAVistaCambioEnLaPropiedad(nameof(Nombre));
                }
            }
        }

        /// <summary>
        /// Propiedad que encapsula las secciones que tiene el documento.
        /// </summary>
        [JsonProperty(PropertyName = nameof(SeccionesDelDocumento))]
        public ColecciónObservableConcurrente<SecciónDeDocumento> SeccionesDelDocumento { get => SeccionesDeDocumentoBackEnd; set => SeccionesDeDocumentoBackEnd = value; }

        /// <summary>
        /// Variable usada para almacenar las opciones del documento en caché para agilizar el proceso de descarga.
        /// </summary>
        [JsonIgnore]
        public Settings OpcionesDelDocumento
        {
            get => OpcionesDelDocumentoBackEnd;
            set
            {
                if (value != OpcionesDelDocumentoBackEnd)
                {
                    OpcionesDelDocumentoBackEnd = value;

                    NotificarAVistaCambioEnLaPropiedad(nameof(OpcionesDelDocumento));
                }
            }
        }

        /// <summary>
        /// Propiedad usada para almacenar la serialización de las opciones del documento en caché.
        /// </summary>
        [JsonProperty(PropertyName = "serializaciónOpcionesDelDocumento")]
        private string SerializaciónDeOpcionesDelDocumento
        {
            // Serialization reads OuterXml, so OpcionesDelDocumento must not be null when the
            // template is saved.
            get => OpcionesDelDocumento.OuterXml;
            set => OpcionesDelDocumentoBackEnd = new Settings(value);
        }

        /// <summary>
        /// Variable usada para almacenar la versión de la plantilla.
        /// </summary>
        [JsonIgnore]
        public Version Versión
        {
            get => VersiónBackEnd;
            set
            {
                if (value != VersiónBackEnd)
                {
                    VersiónBackEnd = value;

                    NotificarAVistaCambioEnLaPropiedad(nameof(Versión));
                }
            }
        }

        /// <summary>
        /// Variable usada para almacenar si se debe reemplazar la fuente por defecto del documento.
        /// </summary>
        [JsonIgnore]
        public bool ReemplazarFuente
        {
            get => ReemplazarFuenteBackEnd;
            set
            {
                if (value != ReemplazarFuenteBackEnd)
                {
                    ReemplazarFuenteBackEnd = value;

                    NotificarAVistaCambioEnLaPropiedad(nameof(ReemplazarFuente));
                }
            }
        }

        /// <summary>
        /// Variable usada para almacenar la Familia de la fuente a utilizar en el documento generado.
        /// </summary>
        [JsonIgnore]
        public string FamiliaDeFuente
        {
            get => FamiliaDeFuenteBackEnd;
            set
            {
                if (value != FamiliaDeFuenteBackEnd)
                {
                    FamiliaDeFuenteBackEnd = value;

                    NotificarAVistaCambioEnLaPropiedad(nameof(FamiliaDeFuente));
                }
            }
        }

        /// <summary>
        /// Propiedad que encapsula la familia de la fuente que se utiliza finalmente en el documento en proceso de generación.
        /// </summary>
        [JsonIgnore]
        public string FamiliaDeFuenteAUtilizar
        {
            get => FamiliaDeFuenteAUtilizarBackEnd;
            private set => FamiliaDeFuenteAUtilizarBackEnd = value;
        }

        #endregion

        #region Atributos y propiedades derivadas

        /// <summary>
        /// Variable usada para almacenar los identificadores relacionados con todas las secciones de este documento.
        /// </summary>
        private readonly ConcurrentDictionary<SecciónDeDocumento, string> IdentificadoresDeCuerpo;

        /// <summary>
        /// Variable usada para almacenar los identificadores relacionados con todos los encabezados que se utilizan en la primera página de cualquier sección de este documento.
        /// </summary>
        private readonly ConcurrentDictionary<SecciónDeDocumento, string> IdentificadoresDeEncabezadoPrimeraPágina;

        /// <summary>
        /// Variable usada para almacenar los identificadores relacionados con todos los encabezados que se utilizan en las páginas impares de cualquier sección de este documento.
        /// </summary>
        private readonly ConcurrentDictionary<SecciónDeDocumento, string> IdentificadoresDeEncabezadoPáginasImpares;

        /// <summary>
        /// Variable usada para almacenar los identificadores relacionados con todos los pies que se utilizan por defecto de cualquier sección de este documento.
        /// </summary>
        private readonly ConcurrentDictionary<SecciónDeDocumento, string> IdentificadoresDePieDePáginaPorDefecto;

        /// <summary>
        /// Variable usada para almacenar los identificadores relacionados con todos los pies que se utilizan en la primera página de cualquier sección de este documento.
        /// </summary>
        private readonly ConcurrentDictionary<SecciónDeDocumento, string> IdentificadoresDePiePrimeraPágina;

        /// <summary>
        /// Variable usada para almacenar los identificadores relacionados con todos los pies que se utilizan en las páginas impares de cualquier sección de este documento.
        /// </summary>
        private readonly ConcurrentDictionary<SecciónDeDocumento, string> IdentificadoresDePiePáginasImpares;

        #endregion

        #endregion

        #region Métodos

        #region Métodos derivados

        /// <summary>
        /// Método usado para crear las identificadores únicos para todas las secciones.
        /// </summary>
        private void CrearIdentificadoresParaTodasLasSecciones()
        {
            // Each section always gets a default header and footer part; first-page and odd-page
            // parts are created only when the section defines them, and their identifiers are
            // recorded under the same condition.
            foreach (var cualquierSección in SeccionesDelDocumento)
            {
                // Crear las cabeceras y pies de páginas
                string identificadorPorDefecto = string.Format(Resources.MAMBAlibrary_GD_Encabezado, Guid.NewGuid());
                string identificadorPrimeraPágina = string.Format(Resources.MAMBAlibrary_GD_EncabezadoDePrimeraPágina, Guid.NewGuid());
                string identificadorDeEncabezadoPáginaImpar = string.Format(Resources.MAMBAlibrary_GD_EncabezadoPáginasImpares, Guid.NewGuid());
                string identificadorDePiePáginaPorDefecto = string.Format(Resources.MAMBAlibrary_GD_Pie, Guid.NewGuid());
                string identificadorDePiePrimeraPágina = string.Format(Resources.MAMBAlibrary_GD_PieDePrimeraPágina, Guid.NewGuid());
                string identificadorDePiePáginaImpar = string.Format(Resources.MAMBAlibrary_GD_PiePáginasImpares, Guid.NewGuid());
                PartePrincipalDeDocumento.AddNewPart<HeaderPart>(identificadorPorDefecto);
                PartePrincipalDeDocumento.AddNewPart<FooterPart>(identificadorDePiePáginaPorDefecto);

                // Crear las cabeceras y pies de páginas para la primera página y las páginas impares si se definen en cada sección
                if (cualquierSección.TieneDefinidoEncabezadoDePrimeraPágina)
                {
                    PartePrincipalDeDocumento.AddNewPart<HeaderPart>(identificadorPrimeraPágina);
                    IdentificadoresDeEncabezadoPrimeraPágina.TryAdd(cualquierSección, identificadorPrimeraPágina);
                }

                if (cualquierSección.TieneDefinidoEncabezadoDePáginaImpar)
                {
                    PartePrincipalDeDocumento.AddNewPart<HeaderPart>(identificadorDeEncabezadoPáginaImpar);
                    IdentificadoresDeEncabezadoPáginasImpares.TryAdd(cualquierSección, identificadorDeEncabezadoPáginaImpar);
                }

                if (cualquierSección.TieneDefinidoPieDePrimeraPágina)
                {
                    PartePrincipalDeDocumento.AddNewPart<FooterPart>(identificadorDePiePrimeraPágina);
                }

                if (cualquierSección.TieneDefinidoPieDePáginaImpar)
                {
                    PartePrincipalDeDocumento.AddNewPart<FooterPart>(identificadorDePiePáginaImpar);
                }

                // Añadir el identificador del encabezado por defecto al diccionario
                IdentificadoresDeCuerpo.TryAdd(cualquierSección, identificadorPorDefecto);
                IdentificadoresDePieDePáginaPorDefecto.TryAdd(cualquierSección, identificadorDePiePáginaPorDefecto);

                if (cualquierSección.TieneDefinidoPieDePrimeraPágina)
                {
                    IdentificadoresDePiePrimeraPágina.TryAdd(cualquierSección, identificadorDePiePrimeraPágina);
                }

                if (cualquierSección.TieneDefinidoPieDePáginaImpar)
                {
                    IdentificadoresDePiePáginasImpares.TryAdd(cualquierSección, identificadorDePiePáginaImpar);
                }
            }
        }

        /// <summary>
        /// Método usado para configurar las cabeceras y pies de una página.
        /// </summary>
        /// <param name="seccionDocumentoAProcesar">Parámetro que encapsula la sección a la que pertenece la página a procesar.</param>
        /// <param name="propiedadesDeSección">Parámetro que encapsula las propiedades de una página.</param>
        private void ConfigurarHeaderFooterDePágina(SectionProperties propiedadesDeSección, SecciónDeDocumento seccionDocumentoAProcesar)
        {
            // True only when inversion is requested and the section defines an odd-page header or
            // footer; with both absent the default references are used unchanged even if inversion
            // is on.
            bool esSeccionConPáginaIniciadaEnImpar = InvertirEncabezadosYPiesPáginasImpares && (IdentificadoresDeEncabezadoPáginasImpares.ContainsKey(seccionDocumentoAProcesar) || IdentificadoresDePiePáginasImpares.ContainsKey(seccionDocumentoAProcesar));

            // Crear la referencia al encabezado que se utilizará cuando se utilice ese encabezado
            if (IdentificadoresDeCuerpo.ContainsKey(seccionDocumentoAProcesar) || (esSeccionConPáginaIniciadaEnImpar && IdentificadoresDeEncabezadoPáginasImpares.ContainsKey(seccionDocumentoAProcesar)))
            {
                // When inverting, a section that defines odd-page parts gets its odd-page header
                // as the Default reference and its default header as the Even reference, so the
                // swap applies only to sections that have odd-page content. Without an odd-page
                // header of its own, the Default reference keeps the default header.
                propiedadesDeSección.Append(new OpenXmlElement[]
                {
                    new HeaderReference
                    {
                        Id = esSeccionConPáginaIniciadaEnImpar && IdentificadoresDeEncabezadoPáginasImpares.ContainsKey(seccionDocumentoAProcesar)
                            ? IdentificadoresDeEncabezadoPáginasImpares[seccionDocumentoAProcesar]
                            : IdentificadoresDeCuerpo[seccionDocumentoAProcesar],

                        Type = HeaderFooterValues.Default
                    }
                });
            }

            // Crear la referencia al encabezado de la primera página que se utilizará cuando se utilice esa información de cabecera
            // (with only a first-page footer, the first page keeps the default header)
            if (IdentificadoresDeEncabezadoPrimeraPágina.ContainsKey(seccionDocumentoAProcesar) || IdentificadoresDePiePrimeraPágina.ContainsKey(seccionDocumentoAProcesar))
            {
                propiedadesDeSección.Append(new OpenXmlElement[]
                {
                    new HeaderReference
                    {
                        Id = IdentificadoresDeEncabezadoPrimeraPágina.ContainsKey(seccionDocumentoAProcesar) ? IdentificadoresDeEncabezadoPrimeraPágina[seccionDocumentoAProcesar] : IdentificadoresDeCuerpo[seccionDocumentoAProcesar],
                        Type = HeaderFooterValues.First
                    }
                });
            }

            // Crear la referencia al encabezado de la página impar que se utilizará cuando se utilice esa información de cabecera
            if ((!esSeccionConPáginaIniciadaEnImpar && IdentificadoresDeEncabezadoPáginasImpares.ContainsKey(seccionDocumentoAProcesar)) || (esSeccionConPáginaIniciadaEnImpar && IdentificadoresDeCuerpo.ContainsKey(seccionDocumentoAProcesar)))
            {
                propiedadesDeSección.Append(new OpenXmlElement[]
                {
                    new HeaderReference
                    {
                        Id = esSeccionConPáginaIniciadaEnImpar
                            ? IdentificadoresDeCuerpo[seccionDocumentoAProcesar]
                            : IdentificadoresDeEncabezadoPáginasImpares[seccionDocumentoAProcesar],

                        Type = HeaderFooterValues.Even
                    }
                });
            }

            // Crear la referencia al pie por defecto que se utilizará cuando se utilice ese pie
            if (IdentificadoresDePieDePáginaPorDefecto.ContainsKey(seccionDocumentoAProcesar) || (esSeccionConPáginaIniciadaEnImpar && IdentificadoresDePiePáginasImpares.ContainsKey(seccionDocumentoAProcesar)))
            {
                propiedadesDeSección.Append(new OpenXmlElement[]
                {
                    new FooterReference()
                    {
                        Id = esSeccionConPáginaIniciadaEnImpar && IdentificadoresDePiePáginasImpares.ContainsKey(seccionDocumentoAProcesar)
                            ? IdentificadoresDePiePáginasImpares[seccionDocumentoAProcesar]
                            : IdentificadoresDePieDePáginaPorDefecto[seccionDocumentoAProcesar],

                        Type = HeaderFooterValues.Default
                    }
                });
            }

            // Crear la referencia al pie de la primera página que se utilizará cuando se utilice esa información de pie
            // (with only a first-page header, the first page keeps the default footer)
            if (IdentificadoresDePiePrimeraPágina.ContainsKey(seccionDocumentoAProcesar) || IdentificadoresDeEncabezadoPrimeraPágina.ContainsKey(seccionDocumentoAProcesar))
            {
                propiedadesDeSección.Append(new OpenXmlElement[]
                {
                    new FooterReference()
                    {
                        Id = IdentificadoresDePiePrimeraPágina.ContainsKey(seccionDocumentoAProcesar) ? IdentificadoresDePiePrimeraPágina[seccionDocumentoAProcesar] : IdentificadoresDePieDePáginaPorDefecto[seccionDocumentoAProcesar],
                        Type = HeaderFooterValues.First
                    }
                });
            }

            // Crear la referencia al pie de la página impar que se utilizará cuando se utilice esa información de pie
            if ((!esSeccionConPáginaIniciadaEnImpar && IdentificadoresDePiePáginasImpares.ContainsKey(seccionDocumentoAProcesar)) || (esSeccionConPáginaIniciadaEnImpar && IdentificadoresDePieDePáginaPorDefecto.ContainsKey(seccionDocumentoAProcesar)))
            {
                propiedadesDeSección.Append(new OpenXmlElement[]
                {
                    new FooterReference()
                    {
                        Id = esSeccionConPáginaIniciadaEnImpar
                            ? IdentificadoresDePieDePáginaPorDefecto[seccionDocumentoAProcesar]
                            : IdentificadoresDePiePáginasImpares[seccionDocumentoAProcesar],

                        Type = HeaderFooterValues.Even
                    }
                });
            }
        }

        /// <summary>
        /// Método usado para configurar todas las cabeceras y pies de página de una sección.
        /// </summary>
        /// <param name="seccionDocumentoAProcesar">Parámetro que encapsula la información de la sección a procesar.</param>
        /// <param name="documentoAProcesar">Parámetro que encapsula el documento a procesar.</param>
        private void ConfigurarCabeceraYpiePáginas(SecciónDeDocumento seccionDocumentoAProcesar, WordprocessingDocument documentoAProcesar)
        {
            ConfigurarEncabezadoDePágina(Editores.EncabezadoPorDefecto, seccionDocumentoAProcesar, documentoAProcesar);
            ConfigurarEncabezadoDePágina(Editores.EncabezadoPrimeraPágina, seccionDocumentoAProcesar, documentoAProcesar);
            ConfigurarPieDePágina(Editores.PiePorDefecto, seccionDocumentoAProcesar, documentoAProcesar);
            ConfigurarPieDePágina(Editores.PiePrimeraPágina, seccionDocumentoAProcesar, documentoAProcesar);

            // Configurar las páginas impares solo si se han definido en la sección
            if (seccionDocumentoAProcesar.TieneDefinidoEncabezadoDePáginaImpar)
            {
                ConfigurarEncabezadoDePágina(Editores.EncabezadoPáginasImpares, seccionDocumentoAProcesar, documentoAProcesar);
            }

            if (seccionDocumentoAProcesar.TieneDefinidoPieDePáginaImpar)
            {
                ConfigurarPieDePágina(Editores.PiePáginasImpares, seccionDocumentoAProcesar, documentoAProcesar);
            }
        }

        /// <summary>
        /// Método usado para hacer el proceso de configuración de la cabecera de una página de una sección.
        /// </summary>
        /// <param name="editor">Parámetro que indica en qué cabecera se deben aplicar las configuraciones de este método.</param>
        /// <param name="seccionDocumentoAProcesar">Parámetro que encapsula la información de la sección a procesar.</param>
        /// <param name="documentoAProcesar">Parámetro que encapsula el documento a procesar.</param>
        private void ConfigurarEncabezadoDePágina(Editores editor, SecciónDeDocumento seccionDocumentoAProcesar, WordprocessingDocument documentoAProcesar)
        {
            // Crear las cabeceras y pies para el documento 
            Document propiedadesPosicionamiento = null;
            string refFile = string.Empty;

            switch (editor)
            {
                case Editores.EncabezadoPorDefecto:
                    // En caso que el mapa de identificadores incluya el encabezado por defecto
                    if (IdentificadoresDeCuerpo.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.EncabezadoPorDefecto;
                        refFile = IdentificadoresDeCuerpo[seccionDocumentoAProcesar];
                    }
                    break;
                case Editores.EncabezadoPrimeraPágina:
                    // With no first-page header of its own, the default header content is written
                    // again into the default header part.
                    if (IdentificadoresDeEncabezadoPrimeraPágina.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.EncabezadoPrimeraPágina;
                        refFile = IdentificadoresDeEncabezadoPrimeraPágina[seccionDocumentoAProcesar];
                    }
                    else if (IdentificadoresDeCuerpo.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.EncabezadoPorDefecto;
                        refFile = IdentificadoresDeCuerpo[seccionDocumentoAProcesar];
                    }
                    break;
                case Editores.EncabezadoPáginasImpares:
                    // En caso que el mapa de identificadores incluya encabezados o pies de páginas impares
                    if (IdentificadoresDeEncabezadoPáginasImpares.ContainsKey(seccionDocumentoAProcesar) || IdentificadoresDePiePáginasImpares.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.EncabezadoPáginasImpares;
                        refFile = IdentificadoresDeEncabezadoPáginasImpares[seccionDocumentoAProcesar];
                    }
                    break;
            }

            // Guardar los parrafos del documento seleccionado por el usuario en el cuerpo del documento a crear siempre y cuando tenga contenido
            var encabezado = new Header();
            // With no source body an empty paragraph is written, since a header part needs at
            // least one block element.
            if (propiedadesPosicionamiento?.Body != null)
            {
                foreach (var parrafo in propiedadesPosicionamiento.Body.Elements())
                {
                    // En caso que sea un párrafo, añadirlo correctamente
                    if (parrafo is Paragraph original)
                    {
                        var parrafoActual = original.CloneNode(true) as Paragraph;

                        // Procesar los párrafos que incluyan imagen
                        if (parrafo.InnerXml.Contains(Resources.MAMBAlibrary_GD_Imagen))
                        {
                            var documentoReferenciado = parrafo.ObtenerDocumento();

                            if (documentoReferenciado == null)
                            {
                                // A paragraph whose referenced document cannot be obtained is
                                // dropped entirely rather than added without its image.
                                continue;
                            }

                            // Images are resolved against the part this header will be saved to,
                            // so relationships are created on that same part.
                            var procesadorOriginalReferenciado = documentoAProcesar.MainDocumentPart.GetPartById(refFile);

                            if (procesadorOriginalReferenciado == null)
                            {
                                continue;
                            }

                            parrafoActual.ProcesarImagen(procesadorOriginalReferenciado, documentoReferenciado as Document);
                        }

                        // Procesar los párrafos que incluyan texto
                        parrafoActual.ProcesarPárrafo(null, FamiliaDeFuenteAUtilizar, null);

                        // Añadir el párrafo ya preparado
                        encabezado.Append(parrafoActual.CloneNode(true));
                    }

                    // En caso que sea una tabla, añadirla correctamente
                    if (parrafo is Table tablaOriginal)
                    {
                        var listaDeÍtemsParaAñadirComoContenido = new List<OpenXmlElement>();

                        tablaOriginal.AñadirTablaAContenido(null, FamiliaDeFuenteAUtilizar, null, ref listaDeÍtemsParaAñadirComoContenido);

                        encabezado.Append(listaDeÍtemsParaAñadirComoContenido);
                    }
                }
            }
            // En caso que no incluya nada, añadir un párrafo vacío
            else
            {
                encabezado.Append(new Paragraph());
            }

            // Obtener el encabezado en el documento auxiliar
            if (PartePrincipalDeDocumento.GetPartById(refFile) is HeaderPart encabezadoDeCuerpo)
            {
                encabezado.Save(encabezadoDeCuerpo);
            }
        }

        /// <summary>
        /// Método usado para hacer el proceso de configuración del pie de una página de una sección.
        /// </summary>
        /// <param name="editor">Parámetro que indica en qué pie de página se deben aplicar las configuraciones de este método.</param>
        /// <param name="seccionDocumentoAProcesar">Parámetro que encapsula la información de la sección a procesar.</param>
        /// <param name="documentoAProcesar">Parámetro que encapsula el documento a procesar.</param>
        private void ConfigurarPieDePágina(Editores editor, SecciónDeDocumento seccionDocumentoAProcesar, WordprocessingDocument documentoAProcesar)
        {
            // Crear las cabeceras y pies para el documento 
            Document propiedadesPosicionamiento = null;
            string refFile = string.Empty;

            switch (editor)
            {
                case Editores.PiePrimeraPágina:
                    // Falls back to writing the default footer content into the default footer
                    // part when the section has no first-page footer.
                    if (IdentificadoresDePiePrimeraPágina.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.PiePrimeraPágina;
                        refFile = IdentificadoresDePiePrimeraPágina[seccionDocumentoAProcesar];
                    }
                    else if (IdentificadoresDePieDePáginaPorDefecto.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.PiePorDefecto;
                        refFile = IdentificadoresDePieDePáginaPorDefecto[seccionDocumentoAProcesar];
                    }
                    break;
                case Editores.PiePáginasImpares:
                    // En caso que el mapa de identificadores incluya encabezados o pies de páginas impares
                    if (IdentificadoresDeEncabezadoPáginasImpares.ContainsKey(seccionDocumentoAProcesar) || IdentificadoresDePiePáginasImpares.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.PiePáginasImpares;
                        refFile = IdentificadoresDePiePáginasImpares[seccionDocumentoAProcesar];
                    }
                    break;
                case Editores.PiePorDefecto:
                    // En caso que el mapa de identificadores incluya el pie por defecto
                    if (IdentificadoresDePieDePáginaPorDefecto.ContainsKey(seccionDocumentoAProcesar))
                    {
                        propiedadesPosicionamiento = seccionDocumentoAProcesar.PiePorDefecto;
                        refFile = IdentificadoresDePieDePáginaPorDefecto[seccionDocumentoAProcesar];
                    }
                    break;
                default:
                    propiedadesPosicionamiento = null;
                    refFile = string.Empty;
                    break;
            }

            // Crear el componente pie de la página
            var pie = new Footer();
            var parteAOrganizar = PartePrincipalDeDocumento.GetPartById(refFile) as FooterPart;

            // Guardar los parrafos del documento seleccionado por el usuario en el cuerpo del documento a crear siempre y cuando tenga contenido
            if (propiedadesPosicionamiento?.Body != null)
            {
                foreach (var parrafo in propiedadesPosicionamiento.Body.Elements())
                {
                    // En caso que sea un párrafo, añadirlo correctamente
                    if (parrafo is Paragraph original)
                    {
                        var parrafoActual = original.CloneNode(true) as Paragraph;

                        // Procesar los párrafos que incluyan imagen
                        if (parrafo.InnerXml.Contains(Resources.MAMBAlibrary_GD_Imagen))
                        {
                            var documentoReferenciado = parrafo.ObtenerDocumento();

                            if (documentoReferenciado == null)
                            {
                                continue;
                            }

                            var procesadorOriginalReferenciado = documentoAProcesar.MainDocumentPart.GetPartById(refFile);

                            if (procesadorOriginalReferenciado == null)
                            {
                                continue;
                            }

                            parrafoActual.ProcesarImagen(procesadorOriginalReferenciado, documentoReferenciado as Document);
                        }

                        // Procesar los párrafos que incluyan texto
                        parrafoActual.ProcesarPárrafo(null, FamiliaDeFuenteAUtilizar, null);

                        // Añadir el párrafo ya preparado
                        pie.Append(parrafoActual.CloneNode(true));
                    }

                    // En caso que sea una tabla, añadirla correctamente
                    if (parrafo is Table tablaOriginal)
                    {
                        var listaDeÍtemsParaAñadirComoContenido = new List<OpenXmlElement>();

                        tablaOriginal.AñadirTablaAContenido(null, FamiliaDeFuenteAUtilizar, null, ref listaDeÍtemsParaAñadirComoContenido);

                        pie.Append(listaDeÍtemsParaAñadirComoContenido);
                    }
                }
            }
            // En caso que no incluya nada, añadir un párrafo vacío
            else
            {
                pie.Append(new Paragraph());
            }

            // The target part is looked up before the content is built; an empty or unknown
            // refFile leaves it null and the footer is discarded.
            if (parteAOrganizar != null)
            {
                pie.Save(parteAOrganizar);
            }
        }

        /// <summary>
        /// Método usado para obtener la representación en texto de la plantilla.
        /// </summary>
        /// <returns>Devuelve el nombre de la plantilla.</returns>
        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// Método usado para clonar una plantilla concreta y devolver el resultado de este proceso.
        /// </summary>
        /// <returns>Devuelve el clon de una plantilla concreta en formato de plantilla.</returns>
        public PlantillaDeInforme Clonar()
        {
            var plantillaDeInformeClonada = new PlantillaDeInforme
            {
                NombreBackEnd = NombreBackEnd.Incrementar(),
                SerializaciónDeOpcionesDelDocumento = SerializaciónDeOpcionesDelDocumento,
                VersiónBackEnd = new Version(Versión.Major, Versión.Minor, Versión.Build, Versión.Revision)
            };

            // Sections are cloned against the new template so each one refers to the clone as its
            // owner.
            plantillaDeInformeClonada.SeccionesDelDocumento.AddRange(SeccionesDelDocumento.Select(cualquierSección => cualquierSección.Clonar(plantillaDeInformeClonada)).ToList());

            return plantillaDeInformeClonada;
        }

        /// <summary>
        /// Método usado para obtener el documento de la plantilla actual.
        /// </summary>
        /// <param name="documentoMambaActivo">Parámetro que encapsula la información del documento que está actualmente seleccionado.</param>
        /// <param name="operaciónDeGuardadoCorrecta">Parámetro que indica si la operación de guardado ha sido correcta.</param>
        /// <param name="fuentePersonalizada">Parámetro utilizado para fijar la fuente que utilizará este documento que tiene preferencia sobre la fuente de la plantilla.</param>
        /// <param name="rutaDeGuardado">Parámetro utilizado para guardar el corpus en caso que se aporte esta ruta.</param>
        /// <param name="invertirEncabezadosYPiesPaginasImpares">Parámetro que indica si se deben invertir los encabezados y pies de las páginas impares.</param>
        /// <returns>Devuelve el documento según la plantilla que se ha seleccionado en formato de bytes.</returns>
        public Stream ObtenerFlujoDeDocumento(Documento documentoMambaActivo, out bool operaciónDeGuardadoCorrecta, string fuentePersonalizada, string rutaDeGuardado = null, bool invertirEncabezadosYPiesPaginasImpares = true)
        {
            InvertirEncabezadosYPiesPáginasImpares = invertirEncabezadosYPiesPaginasImpares;
            // A custom font given by the caller wins; otherwise the template font is used only
            // when ReemplazarFuente is set, and null leaves the fonts as they are.
            FamiliaDeFuenteAUtilizar = fuentePersonalizada ?? (ReemplazarFuente ? FamiliaDeFuente : null);

            var resultado = new MemoryStream();
            operaciónDeGuardadoCorrecta = false;
            Documento documentoDePropiedadesAnterior = PropiedadesDeDocumento.InstanciaÚnica.Documento;
            try
            {
                // The identifier maps are cleared on every call because parts belong to the new
                // package; identifiers from a previous document would point to parts that do not
                // exist here.
                IdentificadoresDeCuerpo.Clear();
                IdentificadoresDeEncabezadoPrimeraPágina.Clear();
                IdentificadoresDeEncabezadoPáginasImpares.Clear();
                IdentificadoresDePieDePáginaPorDefecto.Clear();
                IdentificadoresDePiePáginasImpares.Clear();
                IdentificadoresDePiePrimeraPágina.Clear();

                // The document properties that the text blocks and the printed amounts' decimals
                // read are those of the document being exported, while it is exported.
                PropiedadesDeDocumento.InstanciaÚnica.RecalcularPropiedades(documentoMambaActivo);

                using (Stream documento = new MemoryStream())
                {
                    using (WordprocessingDocument documentoAuxiliar = WordprocessingDocument.Create(documento, WordprocessingDocumentType.Document, true))
                    {
                        // Crear el documento principal y el cuerpo del documento a añadir al resultado
                        var documentoPartePrincipal = new Document();
                        var cuerpoDelDocumento = new Body();

                        // Crear las partes del documento
                        PartePrincipalDeDocumento = documentoAuxiliar.AddMainDocumentPart();

                        // Crear las diferentes identificaciones de documento que se incluirán
                        var documentoConfiguraciones = PartePrincipalDeDocumento.AddNewPart<DocumentSettingsPart>(string.Format(Resources.MAMBAlibrary_GD_ConfiguracionesDeDocumento, Guid.NewGuid()));

                        // Counts only sections whose body has a first element; the loop below uses
                        // the same filter, so seccionActual reaches this total exactly on the last
                        // written section.
                        var numeroSeccionesTotales = SeccionesDelDocumento.Where(cualquierSección => cualquierSección.Cuerpo?.FirstOrDefault() != null).Count();
                        var seccionActual = 0;

                        // Crear los identificadores y procesar las cabeceras y los pies
                        CrearIdentificadoresParaTodasLasSecciones();

                        // Guardar el documento principal
                        documentoPartePrincipal.Save(PartePrincipalDeDocumento);

                        // Preparar las opciones del documento que puedan tener más de una opción aparte de la por defecto
                        OpcionesDelDocumento.RemoveAllChildren<EvenAndOddHeaders>();
                        OpcionesDelDocumento.Append(new OpenXmlElement[]
                        {
                            new EvenAndOddHeaders
                            {
                                // EvenAndOddHeaders is a single document-wide switch, so one
                                // section with odd-page content makes every section use separate
                                // even references.
                                Val = new OnOffValue(SeccionesDelDocumento.Any(cualquierSección => cualquierSección.TieneDefinidoEncabezadoDePáginaImpar || cualquierSección.TieneDefinidoPieDePáginaImpar))
                            }
                        });

                        // The cached settings' EvenAndOddHeaders is replaced on each call, so
                        // repeated generation from the same template keeps a single one.
                        OpcionesDelDocumento.Save(documentoConfiguraciones);

                        // Procesar todas las secciones
                        foreach (var cualquierSección in SeccionesDelDocumento.Where(x => x.Cuerpo?.FirstOrDefault() != null))
                        {
                            seccionActual++;

                            // Añadir el tipo de sección
                            var propiedadesDeLaSección = new SectionProperties(new OpenXmlElement[]
                            {
                                new SectionType
                                {
                                    Val = SectionMarkValues.NextPage
                                },
                                new PageNumberType
                                {
                                    ChapterSeparator = ChapterSeparatorValues.Period,
                                    Format = NumberFormatValues.Decimal,
                                    Start = 1
                                }
                            });

                            // Rellenar las cabeceras y los pies de página
                            ConfigurarHeaderFooterDePágina(propiedadesDeLaSección, cualquierSección);

                            // Añadir el resto de los elementos de los que consta la sección de documento
                            propiedadesDeLaSección.Append(new OpenXmlElement[]
                            {
                                cualquierSección.TamañoDePágina?.TamañoDePáginaOpenXml(cualquierSección.Orientación).CloneNode(true),
                                cualquierSección.MárgenesDePágina.MárgenesDePáginaOpenXml.CloneNode(true)
                            });

                            // Añadir la página de título a las propiedades de la sección
                            propiedadesDeLaSección.Append(new OpenXmlElement[]
                            {
                                new TitlePage
                                {
                                    // TitlePage turns on the First-page header and footer; it is
                                    // set when the section defines a first-page header or footer.
                                    Val = new OnOffValue(cualquierSección.TieneDefinidoEncabezadoDePrimeraPágina || cualquierSección.TieneDefinidoPieDePrimeraPágina)
                                }
                            });

                            // Procesar el cuerpo con los datos que se incluyen en la sección
                            foreach (var cualquierOrden in cualquierSección.ObtenerCuerpoDeSección(documentoMambaActivo, documentoAuxiliar.MainDocumentPart, FamiliaDeFuenteAUtilizar).Elements())
                            {
                                cuerpoDelDocumento.Append(cualquierOrden.CloneNode(true));
                            }

                            // Introducir la sección con el contenido correspondiente en el array de diferentes secciones de documento
                            if (seccionActual < numeroSeccionesTotales)
                            {
                                cuerpoDelDocumento.Append(new Paragraph(new ParagraphProperties(propiedadesDeLaSección.CloneNode(true))));
                            }
                            // En caso que sea la última sección, incluir las propiedades de diferente forma
                            else
                            {
                                cuerpoDelDocumento.Append(propiedadesDeLaSección.CloneNode(true));
                            }

                            // Configurar la cabecera y el pie de página de la sección actual
                            ConfigurarCabeceraYpiePáginas(cualquierSección, documentoAuxiliar);
                        }

                        // Añadir el cuerpo con la información del contenido del documento al documento final
                        documentoPartePrincipal.AppendChild(cuerpoDelDocumento);

                        // Guardar las propiedades del documento principal
                        PartePrincipalDeDocumento.Document = documentoPartePrincipal;

                        // En caso que incluya ruta, guardar el documento
                        if (!string.IsNullOrEmpty(rutaDeGuardado))
                        {
                            // Crear el documento en la ruta en caso que no exista
                            var información = new FileInfo(rutaDeGuardado);

                            // A failure to save to disk is logged and reported but still returns
                            // the generated stream, with operaciónDeGuardadoCorrecta left false.
                            try
                            {
                                if (!información.Directory.Exists)
                                {
                                    información.Directory.Create();
                                }

                                // Guardar el documento
                                documentoAuxiliar.Clone(rutaDeGuardado).Dispose();
                                operaciónDeGuardadoCorrecta = true;
                            }
                            catch (Exception excepción)
                            {
                                var eventoDeRegistro = new LogEventInfo
                                {
                                    Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(ObtenerFlujoDeDocumento))
                                };
                                eventoDeRegistro.Properties.Add(nameof(excepción), excepción);
                                Logger.Error(eventoDeRegistro);
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_PlantillaDeDocumento_ErrorCreandoArchivo, rutaDeGuardado), 3000);
                            }
                        }
                    }
                    // The package is disposed at the end of the using block above, which flushes
                    // it into the stream; the position is rewound afterwards so the full content
                    // is copied.
                    documento.Position = 0;

                    // Copiar los datos del documento al resultado
                    documento.CopyTo(resultado);
                }
            }
            catch (Exception excepción)
            {
                var eventoDeRegistro = new LogEventInfo
                {
                    Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(ObtenerFlujoDeDocumento))
                };
                eventoDeRegistro.Properties.Add(nameof(excepción), excepción);
                Logger.Error(eventoDeRegistro);
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_PlantillaDeDocumento_ErrorCreandoArchivo, rutaDeGuardado), 3000);
            }
            finally
            {
                // Permitir editar el árbol de conceptos independientemente del estado actual del formulario
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = true;
                PropiedadesDeDocumento.InstanciaÚnica.RecalcularPropiedades(documentoDePropiedadesAnterior);
            }

            // The stream is rewound so the caller reads it from the start; on failure it may be
            // empty or partial.
            resultado.Position = 0;
            return resultado;
        }

        /// <summary>
        /// Método usado para añadir una nueva sección.
        /// </summary>
        public void AñadirSección()
        {
            SeccionesDelDocumento.Add(new SecciónDeDocumento(this)
            {
                Nombre = Resources.MAMBAshared_General_VistaModeloBase_NombreDeSecciónPorDefecto
            });
        }

        /// <summary>
        /// Método usado para añadir una sección concreta a la plantilla.
        /// </summary>
        /// <param name="nuevaSección">Parámetro que encapsula la información de la nueva sección a añadir.</param>
        /// <returns>Devuelve un <see cref="bool"/> que indica si se ha añadido correctamente la sección.</returns>
        public bool AñadirSección(SecciónDeDocumento nuevaSección)
        {
            // En caso que no exista esa sección concreta
            if (!SeccionesDelDocumento.Any(x => x.Nombre == nuevaSección.Nombre))
            {
                SeccionesDelDocumento.Add(nuevaSección.Clonar(this));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Método usado para eliminar una sección en concreto y devolver el resultado de este proceso.
        /// </summary>
        /// <param name="secciónAElimianr">Parámetro que encapsula la sección a eliminar.</param>
        /// <returns>Devuelve si la sección se ha eliminado correctamente con <see cref="bool"/>.</returns>
        public bool EliminarSección(SecciónDeDocumento secciónAElimianr)
        {
            // En caso que exista la sección que se quiere eliminar
            if (SeccionesDelDocumento.Contains(secciónAElimianr))
            {
                // Eliminar la sección seleccionada por el usuario
                SeccionesDelDocumento.Remove(secciónAElimianr);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Método usado para limpiar las secciones existentes en la plantilla.
        /// </summary>
        public void VaciarSecciones()
        {
            SeccionesDelDocumento.Clear();
        }

        #endregion

        #region Constructores

        /// <summary>
        /// Constructor de <see cref="PlantillaDeInforme"/> sin parámetros.
        /// </summary>
        [JsonConstructor]
        public PlantillaDeInforme()
        {
            #region Inicializar atributos derivados

            IdentificadoresDePieDePáginaPorDefecto = new ConcurrentDictionary<SecciónDeDocumento, string>();
            IdentificadoresDePiePrimeraPágina = new ConcurrentDictionary<SecciónDeDocumento, string>();
            IdentificadoresDePiePáginasImpares = new ConcurrentDictionary<SecciónDeDocumento, string>();

            IdentificadoresDeCuerpo = new ConcurrentDictionary<SecciónDeDocumento, string>();
            IdentificadoresDeEncabezadoPrimeraPágina = new ConcurrentDictionary<SecciónDeDocumento, string>();
            IdentificadoresDeEncabezadoPáginasImpares = new ConcurrentDictionary<SecciónDeDocumento, string>();

            #endregion

            #region Inicializar atributos serializables a JSON

            SeccionesDelDocumento = new ColecciónObservableConcurrente<SecciónDeDocumento>();
            OpcionesDelDocumento = new Settings();

            // The version is taken from the calling assembly, so it depends on who constructs the
            // template; JSON deserialization then overwrites it with the stored value.
            VersiónBackEnd = Assembly.GetCallingAssembly().GetName().Version;

            #endregion
        }

        #endregion

        #endregion

        #endregion
    }
}
