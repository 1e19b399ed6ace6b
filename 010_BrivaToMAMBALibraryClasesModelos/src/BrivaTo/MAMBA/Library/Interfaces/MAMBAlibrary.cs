/*
 * Declares the contracts that model objects implement in the MAMBA library, together with the
 * enums, string constants and delegates they share. The contracts cover price-bank path
 * inheritance up an ancestor chain, certification values per certification, export iteration
 * objects that append OpenXml content, parametric line editing, measurement rules, and the small
 * "ancestor" contracts for objects that own persons, BIM filters, line classifications and images.
 * Only signatures are fixed here, so each implementation decides how results are produced. Enum
 * members without explicit values take numbers from their position, so inserting or reordering
 * members changes the numbers of every member after them.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using System.Collections.Generic;
using System;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Base;

namespace BrivaTo.MAMBA.Library.Interfaces
{
    using BrivaTo.MAMBA.Library.Clases.Modelos;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Contract for objects that either carry their own price-bank path or take it from an ancestor
    /// that also implements this interface, forming a chain that ends where the ancestor property
    /// yields nothing further.
    /// </summary>
    public interface IRutaDeBancoDePrecios
    {
        string RutaDeBancoDePrecios { get; set; }
        /// <summary>
        /// Read-only link to the next object up the chain; the recursive lookup below walks through
        /// this property rather than through any concrete parent type.
        /// </summary>
        IRutaDeBancoDePrecios AncestroParaRutaDeBancoDePrecios { get; }
        bool UtilizarRutaDeCapítulos { get; set; }
        bool UtilizarRutaDeBancoDePrecios { get; set; }
        /// <summary>
        /// The BIM element is optional and defaults to null, so callers without an element can
        /// still ask for the inherited path.
        /// </summary>
        string ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(ElementoBim elementoBim = null);
        /// <summary>
        /// The property is named as a string and compared against an untyped value, so the check is
        /// made at run time and a wrong name is not caught by the compiler.
        /// </summary>
        IRutaDeBancoDePrecios ObtenerÚltimoAncestroConPropiedadActivada(string nombreDePropiedad, object valor);
    }
    /// <summary>
    /// Contract for items that hold certified values keyed by certification, exposing both the
    /// partial amount for one certification and the cumulative amount up to it, each as a
    /// percentage and as a quantity.
    /// </summary>
    public interface ICertificable
    {
        Clases.Modelos.Documento Documento { get; }
        /// <summary>
        /// Observable concurrent collection of the stored certified values; the per-certification
        /// getters below read from the value tied to the certification they are given.
        /// </summary>
        BrivaTo.MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<Clases.Modelos.ValorCertificado> ValoresCertificados { get; }
        decimal PorcentajeCertificadoParcial { get; set; }
        decimal PorcentajeCertificadoAOrigen { get; set; }
        /// <summary>
        /// Get-only, unlike the other three percentage and quantity properties, so the previous
        /// cumulative percentage can be read but never assigned through this contract.
        /// </summary>
        decimal PorcentajeCertificadoAOrigenAnterior { get; }
        decimal CuantíaCertificadaParcial { get; set; }
        decimal CuantíaCertificadaAOrigen { get; set; }
        /// <summary>
        /// Raised with arguments describing a certified value change; consumers subscribe here
        /// rather than polling the collection.
        /// </summary>
        event EventHandler<Clases.Modelos.Eventos.ArgumentosDeValorCertificadoCambiado> EventoDeValorCertificadoCambiado;
        /// <summary>
        /// Takes several property names in one call through params, so one change can refresh every
        /// dependent binding at once.
        /// </summary>
        void NotificarAVistaCambioEnLaPropiedad(params string[] nombresDePropiedades);
        /// <summary>
        /// These four getters take an explicit certification, while the matching properties above
        /// take none and have no certification argument.
        /// </summary>
        decimal ObtenerPorcentajeCertificadoParcial(Certificación certificaciónAsociada);
        decimal ObtenerPorcentajeCertificadoAOrigen(Certificación certificaciónAsociada);
        decimal ObtenerCuantíaCertificadaParcial(Certificación certificaciónAsociada);
        decimal ObtenerCuantíaCertificadaAOrigen(Certificación certificaciónAsociada);
        bool HayValorCertificado(Certificación certificaciónAConsultar);
        ValorCertificado ObtenerValorCertificado(Certificación certificaciónAConsultar);
        ValorCertificado ObtenerValorCertificadoAnterior(Certificación certificaciónAConsultar);
        /// <summary>
        /// Each of the four certify operations returns a TareaAsíncrona instead of completing
        /// inline, so callers receive the task object and decide how to wait for the result.
        /// </summary>
        TareaAsíncrona CertificarPorcentajeParcial(Certificación certificaciónAsociada, decimal porcentaje);
        TareaAsíncrona CertificarPorcentajeAOrigen(Certificación certificaciónAsociada, decimal porcentaje);
        TareaAsíncrona CertificarCuantíaParcial(Certificación certificaciónAsociada, decimal cuantía);
        TareaAsíncrona CertificarCuantíaAOrigen(Certificación certificaciónAsociada, decimal cuantía);
        /// <summary>
        /// Returns a bool, letting callers tell whether a value for that certification was removed.
        /// </summary>
        bool EliminarValorCertificado(Certificación certificaciónAsociada);

        /// <summary>
        /// Groups BIM element identifiers by model metadata; ConcurrentHashSet means the
        /// identifiers within one model entry hold no duplicates.
        /// </summary>
        IDictionary<MetadatosDeModeloBim, ConcurrentCollections.ConcurrentHashSet<string>> IdentificadoresDeElementosBimCertificados(Certificación certificaciónAConsultar);

        Descomposición ObtenerDescomposición();
    }
    /// <summary>
    /// Contract for objects that an iteration order can walk during document export, describing
    /// their properties and producing OpenXml elements for a given object.
    /// </summary>
    public interface IObjetoDeOrdenDeIteración
    {
        /// <summary>
        /// JsonIgnore on every property keeps this descriptive metadata out of Newtonsoft.Json
        /// output, so serializing an implementer does not write these members.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        string Nombre { get; }
        [Newtonsoft.Json.JsonIgnore]
        IObjetoDeOrdenDeIteración TipoDeObjeto { get; }
        [Newtonsoft.Json.JsonIgnore]
        IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada { get; }
        [Newtonsoft.Json.JsonIgnore]
        bool PuedeContenerIteracionesAnidadas { get; }
        [Newtonsoft.Json.JsonIgnore]
        IList<PropiedadDeObjetoDeExportación> Propiedades { get; }
        [Newtonsoft.Json.JsonIgnore]
        IList<PropiedadDeObjetoDeExportación> PropiedadesEnÁrbol { get; }
        /// <summary>
        /// Both the content list and the set of processed objects are passed by ref, so an
        /// implementation may replace the caller's instances as well as add to them, and the same
        /// set can be carried across nested calls.
        /// </summary>
        void ObtenerContenido(object objeto, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<Clases.Base.OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, Clases.Modelos.OrdenDeIteración ordenDeIteración);
    }
    /// <summary>
    /// Extends INotifyPropertyChanged, so implementers must raise PropertyChanged for bound views.
    /// </summary>
    public interface ILíneasParamétricas : INotifyPropertyChanged
    {
        Clases.Modelos.Documento Documento { get; set; }

        MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<LíneaParamétrica> LíneasParamétricas { get; }

        HashSet<Clases.Modelos.SentenciaParamétrica> SentenciasParamétricas { get; }

        string ComentarioSobreLaSelecciónDeParámetros { get; set; }

        MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<Variable> Parámetros { get; }

        Concepto ConceptoDerivado { get; }

        /// <summary>
        /// Uses the shared object-modified event type, so listeners of the derived concept receive
        /// the standard modified-object arguments.
        /// </summary>
        event MAMBA.Utilities.Clases.Modelos.Eventos.EventoDeObjetoModificado EventoDeActualizaciónDeConceptoDerivado;

        /// <summary>
        /// The collection-changed and value-changed handlers are public members of the contract, so
        /// they can be attached to events from outside the implementing class.
        /// </summary>
        void LíneasParamétricas_CollectionChanged(object remitente, System.Collections.Specialized.NotifyCollectionChangedEventArgs argumentosDelEventoDeNotificaciónDeColecciónModificada);
        void LíneaParamétrica_EventoDeCambioDeValor(object remitente, MAMBA.Utilities.Clases.Modelos.Eventos.ArgumentosDelEventoDeObjetoModificado argumentosDelEventoDeObjetoModificado);

        void GenerarSentenciasParamétricas();

        void InsertarLíneaParamétrica(LíneaParamétrica elementoAInsertar, int posición);

        /// <summary>
        /// Takes raw strings and returns the created lines, letting callers work with the new line
        /// objects without searching for them.
        /// </summary>
        IList<LíneaParamétrica> InsertarLíneasParamétricas(IEnumerable<string> colecciónDeCadenas, int posición);

        /// <summary>
        /// Both parameters are optional; a null position leaves the placement to the
        /// implementation.
        /// </summary>
        void AñadirLíneaParamétrica(int? posición = null, string contenido = "");

        void EliminarLíneaParamétrica(LíneaParamétrica líneaParamétricaAEliminar);
        /// <summary>
        /// Overload taking a non-generic IList, as a multi-selection from a UI list arrives, beside
        /// the single-line overload above.
        /// </summary>
        void EliminarLíneaParamétrica(IList líneasAEliminar);
        /// <summary>
        /// Returns a non-generic IList describing the moved lines, matching the untyped list it
        /// receives.
        /// </summary>
        IList MoverLíneasParamétricas(IList líneasAMover, int posición);

        /// <summary>
        /// Variables are identified by a single character code.
        /// </summary>
        bool ContieneVariable(char código);

        /// <summary>
        /// The list of states is optional and defaults to null; the bool result reports the outcome
        /// to the caller.
        /// </summary>
        bool ProcesarDefiniciónParamétrica(IList<char> estados = null);
        void ProcesarRegistroTipoP(string registroTipoP);

        /// <summary>
        /// Lets owners detach event subscriptions explicitly, which matters when lines are
        /// discarded while publishers still hold handler references.
        /// </summary>
        void AnularSuscripciónAEventos();
	}
    /// <summary>
    /// Contract for objects holding measurement rules and selection sets; both collections are
    /// settable, so an implementation can have them replaced wholesale, not only edited.
    /// </summary>
    public interface IReglasDeMedición
    {
        Clases.Modelos.Documento Documento { get; }
        MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<Clases.Modelos.ReglaDeMedición> ReglasDeMedición { get; set; }
        MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<Clases.Modelos.ConjuntoDeSelección> ConjuntosDeSelección { get; set; }

        /// <summary>
        /// Add and remove return bool so callers can tell whether the collection changed.
        /// </summary>
        bool AñadirReglaDeMedición(Clases.Modelos.ReglaDeMedición reglaAAñadir);
        bool EliminarReglaDeMedición(Clases.Modelos.ReglaDeMedición reglaAEliminar);
        void VaciarReglasDeMedición();
    }
    /// <summary>
    /// Minimal contracts for owners of persons, BIM filters and line classifications; each exposes
    /// the owning document, and two also expose a code.
    /// </summary>
    public interface IAncestroDePersona
    {
        Clases.Modelos.Documento Documento { get; }
        string Código { get; }
    }
    public interface IContenedorDeFiltroBim
    {
        Clases.Modelos.Documento Documento { get; }
        FiltroBim FiltroBim { get; }
        string Código { get; }
    }
    public interface IAncestroDeClasificaciónDeLíneasDeMedición
    {
        Clases.Modelos.Documento Documento { get; }
    }
    public interface IAncestroDeImagen
    {
        Clases.Modelos.Documento Documento { get; }
        MAMBA.Collections.Clases.Modelos.ColecciónObservableConcurrente<Uri> Imágenes { get; }

        /// <summary>
        /// Two overloads accept one image path or many; each returns a bool.
        /// </summary>
        bool AñadirImagen(Uri rutaDeImagen);
        bool AñadirImagen(IEnumerable<Uri> rutasDeImagen);
        bool EliminarImagen(Uri rutaDeImagen);
        /// <summary>
        /// Returns an int instead of a bool, giving callers a count from the clearing.
        /// </summary>
        int VaciarImágenes();
    }
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Member names are written as Word field keywords such as PAGE or NUMPAGES, so an enum's
    /// ToString() yields that keyword text.
    /// </summary>
    public enum CampoOpenXml
    {
        DATE,
        CREATEDATE,
        EDITDATE,
        PRINTDATE,
        SAVEDATE,
        TIME,

        AUTHOR,
        COMMENTS,

        DOCPROPERTY,
        FILENAME,
        FILESIZE,
        KEYWORDS,
        LASTSAVEDBY,
        NUMCHARS,
        NUMPAGES,
        NUMWORDS,
        SUBJECT,
        TEMPLATE,
        TITLE,

        LISTNUM,
        PAGE,
        REVNUM,
        SECTION,
        SECTIONPAGE,
        SEQ,

        USERADDRESS,
        USERINITIALS,
        USERNAME
    }
    /// <summary>
    /// Identifies which part of the page an editor works on, covering the three header and three
    /// footer variants plus the body; Ninguno stands for no editor.
    /// </summary>
    public enum Editores
    {
        EncabezadoPrimeraPágina,
        EncabezadoPáginasImpares,
        EncabezadoPorDefecto,
        Cuerpo,
        PiePrimeraPágina,
        PiePáginasImpares,
        PiePorDefecto,
        Ninguno
    }
    /// <summary>
    /// Recoding choices differ on two axes: working on the current code or a duplicate, and whether
    /// nested items are included.
    /// </summary>
    public enum AlgoritmoDeRecodificaciónDeConcepto
    {
        SobreCódigoActual,
        SobreCódigoActualYAnidados,
        SobreDuplicadoDeCódigo,
        SobreDuplicadoDeCódigoYAnidados,
    }
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Eventos
{
    /// <summary>
    /// Unlike the three delegates below, the sender comes second here and is optional with a
    /// default of null, so invocations through this delegate type may omit it.
    /// </summary>
    public delegate void EventoDeCancelacionDeProcesamientoDeModelosBim(ArgumentosDelEventoDeCancelacionDeProcesamientoDeModelosBim argumentosDelEvento, object remitente = null);
    public delegate void DelegadoDeInformeDeProgresoDeFlujo(object remitente, ArgumentosDelEventoDeInformeDeProgresoDelFlujo argumentosDelEvento);
    public delegate void EventoDeErrorCargaArchivo(object remitente, ArgumentosDelEventoDeErrorCargaArchivo argumentosDelEvento);
    public delegate void EventoDeFinalizaciónDeTarea(object remitente, ArgumentosDelEventoDeFinalizaciónDeTarea argumentosDelEvento);
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Distinguishes outdated and skipped measurements from measurements that ran, with or without
    /// errors.
    /// </summary>
    public enum EstadoDeMedición
    {
        NoMedido,
        MedidoSinErrores,
        MedidoConErrores,
        Desactualizado,
        Omitido
    };
}

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public enum TipoDescompuestoS10 { Ninguno, ManoObra, Materiales, Equipos, Subpartidas, Subcontratos };
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Comparison operators for filter conditions; several come as negated pairs, such as Contiene
    /// and NoContiene.
    /// </summary>
    public enum Comparador
    {
        Contiene,
        MayorQue,
        MayorOIgualQue,
        IgualA,
        MenorQue,
        MenorOIgualQue,
        DistintoDe,
        TieneValor,
        NoTieneValor,
        EmpiezaPor,
        AcabaPor,
        NoContiene,
        Regex,
        NoEmpiezaPor,
        NoAcabaPor,

        /// <summary>
        /// Declared after the string and regex operators and separated from them; it concerns a
        /// parameter being absent rather than a comparison of its value.
        /// </summary>
        ParámetroNoExiste
    };
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public enum TipoDeCertificación { Ordinaria, Anticipada, Final };

    /// <summary>
    /// Define los diferentes estados en los que se encuentra la descomposición de un documento.
    /// </summary>
    [Flags]
    public enum EstadoDeDescomposición : uint
    {
        /// <summary>
        /// Término para decir que no se ha definido el estado de la descomposición.
        /// </summary>
        Indefinido = 0x00000000,
        /// <summary>
        /// Hay pendiente uno de los elementos para generar la descomposición.
        /// </summary>
        PendienteGlobal = 0x00000001,
        /// <summary>
        /// Hay pendientes textos para generar la descomposición.
        /// </summary>
        TextosPendientes = 0x00000002,
        /// <summary>
        /// Hay pendientes claves para generar la descomposición.
        /// </summary>
        ClavesPendientes = 0x00000004,
        /// <summary>
        /// Hay pendiente pliegos de condiciones para generar la descomposición.
        /// </summary>
        PliegosPendientes = 0x00000008,
        /// <summary>
        /// Hay informaciones técnicas pendientes de calcular en los conceptos antes de generar la descomposición.
        /// </summary>
        InformacionesTécnicasPendientes = 0x00000010,
        /// <summary>
        /// Hay documentos adjuntos pendientes de cargar.
        /// </summary>
        DocumentosAdjuntosPendientes = 0x00000020,
        /// <summary>
        /// Hay multimedia pendiente de cargar relacionada con la descomposición.
        /// </summary>
        MultimediaPendiente = 0x00000040,
        /// <summary>
        /// Hay la descomposición pendiente de montar.
        /// </summary>
        DescomposiciónPendiente = 0x00000080,
        /// <summary>
        /// Hay líneas de medición pendientes de realizar.
        /// </summary>
        MedicionesPendiente = 0x00000100,
        /// <summary>
        /// Hay la certificación pendiente de calcular.
        /// </summary>
        CertificacionesPendiente = 0x00000200
    }
    /// <summary>
    /// Character sets as plain enum members whose numbers follow their order.
    /// </summary>
    public enum JuegoDeCaracteres { ANSI, W_850, W_437 };
    public enum ModosDeArrastre { Mover, Copiar, CopiarReferencia, Vincular };
    public enum NivelDeResiduo { I, II, Desconocido, Ambos };
    public enum ProcedenciaDeMedición { Manual, Revit, Archicad, Ifc };
    /// <summary>
    /// Ways a price adjustment is applied, from changing the price directly to turning the item
    /// into a lump-sum item.
    /// </summary>
    public enum TipoDeAjusteDePrecios
    {
        SobrePrecio,
        SobrePrecioDuplicado,
        SobreFactor,
        SobreRendimiento,
        ConvertirAPartidaAlzada,
    };
    public enum TipoDeDestinoDeResiduo
    {
        Obra,
        PlantaDeReciclajeRcd,
        PlantaDeReciclajeRsu,
        GestorAutorizadoRcdNoPeligrosos,
        GestorAutorizadoRcdPeligrosos,
        Vertedero,
        SinValorPosible,
    }
    /// <summary>
    /// Currency codes in ISO 4217 letter form; the list is split into groups and is not
    /// alphabetical.
    /// </summary>
    public enum TipoDeDivisa
    {
        ARS,
        ATS,
        BEF,
        DEM,
        ESP,
        FIM,
        FRF,
        GRD,
        IEP,
        ITL,
        LUF,
        NLG,
        PTE,
        AUD,
        BGN,
        CAD,
        CHF,
        CYP,
        CZK,
        DKK,
        EEK,
        EUR,
        GBP,
        HKD,
        HUF,
        ISK,
        JPY,
        KRW,
        LTL,
        LVL,
        MTL,
        NOK,
        NZD,
        PLN,
        ROL,
        SEK,
        SGD,
        SIT,
        SKK,
        TRL,
        USD,
        ZAR,

        CLP,
        CUF,
        PEN,

        AWG,
        BSD,
        BBD,
        BMD,
        BOB,
        BRL,
        CVE,
        KYD,
        COP,
        CRC,
        CUC,
        DOP,
        XCD,
        SVC,
        FKP,
        GTQ,
        HTG,
        HNL,
        JMD,
        MVR,
        MXN,
        ANG,
        NIO,
        PAB,
        PYG,
        SBD,
        TTD,
        UYU,
        VEB
    };
    public enum TipoDeDocumentoAdjunto
    {
        Otros,
        CaracterísticasTécnicas,
        Manual,
        Certificados,
        Normativa,
        Tarifa,
        CondicionesDeVenta,
        CartaDeColores,
        ÁmbitoDeAplicación,
        Cálculo,
        DatosGenerales,
        CertificadoDeEmpresa,
        ObrasRealizadas,
        Imagen,
    }
    /// <summary>
    /// Short string keys for technical information types. Being const, their values are compiled
    /// into each caller, so changing one needs every dependent assembly rebuilt.
    /// </summary>
    public static class TiposDeInformaciónTécnica
    {
        public const string Vigencia = "vigencia";
        public const string CódigoDeResiduos = "ler";
        public const string Masa = "m";
        public const string Volumen = "v";
        public const string Densidad = "d";
        public const string EmisiónDeCO2 = "eCO2";
        public const string CosteEnergético = "ce";
        public const string Geolocalización = "geo";
        public const string ConsumoDeCombustible = "cdc";
        public const string TipoDeTransporte = "tdt";
        public const string ModoDeTransporte = "mdt";
        /// <summary>
        /// These three keys are full names rather than short codes like the entries above.
        /// </summary>
        public const string Índice_de_descomposición = "Índice_de_descomposición";
        public const string IndNumA3 = "IndNumA3";
        public const string Indicador_de_Categoria = "Indicador_de_Categoria";
    }
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Three single-letter members whose meaning is not stated here.
    /// </summary>
    public enum TipoDeFilial { C, D, R };
    public enum TipoDeInformaciónDeDocumento
    {
        /// <summary>
        /// Explicit start at 1 gives Presupuesto 2, Certificación 3 and ActualizaciónDeBaseDeDatos
        /// 4; the default value 0 matches no named member.
        /// </summary>
        BaseDeDatos = 1, 
        Presupuesto, 
        Certificación, 
        ActualizaciónDeBaseDeDatos
    };
    public enum TipoDeLicencia
    {
        Administracion,
        Comercial,
        Desarrollo,
        Educacional,
        Evaluacion,
        NoValida,
        MAMBArevit,
    };
    /// <summary>
    /// Backed by sbyte, so values run from 0 for LíneaNormal to 4 for ManualMetadatos and must stay
    /// within the sbyte range.
    /// </summary>
    public enum TipoDeMedición : sbyte
    {
        LíneaNormal,
        SubtotalParcial,
        SubtotalAcumulado,
        Expresión,
        ManualMetadatos
    };
    public enum TipoDeResiduo
    {
        Colocación,
        Demolición,
        Excavación,
        Embalaje
    };
    /// <summary>
    /// Define los diferentes tipos de tratamientos que se pueden llevar a cabo a cada LER.
    /// </summary>
    public enum TipoDeTratamientoDeResiduo
    {
        Reutilización,
        Valorización,
        Eliminación,
        Reciclado,
        SinValorPosible
    };
    /// <summary>
    /// Members follow the format revisions in ascending order, followed by BiMMatch variants.
    /// </summary>
    public enum Versión { FIEBDC3_95, FIEBDC3_98, FIEBDC3_2002, FIEBDC3_2004, FIEBDC3_2007, FIEBDC3_2012, FIEBDC3_2016, FIEBDC3_2020, FIEBDC3_2020v2, BiMMatch3Premium, BiMMatch2Plus, BiMMatch3 };
    public enum EstadoDeVigencia { Vigente, Descatalogado, Desconocido }
    public enum TiposDeModelosBimAdmitidos
    {
        /// <summary>
        /// The attribute supplies a readable description of the IFC member for display.
        /// </summary>
        [MAMBA.Utilities.Clases.Modelos.Atributos.DescripciónAMostrarAttribute("Industry Foundation Classes")]
        IFC
    };
    /// <summary>
    /// Lifecycle of a BIM model from creation through viewer delivery and processing to removal,
    /// tracking removal from the viewer separately.
    /// </summary>
    public enum EstadoDeModeloBim
    {
        Creado,
        EnviadoAVisualizador,
        ProcesadaGeometría,
        ProcesadoAlmacén,
        Eliminado,
        EliminadoDelVisualizador
    };
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Categories for asynchronous tasks, covering models, measurement, prices, files, UI, cleanup,
    /// certification and export.
    /// </summary>
    public enum TipoDeTareaAsíncrona
    {
        ModelosBim,
        Medición,
        Precios,
        Códigos,
        Archivo,
        Ifc,
        InterfazDeUsuario,
        Mementor,
        Selección,
        RejillaDePropiedades,
        Limpieza,
        Certificación,
        Exportación,
    };
}
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public enum TiposDeObjetoDeOrdenDeIteración
    {
        Capítulo,
        Descomposición,
        Concepto,
        ConceptoDeExportación,
        Medición,
        Entidad,
        Todos,
        Ninguno,
        Certificación,
    }
    /// <summary>
    /// Value kinds listed alphabetically, so a member added in order shifts the implicit numbers of
    /// all members after it.
    /// </summary>
    public enum TipoDeValorMamba
    {
        AlmacénDeCertificaciones,
        AlmacénDeConceptos,
        Booleano,
        Certificación,
        Claves,
        Comparador,
        Concepto,
        CosteEnergético,
        Códigos,
        DatosGenerales,
        Densidad,
        Descomposiciones,
        Divisa,
        Documento,
        Duración,
        EmisiónDeCO2,
        Entidad,
        FactorDeRendimiento,
        Fecha,
        Filiales,
        IdentificadoresDeElementoBim,
        InformacionesTécnicas,
        Magnitudes,
        Masa,
        Mediciones,
        MetadatosDeModeloBim,
        MetadatosDeRuta,
        ParesDeInformaciónTécnica,
        Porcentaje,
        Precios,
        Procedencia,
        ReglaDeMedición,
        Rendimiento,
        Residuo,
        RótulosDeCódigos,
        RótulosDeIdentificación,
        SecciónDePliego,
        Texto,
        TipoDeCertificación,
        TipoDeFilial,
        TipoDeMedición,
        TipoDePliego,
        Ubicaciones,
        Uri,
        Versión,
        Vigencia,
        Volumen,
    }
}
