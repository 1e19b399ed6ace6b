namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
   public sealed partial class Documento : BrivaTo.MAMBA.Utilities.Clases.Modelos.Base.NotificaciónAVistas, BrivaTo.MAMBA.Library.Interfaces.IReglasDeMedición, BrivaTo.MAMBA.Library.Interfaces.IRutaDeBancoDePrecios
   {
      #region Campos
      private static readonly NLog.Logger Registro = NLog.LogManager.GetLogger(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(((-34346845 >> 16) << 10) ^ 1697508007));
      [Newtonsoft.Json.JsonIgnore]
      private bool seHaModificado;
      /// <summary>
      /// The breakdowns are excluded from JSON, so they are not stored as a member of this object.
      /// </summary>
      [Newtonsoft.Json.JsonIgnore]
      private readonly BrivaTo.MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<Descomposición> descomposiciones;
      [Newtonsoft.Json.JsonIgnore]
      private Concepto conceptoActual;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado1;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado2;
      [Newtonsoft.Json.JsonIgnore]
      private System.Collections.Generic.IList<object> listaDeObjetos;
      /// <summary>
      /// The selected identification label is saved with the document, so the choice applied in
      /// views comes back when the file is reopened.
      /// </summary>
      [Newtonsoft.Json.JsonProperty("rótuloDeIdentificaciónSeleccionado")]
      private RótuloDeIdentificación rótuloDeIdentificaciónSeleccionado;
      [Newtonsoft.Json.JsonProperty("rótuloDeCódigoSeleccionado")]
      private RótuloDeCódigo rótuloDeCódigoSeleccionado;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado3;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado4;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado5;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado6;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado7;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado8;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado9;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado10;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado11;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado12;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado13;
      [Newtonsoft.Json.JsonIgnore]
      private bool indicadorDeEstado14;
      /// <summary>
      /// These key sets, the numbered state flags and the object list are runtime-only and excluded
      /// from JSON. After loading, they start from whatever the constructor gives them.
      /// </summary>
      [Newtonsoft.Json.JsonIgnore]
      private readonly System.Collections.Generic.HashSet<string> conjuntoDeClaves1;
      [Newtonsoft.Json.JsonIgnore]
      private readonly System.Collections.Generic.HashSet<string> conjuntoDeClaves2;
      [Newtonsoft.Json.JsonIgnore]
      private readonly System.Collections.Generic.HashSet<string> conjuntoDeClaves3;
      [Newtonsoft.Json.JsonIgnore]
      private readonly System.Collections.Generic.HashSet<string> conjuntoDeClaves4;
      [Newtonsoft.Json.JsonIgnore]
      private readonly System.Collections.Generic.HashSet<string> conjuntoDeClaves5;
      /// <summary>
      /// These three settings for the chapter path and the price-bank path are saved in JSON
      /// through their private fields.
      /// </summary>
      [Newtonsoft.Json.JsonProperty("utilizarRutaDeCapítulos")]
      private bool utilizarRutaDeCapítulos;
      [Newtonsoft.Json.JsonProperty("utilizarRutaDeBancoDePrecios")]
      private bool utilizarRutaDeBancoDePrecios;
      [Newtonsoft.Json.JsonProperty("rutaDeBancoDePrecios")]
      private string rutaDeBancoDePrecios;
      /// <summary>
      /// The report template is excluded from JSON and is not saved with the document.
      /// </summary>
      [Newtonsoft.Json.JsonIgnore]
      private PlantillaDeInforme plantillaDeInforme;
      #endregion Campos

      #region Eventos
      /// <summary>
      /// Evento que se dispara cuando se cambia el objeto seleccionado de este documento
      /// </summary>
      public event BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos.EventoDeObjetoModificado EventoDeCambioDeObjetoSeleccionado;
      /// <summary>
      /// Evento que se dispara cuando se descubre un cambio en algún objeto contenido en la jerarquía de este documento
      /// </summary>
      public event BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos.EventoDeObjetoModificado EventoDeObjetoModificado;
      /// <summary>
      /// Event that is fired when an error occurs
      /// </summary>
      public static event BrivaTo.MAMBA.Library.Clases.Modelos.Eventos.EventoDeErrorCargaArchivo EventoDeErrorDeCargaDeArchivo;
      /// <summary>
      /// Event that is fired when a warning occurs
      /// </summary>
      public static event BrivaTo.MAMBA.Library.Clases.Modelos.Eventos.EventoDeErrorCargaArchivo EventoDeAdvertenciaDeCargaDeArchivo;
      #region Relacionados con la campaña de depuración de grandes modelos
      /// <summary>
      /// Evento que se dispara cuando se cambia el rótulo de identificación que se aplica en las visualizaciones
      /// </summary>
      public event BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos.EventoDeObjetoModificado EventoDeRótuloDeIdentificaciónSeleccionadoCambiado;
      /// <summary>
      /// Evento que se dispara cuando se vacían los modelos cargados
      /// </summary>
      public event System.EventHandler EventoDeVaciadoDeModelos;
      /// <summary>
      /// Evento que se dispara cuando se han estado regenerando los controles y acaba de comenzar el proceso
      /// </summary>
      public event System.EventHandler EventoDeInicioDeRegeneraciónDeControles;
      /// <summary>
      /// Evento que se dispara cuando se han estado regenerando los controles y acaba de terminar el proceso
      /// </summary>
      public event System.EventHandler EventoDeFinDeRegeneraciónDeControles;
      #endregion Relacionados con la campaña de depuración de grandes modelos
      #endregion Eventos

      #region Propiedades
      #region De documento
      /// <summary>
      /// The version is saved under the key NúmeroDeVersión and is offered for export as a version
      /// value.
      /// </summary>
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_NúmeroDeVersiónTexto")]
      [DisponibilidadEnExportación(BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeValorMamba.Versión, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Ninguno)]
      [Newtonsoft.Json.JsonProperty("NúmeroDeVersión")]
      public System.Version NúmeroDeVersión { get; set; }
      /// <summary>
      /// Obtiene o establece la ruta del documento en el sistema de archivos.
      /// Se establece a nulo hasta que se guarda por primera vez.
      /// </summary>
      [DisponibilidadEnExportación(BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeValorMamba.Texto, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Ninguno)]
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_RutaDeDocumentoTexto")]
      [Newtonsoft.Json.JsonIgnore]
      public string RutaDeDocumento { get; set; }
      /// <summary>
      /// Obtiene el nombre sin extensión del archivo que contiene el documento en el sistema de archivos
      /// </summary>
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_NombreDeDocumentoTexto")]
      [DisponibilidadEnExportación(BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeValorMamba.Texto, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Ninguno)]
      [Newtonsoft.Json.JsonIgnore]
      public string NombreDeDocumento
      {
         // The value is computed from RutaDeDocumento on every read and has no field of its own,
         // which is why it is excluded from JSON.
         get
         {
            // The name is taken from a regular-expression match on the file name alone, so the
            // folder part of the path never takes part in the match.
            if (RutaDeDocumento == null) return null;
            return System.Text.RegularExpressions.Regex.Match(System.IO.Path.GetFileName(RutaDeDocumento), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1287649418 ^ 1287626932)).Value;
         }
         set
         {
            // The file is renamed only when the new name differs and is not empty. Otherwise,
            // views are told to re-read the property, so a rejected edit shows the current name
            // again instead of the typed text.
            if (RutaDeDocumento != null && NombreDeDocumento != value && !string.IsNullOrEmpty(value))
            {
               // RutaDeDocumento must already be set to rename, because FileInfo supplies the
               // folder that is kept. The summary above says the path stays null until the first
               // save.
               var ficheroActual = new System.IO.FileInfo(RutaDeDocumento);
               // The requested name is first turned into a valid file name, so characters the file
               // system rejects cannot reach the new path.
               var nombreDePathCorrecto = BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes.MétodosEstáticos.ObtenerNombreDeArchivoVálido(value, TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(unchecked(-546648510 - -1955451685) ^ 1408796513));
               // Only RutaDeDocumento changes here; nothing on disk is moved. The folder and the
               // current extension are kept, and just the base name is replaced.
               RutaDeDocumento = System.IO.Path.Combine(ficheroActual.DirectoryName, nombreDePathCorrecto + TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-281325619 ^ -281324673) + ExtensiónDeDocumento);
            }
            else
            {
               NotificarAVistaCambioEnLaPropiedad(TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(-1545194408 ^ -1545180150));
            }
         }
      }
      [Newtonsoft.Json.JsonIgnore]
      public string ExtensiónDeDocumento
      {
         get
         {
            // The extension is upper-cased, so a name rebuilt in the setter carries it in upper
            // case whatever case the file had.
            return System.Text.RegularExpressions.Regex.Match(System.IO.Path.GetFileName(RutaDeDocumento), TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2(1689106734 ^ 1689117014)).Value.ToUpper();
         }
      }
      /// <summary>
      /// Obtiene la colección de modelos BIM del documento
      /// </summary>
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_ModelosBimTexto")]
      [DisponibilidadEnExportación(BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeValorMamba.MetadatosDeModeloBim, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Ninguno)]
      [Newtonsoft.Json.JsonProperty("ModelosBim")]
      public BrivaTo.MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<MetadatosDeModeloBim> ModelosBim { get; private set; }
      /// <summary>
      /// The BIM element store is excluded from JSON. Only the model metadata in ModelosBim is
      /// saved.
      /// </summary>
      [Newtonsoft.Json.JsonIgnore]
      public AlmacénDeElementosBim AlmacénDeElementosBim { get; private set; }
      /// <summary>
      /// Se utiliza para indicar que el documento ha sido modificado de forma que se ha de guardar para mantener la validez de los datos
      /// </summary>
      [Newtonsoft.Json.JsonIgnore]
      public bool SeHaModificado
      {
         get { return seHaModificado; }
         // Marking the document as modified discards the cached construction and demolition waste
         // results, so a later export recomputes them from current data. Only a change to true
         // does this, and only when at least one of the two waste sets exists. Setting the same
         // value again does nothing.
         set { if (seHaModificado != value) { seHaModificado = value; if (seHaModificado && (ResiduosDeConstrucciónYDemolición != null || ResiduosDeConstrucciónYDemoliciónPorNaturaleza != null)) { AnularResiduosDeExportación(); } } }
      }
      /// <summary>
      /// Obtiene el gestor de redo-undo de este documento
      /// </summary>
      [Newtonsoft.Json.JsonIgnore]
      public BrivaTo.MAMBA.Memento.Clases.Modelos.Mementor DeshacerRehacer { get; private set; }
      #endregion De documento
      #region De entidades
      /// <summary>
      /// Obtiene el repositorio de entidades de empresa que se utilizarán en el presupuesto
      /// </summary>
      [Newtonsoft.Json.JsonProperty("Entidades", Order = 4)]
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_EntidadesTexto")]
      public BrivaTo.MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<Entidad> Entidades { get; private set; }
      #endregion De entidades
      #region De datos generales
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_DatosGeneralesTexto")]
      [DisponibilidadEnExportación(BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeValorMamba.DatosGenerales, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Ninguno)]
      [Newtonsoft.Json.JsonProperty("DatosGenerales", Order = 1)]
      public DatosGenerales DatosGenerales { get; private set; }
      #endregion De datos generales
      #region De conceptos
      [DisponibilidadEnExportación(BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeValorMamba.AlmacénDeConceptos, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Ninguno)]
      [Newtonsoft.Json.JsonProperty("Conceptos", Order = 2)]
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_ConceptosTexto")]
      public AlmacénDeConceptos Conceptos { get; private set; }
      /// <summary>
      /// The chapter structure is saved with no Order, so Newtonsoft.Json writes it before all
      /// members that have an explicit Order.
      /// </summary>
      [Newtonsoft.Json.JsonProperty("EstructuraDeCapítulos")]
      public AlmacénDeMetadatosDeRuta EstructuraDeCapítulos { get; private set; }
      #endregion De conceptos
      #region De certificaciones
      [BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos.NombreAMostrarAttribute("MAMBAlibrary_Atributos_Documento_CertificacionesTexto")]
      [DisponibilidadEnExportación(BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TipoDeValorMamba.AlmacénDeCertificaciones, BrivaTo.MAMBA.Library.Clases.Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
      [Newtonsoft.Json.JsonProperty("Certificaciones", Order = int.MaxValue)]
      public BrivaTo.MAMBA.Library.Clases.Modelos.Certificaciones.AlmacénDeCertificaciones Certificaciones { get; private set; }
      #endregion De certificaciones
      #endregion Propiedades
   }
}
