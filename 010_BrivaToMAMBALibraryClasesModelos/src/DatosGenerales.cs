/*
 * Holds the document-wide general data of a MAMBA document and makes edits to it undoable and
 * observable. The data covers ownership, format version, date, issuing program, header, code and
 * identification labels, character set, currency, decimal-place counts, percentages and residue
 * fianza amounts. Every editable property here runs the same sequence: return if the value is
 * unchanged, register the change with the owning Documento's DeshacerRehacer, store the field, set
 * Documento.SeHaModificado, notify bound views, and raise EventoDeDatosGeneralesModificados with
 * the old and new values. Json.NET persists the private fields marked JsonProperty, while the
 * public properties are JsonIgnore. Loading therefore fills the fields without passing through the
 * setters. Documento must be assigned before any setter receives a different value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Newtonsoft.Json;
using NLog;
using BrivaTo.MAMBA.Utilities.Recursos;
using RecursosDeUtilidades = BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Library.Clases.Modelos {
    /// <summary>
    ///     Representa los datos generales de un documento MAMBA, expresado en formato de objetos documentales.
    /// </summary>
    /// <seealso cref="NotificaciónAVistas" />
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_NombreDeClaseTexto))]
    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICustomTypeDescriptor
    {
        /// <summary>
        ///     Representa una instancia del productor de logging para esta clase.
        /// </summary>
        private static readonly Logger Logg = LogManager.GetCurrentClassLogger();

        /// <summary>
        ///     Se produce cuando cambia el número de decimales de alguna de las propiedades de esta clase.
        /// </summary>
        public event EventoDeObjetoModificado? EventoDeDecimalesCambiados;

        /// <summary>
        ///     Se produce cuando cambian los datos generales de este documento.
        /// </summary>
        public event EventoDeObjetoModificado? EventoDeDatosGeneralesModificados;

        /// <summary>
        ///     Se produce cuando cambia alguna propiedad que forma parte de un concepto derivado de esta clase.
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado? EventoDeActualizaciónDeConceptoDerivado;

        /// <summary>
        ///     Colección de rótulos de códigos.
        /// </summary>
        private ColecciónObservableConcurrente<RótuloDeCódigo>? rótulosDeCódigos;

        /// <summary>
        /// The JSON keys sit on the private fields and the matching public properties are
        /// JsonIgnore, so Json.NET reads and writes these fields directly. A value loaded this way
        /// creates no undo entry, leaves SeHaModificado untouched and raises no event.
        /// </summary>
        [JsonProperty("propiedad")]
        private string? propiedad;

        /// <summary>
        /// The setter compares this field with the != operator of Versión and uses its ToString for
        /// the undo description.
        /// </summary>
        [JsonProperty("versión")]
        private Versión versión;

        /// <summary>
        /// The setter compares this field with DateTime's !=, which looks only at ticks. A new
        /// value with the same clock time but a different Kind therefore counts as unchanged and is
        /// not stored.
        /// </summary>
        [JsonProperty("fecha")]
        private DateTime fecha;

        [JsonProperty("programaDeEmisión")]
        private string? programaDeEmisión;

        [JsonProperty("cabecera")]
        private string? cabecera;

        /// <summary>
        /// This field has no JSON key of its own; it is persisted through the public
        /// RótulosDeIdentificación property under the key "RótulosDeIdentificación".
        /// </summary>
        private ColecciónObservableConcurrente<RótuloDeIdentificación>? rótulosDeIdentificación;

        [JsonProperty("juegoDeCaracteres")]
        private JuegoDeCaracteres juegoDeCaracteres;

        [JsonProperty("comentario")]
        private string? comentario;

        [JsonProperty("tipoDeInformación")]
        private TipoDeInformaciónDeDocumento tipoDeInformación;

        [JsonProperty("urlBase")]
        private Uri? urlBase;

        /// <summary>
        /// These seven int fields are decimal-place counts, one for each kind of figure: equal
        /// parts, magnitudes, measurements, yield factor, yield, prices and multiplier. Each is
        /// serialized under its own key.
        /// </summary>
        [JsonProperty("decimalesDePartesIguales")]
        private int decimalesDePartesIguales;

        [JsonProperty("decimalesDeMagnitudes")]
        private int decimalesDeMagnitudes;

        [JsonProperty("decimalesDeMediciones")]
        private int decimalesDeMediciones;

        [JsonProperty("decimalesDeFactorDeRendimiento")]
        private int decimalesDeFactorDeRendimiento;

        [JsonProperty("decimalesDeRendimiento")]
        private int decimalesDeRendimiento;

        [JsonProperty("decimalesDePrecios")]
        private int decimalesDePrecios;

        [JsonProperty("decimalesDeMultiplicador")]
        private int decimalesDeMultiplicador;

        [JsonProperty("divisa")]
        private TipoDeDivisa divisa;

        /// <summary>
        /// These percentages and amounts are held as decimal rather than double, so base-ten values
        /// such as 0.1 are stored and serialized exactly.
        /// </summary>
        [JsonProperty("costesIndirectos")]
        private decimal costesIndirectos;

        [JsonProperty("gastosGenerales")]
        private decimal gastosGenerales;

        [JsonProperty("beneficioIndustrial")]
        private decimal beneficioIndustrial;

        [JsonProperty("baja")]
        private decimal baja;

        [JsonProperty("iva")]
        private decimal iva;

        [JsonProperty("retenciónEnCertificaciones")]
        private decimal retenciónEnCertificaciones;

        private ColecciónObservableConcurrente<InformaciónTécnica>? informaciónTécnica;

        private ObjetoExpansible? objetoExpansible;

        private ColecciónObservableConcurrente<LíneaParamétrica>? líneasParamétricas;

        /// <summary>
        /// As a HashSet, this collection drops a sentence that SentenciaParamétrica's equality
        /// treats as a duplicate of one already held, and it keeps no insertion order.
        /// </summary>
        private HashSet<SentenciaParamétrica>? sentenciasParamétricas;

        /// <summary>
        /// JsonIgnore keeps this text out of JSON even if the serializer is set up to include
        /// private fields.
        /// </summary>
        [JsonIgnore]
        private string? textoNoSerializado;

        private ColecciónObservableConcurrente<Variable>? variables;

        private ColecciónObservableConcurrente<TipoDePliego>? tiposDePliego;

        /// <summary>
        /// The JSON key ends in "RCD" while the field name ends in "Rcd"; files must use the key
        /// spelled in the attribute.
        /// </summary>
        [JsonProperty("calcularFianzaSobreVolumenRCD")]
        private bool calcularFianzaSobreVolumenRcd;

        /// <summary>
        /// Residue levels 1 and 2 each have their own minimum, maximum and cuantía field, and each
        /// is serialized under its own key.
        /// </summary>
        [JsonProperty("importeMínimoDeFianzaParaResiduosDeNivel1")]
        private decimal importeMínimoDeFianzaParaResiduosDeNivel1;

        [JsonProperty("importeMínimoDeFianzaParaResiduosDeNivel2")]
        private decimal importeMínimoDeFianzaParaResiduosDeNivel2;

        [JsonProperty("importeMáximoDeFianzaParaResiduosDeNivel1")]
        private decimal importeMáximoDeFianzaParaResiduosDeNivel1;

        [JsonProperty("importeMáximoDeFianzaParaResiduosDeNivel2")]
        private decimal importeMáximoDeFianzaParaResiduosDeNivel2;

        [JsonProperty("cuantíaDeFianzaParaResiduosDeNivel1")]
        private decimal cuantíaDeFianzaParaResiduosDeNivel1;

        [JsonProperty("cuantíaDeFianzaParaResiduosDeNivel2")]
        private decimal cuantíaDeFianzaParaResiduosDeNivel2;

        /// <summary>
        /// This field is bound to the JSON key "líneasParamétricas", while the líneasParamétricas
        /// field has no JSON key. Documents that carry that key load into this field. Because
        /// Obsolete is given false, code that uses the field gets a compiler warning rather than an
        /// error.
        /// </summary>
        [Obsolete("Desde versión 21.7.1. Usar 'LíneasParamétricas'", false)]
        [JsonProperty("líneasParamétricas")]
        internal ColecciónObservableConcurrente<LíneaParamétrica>? líneasParamétricasObsoletas;

        /// <summary>
        ///     Representa el <see cref="Documento" /> al que pertenece esta clase.
        /// </summary>
        [JsonProperty("Documento")]
        [Browsable(false)] 
        public Documento? Documento { get; set; }

        /// <summary>
        ///     Representa el concepto derivado de esta clase.
        /// </summary>
        /// <value>
        ///     Siempre retorna <see langword="null"/>. No se utiliza.
        /// </value>
        [Browsable(false)]
        [JsonIgnore]
        public Concepto? ConceptoDerivado => null;

        /// <summary>
        ///     Representa la colección de de <see cref="RótuloDeCódigo" />s de esta clase.
        /// </summary>
        [JsonProperty("RótulosDeCódigos")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_RótulosDeCódigosCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_RótulosDeCódigosDescripción))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_RótulosDeCódigosTexto))]
        public ColecciónObservableConcurrente<RótuloDeCódigo>? RótulosDeCódigos
        {
            // Returns the held instance itself, not a copy, so callers change this object's
            // collection in place.
            get => rótulosDeCódigos;
            // The private setter means only this class can replace the whole collection. The
            // JsonProperty on the property lets Json.NET assign it when loading.
            private set => rótulosDeCódigos = value;
        }

        /// <summary>
        ///     Representa la propiedad del documento.
        /// </summary>
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_PropiedadCategoría))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_PropiedadTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_PropiedadDescripción))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [Browsable(true)]
        [JsonIgnore]
        public string? Propiedad
        {
            get => propiedad;
            set
            {
                // An equal value returns with no undo entry, no dirty flag and no notification.
                // String != compares contents, so assigning a different instance with the same
                // text does nothing, while changing null to an empty string counts as a change.
                if (propiedad != value)
                {
                    // The old value is kept because the field is overwritten before the event is
                    // raised, and the event arguments need both values.
                    string? anterior = propiedad;
                    // This dereference throws NullReferenceException when Documento is null. The
                    // undo entry is registered while the field still holds the old value, so the
                    // getter expression reads the previous value at this moment. The description
                    // is formatted from the old and new values, followed by a string from
                    // CadenasProtegidas.Obtener.
                    Documento!.DeshacerRehacer.PropiedadModificada<string?>(this, () => Propiedad,
                        string.Format(RecursosDeUtilidades.MAMBAlibrary_Mementor_DatosGenerales_PropiedadCambiada, propiedad, value),
                        CadenasProtegidas.Obtener(-826128476 ^ -826116266), null);
                    // The field is stored only after the undo registration, so the undo entry is
                    // recorded before any observer sees the new value.
                    propiedad = value;
                    // Marks the owning document as having unsaved changes. Only setter calls reach
                    // this line, never deserialization.
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new[] { CadenasProtegidas.Obtener(671228762 + -1473230632 ^ -802005738) });
                    // The event fires last, so handlers already see the stored value and the dirty
                    // flag. Its arguments carry a string from CadenasProtegidas.Obtener, the value
                    // type, the old value and the new value.
                    EventoDeDatosGeneralesModificados?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(CadenasProtegidas.Obtener(1235349415 ^ 1235345027), typeof(string), anterior, value));
                }
            }
        }

        /// <summary>
        ///     Representa la versión del formato del documento.
        /// </summary>
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_VersiónDescripción))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_VersiónTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [Browsable(true)]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_VersiónCategoría))]
        public Versión Versión
        {
            get => versión;
            set
            {
                // Whether two versions count as different depends on the != operator of Versión.
                if (versión != value)
                {
                    Versión anterior = versión;
                    // Both versions are turned into text with ToString for the undo description,
                    // before the field is overwritten.
                    Documento!.DeshacerRehacer.PropiedadModificada<Versión>(this, () => Versión,
                        string.Format(RecursosDeUtilidades.MAMBAlibrary_Mementor_DatosGenerales_VersiónCambiada, versión.ToString(), value.ToString()),
                        CadenasProtegidas.Obtener(-1271839944 + 252950272 ^ -1018901814), null);
                    versión = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new[] { CadenasProtegidas.Obtener(1166421303 ^ 1217366483 ^ 218731726) });
                    EventoDeDatosGeneralesModificados?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(CadenasProtegidas.Obtener(439869951 - 1160410309 ^ -720544496), typeof(Versión), anterior, value));
                }
            }
        }

        /// <summary>
        ///     Representa la fecha del documento.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_FechaTexto))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Fecha, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [Browsable(true)]
        [JsonIgnore]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_FechaDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_FechaCategoría))]
        public DateTime Fecha
        {
            get => fecha;
            set
            {
                // Compares ticks only, so a value that differs only in Kind leaves the field, undo
                // history and dirty flag unchanged.
                if (fecha != value)
                {
                    DateTime anterior = fecha;
                    // The old and new dates are formatted with separate strings from
                    // CadenasProtegidas.Obtener for the undo description.
                    Documento!.DeshacerRehacer.PropiedadModificada<DateTime>(this, () => Fecha,
                        string.Format(RecursosDeUtilidades.MAMBAlibrary_Mementor_DatosGenerales_FechaCambiada,
                            fecha.ToString(CadenasProtegidas.Obtener(1395511955 ^ 1395520819)),
                            value.ToString(CadenasProtegidas.Obtener(-1682941837 ^ -1682931757))),
                        CadenasProtegidas.Obtener(1166421303 ^ 1217366483 ^ 218731542), null);
                    // Stored after the undo entry so that the getter expression above still reads
                    // the previous date.
                    fecha = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new[] { CadenasProtegidas.Obtener(~1735869377 ^ -1735868464) });
                    EventoDeDatosGeneralesModificados?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(CadenasProtegidas.Obtener(-2067526886 ^ -2067527436), typeof(DateTime), anterior, value));
                }
            }
        }

        /// <summary>
        ///     Representa el programa con el que se emitió el documento.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ProgramaTexto))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ProgramaCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ProgramaDescripción))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public string? ProgramaDeEmisión
        {
            get => programaDeEmisión;
            set
            {
                // Uses the same string rule as Propiedad: only a difference in contents, or
                // between null and a string, leads to a change.
                if (programaDeEmisión != value)
                {
                    string? anterior = programaDeEmisión;
                    // Throws NullReferenceException if Documento is not yet assigned.
                    Documento!.DeshacerRehacer.PropiedadModificada<string?>(this, () => ProgramaDeEmisión,
                        string.Format(RecursosDeUtilidades.MAMBAlibrary_Mementor_DatosGenerales_ProgramaDeEmisiónCambiado, programaDeEmisión, value),
                        CadenasProtegidas.Obtener(578995064 - -744110885 ^ 1323093615), null);
                    programaDeEmisión = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new[] { CadenasProtegidas.Obtener(-674130136 + -499871565 ^ -1174006047) });
                    EventoDeDatosGeneralesModificados?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(CadenasProtegidas.Obtener(279146092 ^ 279142230), typeof(string), anterior, value));
                }
            }
        }

        /// <summary>
        ///     Representa la cabecera del documento.
        /// </summary>
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CabeceraCategoría))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CabeceraTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CabeceraDescripción))]
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [JsonIgnore]
        public string? Cabecera
        {
            get => cabecera;
            set
            {
                // An unchanged header returns at once, so reassigning the same text leaves the
                // undo history and dirty flag untouched.
                if (cabecera != value)
                {
                    string? anterior = cabecera;
                    Documento!.DeshacerRehacer.PropiedadModificada<string?>(this, () => Cabecera,
                        string.Format(RecursosDeUtilidades.MAMBAlibrary_Mementor_DatosGenerales_CabeceraCambiada, cabecera, value),
                        CadenasProtegidas.Obtener(1001541883 ^ 1001545737), null);
                    // Stored after the undo registration and before the view notification and the
                    // event, in the same order as the other setters.
                    cabecera = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new[] { CadenasProtegidas.Obtener(~-1491844272 ^ 1491832271) });
                    EventoDeDatosGeneralesModificados?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(CadenasProtegidas.Obtener(-281325619 ^ -281313619), typeof(string), anterior, value));
                }
            }
        }

        /// <summary>
        ///     Representa la colección de <see cref="RótuloDeIdentificación" />s de esta clase.
        /// </summary>
        [Browsable(true)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_RótulosDeIdentificaciónCategoría))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_RótulosDeIdentificaciónDescripción))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_RótulosDeIdentificaciónTexto))]
        [JsonProperty("RótulosDeIdentificación")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ColecciónObservableConcurrente<RótuloDeIdentificación>? RótulosDeIdentificación
        {
            // Returns the held collection itself, so callers add and remove labels directly on
            // this object's instance.
            get => rótulosDeIdentificación;
            // Only this class can replace the collection; the JsonProperty on the property lets
            // Json.NET assign it when loading.
            private set => rótulosDeIdentificación = value;
        }
    }
}
