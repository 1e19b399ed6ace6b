/*
 * Models one certification in a document's ordered series of certifications and derives its
 * economic figures. It stays editable only while no later certification exists (NoCerrada), and
 * every mutating member checks that first. The text, type, image, date and comment setters record
 * the change for undo, assign the field, flag the document as modified, notify views and raise
 * EventoDeObjetoModificado. Certified percentages and amounts are delegated to the document's
 * first root decomposition and read back by RefrescarIndicadoresEconómicos. Collection and
 * general-data handlers are attached after JSON deserialization and at the end of the full
 * constructor.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Interfaces;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <inheritdoc cref="Certificación" />
    [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_NombreDeClaseTexto))]
    public class Certificación : NotificaciónAVistas, IAncestroDePersona, IAncestroDeImagen
    {
        /// <summary>
        /// One logger for the class. It receives warnings when a visit or issue date is rejected,
        /// and errors thrown inside the background BIM certification task.
        /// </summary>
        private static readonly Logger LoggerAplicación = LogManager.GetCurrentClassLogger();

        #region Campos

        /// <summary>
        /// This Browsable(false) applies to the event declared just below, despite the region
        /// markers in between, so property grids that honour the attribute do not list it.
        /// </summary>
        [Browsable(false)]
        #region EventoDeObjetoModificado
        /// <inheritdoc />
        public event EventoDeObjetoModificado EventoDeObjetoModificado;
        #endregion

        /// <summary>
        /// Owning document. It is serialized through the Documento property rather than the field.
        /// The setters and most methods dereference it without a null check, so it must be set
        /// before any of them run.
        /// </summary>
        private Documento documento;

        /// <summary>
        /// The private scalar fields carry their own JsonProperty names. Their public properties
        /// are marked JsonIgnore, so deserialization writes these fields directly and bypasses the
        /// setters' checks, undo recording and events.
        /// </summary>
        [JsonProperty("código")] private string código;
        /// <summary>
        /// Defaults to Ordinaria in the parameterless constructor and is copied from the tipo
        /// argument in the full one.
        /// </summary>
        [JsonProperty("tipoDeCertificación")] private TipoDeCertificación tipoDeCertificación;
        /// <summary>
        /// Main image. Both constructors start it as the relative Uri "default". AñadirImagen
        /// treats any main image whose OriginalString contains "default" as a placeholder to be
        /// replaced.
        /// </summary>
        [JsonProperty("imagen")] private Uri imagen;
        /// <summary>
        /// Short free-text summary. Clonar calls ToString on it, so a cloned certification needs a
        /// non-null value here.
        /// </summary>
        [JsonProperty("resumen")] private string resumen;

        /// <summary>
        /// Both dates must be on or after the same date of the previous certification, which is
        /// checked only in the setters. The full constructor turns a null argument into
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("fechaDeVisita")] private DateTime fechaDeVisita;
        [JsonProperty("fechaDeEmisión")] private DateTime fechaDeEmisión;

        /// <summary>
        /// Authors and other agents are kept apart. AñadirPersona and CopiarAutoresOAgentes refuse
        /// or skip a name that is already present in the target list.
        /// </summary>
        private ColecciónObservableConcurrente<Persona> autores;
        private ColecciónObservableConcurrente<Persona> otrosAgentes;

        /// <summary>
        /// These four stored figures are never set by their own setters. Only
        /// RefrescarIndicadoresEconómicos writes them, from values held by the root decomposition,
        /// and the full constructor seeds the cumulative pair.
        /// </summary>
        [JsonProperty("porcentajeCertificadoParcial")] private decimal porcentajeCertificadoParcial;
        [JsonProperty("importeCertificadoParcial")] private decimal importeCertificadoParcial;
        [JsonProperty("porcentajeCertificadoAOrigen")] private decimal porcentajeCertificadoAOrigen;
        [JsonProperty("importeCertificadoAOrigen")] private decimal importeCertificadoAOrigen;

        /// <summary>
        /// Free-text comment. Like the summary, Clonar calls ToString on it.
        /// </summary>
        [JsonProperty("comentario")] private string comentario;

        /// <summary>
        /// Every image Uri attached to the certification. The main image Imagen is normally one of
        /// them or the "default" placeholder.
        /// </summary>
        private ColecciónObservableConcurrente<Uri> imágenes;

        /// <summary>
        /// Objects that hold a value certified by this certification. VaciarValoresCertificados and
        /// EliminarObjetoCertificado remove each object's value for this certification before
        /// dropping it from this list.
        /// </summary>
        private ColecciónObservableConcurrente<ICertificable> colecciónDeObjetosCertificados;

        #endregion Campos

        #region Propiedades
        /// <inheritdoc cref="Documento" />
        [Browsable(false)]
        [JsonProperty("Documento")]
        public Documento Documento { get => documento; private set => documento = value; }

        /// <inheritdoc cref="CertificaciónAnterior" />
        [Browsable(false)]
        [JsonIgnore]
        public Certificación CertificaciónAnterior => Documento?.Certificaciones.ObtenerCertificaciónAnterior(certificación: this);

        /// <inheritdoc cref="CertificaciónPosterior" />
        [JsonIgnore]
        [Browsable(false)]
        public Certificación CertificaciónPosterior => Documento?.Certificaciones.ObtenerCertificaciónPosterior(certificación: this);

        /// <inheritdoc cref="Código" />
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_CódigoCategoría))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_CódigoDescripción))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_CódigoTexto))]
        [DisplayAttribute(Order = 1)]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public string Código
        {
            get => código;
            set
            {
                // A setter call with an equal value, or on a closed certification, does nothing:
                // nothing is recorded for undo, the document is not flagged and no event is
                // raised.
                if (código != value &&
                    NoCerrada)
                {
                    // The old value is kept so it can go into the undo description and into the
                    // event arguments after the field has been overwritten.
                    string códigoAntiguo = código;
                    // The undo entry is registered before the assignment, while the field still
                    // holds the old value. It uses a selector for this same property and an icon
                    // key of the form "Certificación:Código".
                    Documento.DeshacerRehacer.PropiedadModificada(objetivo: this, selectorDePropiedad: () => Código, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_CódigoCambiado, códigoAntiguo, value), rutaDelIcono: nameof(Certificación) + ":" + nameof(Código));

                    código = value;
                    // Flags the owning document as having unsaved changes. It is set after the
                    // field is written, so the flag is never raised for a change that did not
                    // happen.
                    Documento.SeHaModificado = true;

                    // Refreshes bindings first, then notifies model listeners with the old and new
                    // value and the runtime type string.
                    NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: new string[] { nameof(Código) });
                    EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nameof(Código), tipoDeObjetoModificado: typeof(string), valorAnterior: códigoAntiguo, nuevoValor: value));
                }
            }
        }

        /// <inheritdoc cref="NoCerrada" />
        [Browsable(true)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_AbiertaCategoría))]
        [DisplayAttribute(Order = 2)]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_AbiertaDescripción))]
        [JsonIgnore]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_AbiertaTexto))]
        public bool NoCerrada => CertificaciónPosterior is null;

        /// <inheritdoc cref="TipoDeCertificación" />
        [DisplayAttribute(Order = 3)]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.TipoDeCertificación, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_TipoCategoría))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_TipoDescripción))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_TipoTexto))]
        public TipoDeCertificación TipoDeCertificación
        {
            get => tipoDeCertificación;
            set
            {
                // Same guard as the other scalar setters: no effect on equal values or once a
                // later certification exists.
                if (tipoDeCertificación != value &&
                    NoCerrada)
                {
                    TipoDeCertificación tipoAntiguo = tipoDeCertificación;
                    // This undo description passes the code and the new type's name in lower case,
                    // not the previous type. The old value is still handed to the event below.
                    Documento.DeshacerRehacer.PropiedadModificada(objetivo: this, selectorDePropiedad: () => TipoDeCertificación, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_TipoCambiado, Código, value.ToString().ToLower()), rutaDelIcono: nameof(Certificación) + ":" + nameof(TipoDeCertificación));

                    tipoDeCertificación = value;
                    Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: new string[] { nameof(TipoDeCertificación) });
                    EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nameof(TipoDeCertificación), tipoDeObjetoModificado: typeof(TipoDeCertificación), valorAnterior: tipoAntiguo, nuevoValor: value));
                }
            }
        }

        /// <inheritdoc cref="Imagen" />
        [AlturaVariable(requiereAlturaVariable: true)]
        [JsonIgnore]
        [Browsable(true)]
        [DisplayAttribute(Order = 4)]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImagenTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImagenDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImagenCategoría))]
        public Uri Imagen
        {
            get => imagen;
            set
            {
                // Uri inequality is tested with the operator, so assigning an equal Uri is ignored
                // even when it is a different instance.
                if (imagen != value &&
                    NoCerrada)
                {
                    Uri imagenAntigua = imagen;
                    // The undo description only carries the certification code, not the paths
                    // involved.
                    Documento.DeshacerRehacer.PropiedadModificada(objetivo: this, selectorDePropiedad: () => Imagen, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenCambiada, Código), rutaDelIcono: nameof(Certificación) + ":" + nameof(Imagen));

                    imagen = value;
                    Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: new string[] { nameof(Imagen) });
                    EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nameof(Imagen), tipoDeObjetoModificado: typeof(Uri), valorAnterior: imagenAntigua, nuevoValor: value));
                }
            }
        }

        /// <inheritdoc cref="Resumen" />
        [JsonIgnore]
        [Browsable(true)]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ResumenTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ResumenDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ResumenCategoría))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [DisplayAttribute(Order = 5)]
        public string Resumen
        {
            get => resumen;
            set
            {
                // Same pattern as Código. The summary may be set to null, which later makes Clonar
                // fail on ToString.
                if (resumen != value &&
                    NoCerrada)
                {
                    string resumenAntiguo = resumen;
                    Documento.DeshacerRehacer.PropiedadModificada(objetivo: this, selectorDePropiedad: () => Resumen, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ResumenCambiado, Código, value), rutaDelIcono: nameof(Certificación) + ":" + nameof(Resumen));

                    resumen = value;
                    Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: new string[] { nameof(Resumen) });
                    EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nameof(Resumen), tipoDeObjetoModificado: typeof(string), valorAnterior: resumenAntiguo, nuevoValor: value));
                }
            }
        }

        /// <inheritdoc cref="FechaDeVisita" />
        [Browsable(true)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_FechaDeVisitaCategoría))]
        [DisplayAttribute(Order = 11)]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_FechaDeVisitaDescripción))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_FechaDeVisitaTexto))]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Fecha, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public DateTime FechaDeVisita
        {
            get => fechaDeVisita;
            set
            {
                // The date checks run in order: the value must differ, the certification must be
                // open, and only then is the date compared with the previous certification.
                if (fechaDeVisita != value &&
                    NoCerrada)
                {
                    // When there is no previous certification the bound is DateTime.MinValue,
                    // which any date passes. The else branch can therefore only run when a
                    // previous certification exists. Example: a previous visit on 10/03 rejects
                    // 05/03 but accepts 10/03 itself.
                    if (value >= (CertificaciónAnterior?.FechaDeVisita ?? DateTime.MinValue))
                    {
                        // Everything from here to the event mirrors the plain setters. The undo
                        // text formats the new date as dd/MM/yy.
                        DateTime fechaAntigua = fechaDeVisita;
                        Documento.DeshacerRehacer.PropiedadModificada(objetivo: this, selectorDePropiedad: () => FechaDeVisita, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_FechaDeVisitaCambiada, Código, value.ToString("dd/MM/yy")), rutaDelIcono: nameof(Certificación) + ":" + nameof(FechaDeVisita));

                        fechaDeVisita = value;
                        Documento.SeHaModificado = true;

                        NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: new string[] { nameof(FechaDeVisita) });
                        EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nameof(FechaDeVisita), tipoDeObjetoModificado: typeof(DateTime), valorAnterior: fechaAntigua, nuevoValor: value));
                    }
                    else
                    {
                        // Reached only when CertificaciónAnterior is non-null, so dereferencing it
                        // here is covered by the condition above. The message shows both dates as
                        // dd/MM/yy along with both codes.
                        string mensajeInformación = string.Format(Resources.MAMBAlibrary_Logger_Certificación_ErrorFechaVisita, value.ToString("dd/MM/yy"), Código, CertificaciónAnterior.Código, CertificaciónAnterior.FechaDeVisita.ToString("dd/MM/yy"));
                        // The rejected certification is attached to the log event as the property
                        // "Certificación". The field keeps its previous value and no undo entry or
                        // event is produced.
                        LoggerAplicación.Warn(new LogEventInfo()
                        {
                            Message = mensajeInformación,
                            Properties = { { "Certificación", this } }
                        });

                        // Shows a status-bar message for 3000 (the duration argument) alongside
                        // the log warning, so the user sees why the date did not change.
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje: string.Format(Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaVisita, Código), duración: 3000);
                    }
                }
            }
        }

        /// <inheritdoc cref="FechaDeEmisión" />
        [JsonIgnore]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_FechaDeEmisiónDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_FechaDeEmisiónCategoría))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_FechaDeEmisiónTexto))]
        [DisplayAttribute(Order = 12)]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Fecha, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        public DateTime FechaDeEmisión
        {
            get => fechaDeEmisión;
            set
            {
                if (fechaDeEmisión != value &&
                    NoCerrada)
                {
                    // Same ordering rule as the visit date, applied to the issue date of the
                    // previous certification.
                    if (value >= (CertificaciónAnterior?.FechaDeEmisión ?? DateTime.MinValue))
                    {
                        DateTime fechaAntigua = fechaDeEmisión;
                        Documento.DeshacerRehacer.PropiedadModificada(objetivo: this, selectorDePropiedad: () => FechaDeEmisión, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_FechaDeEmisiónCambiada, Código, value.ToString("dd/MM/yy")), rutaDelIcono: nameof(Certificación) + ":" + nameof(FechaDeEmisión));

                        fechaDeEmisión = value;
                        Documento.SeHaModificado = true;

                        NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: new string[] { nameof(FechaDeEmisión) });
                        EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nameof(FechaDeEmisión), tipoDeObjetoModificado: typeof(DateTime), valorAnterior: fechaAntigua, nuevoValor: value));
                    }
                    else
                    {
                        // As with the visit date, this branch requires a previous certification,
                        // and both codes and dates go into the warning.
                        string mensajeInformación = string.Format(Resources.MAMBAlibrary_Logger_Certificación_ErrorFechaEmisión, value.ToString("dd/MM/yy"), Código, CertificaciónAnterior.Código, CertificaciónAnterior.FechaDeEmisión.ToString("dd/MM/yy"));
                        LoggerAplicación.Warn(new LogEventInfo()
                        {
                            Message = mensajeInformación,
                            Properties = { { "Certificación", this } }
                        });

                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(mensaje: string.Format(Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorFechaEmisión, Código), duración: 3000);
                    }
                }
            }
        }

        /// <inheritdoc cref="Autores" />
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_AutoresDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_AutoresCategoría))]
        [DisplayAttribute(Order = 21)]
        [Browsable(true)]
        [JsonProperty("Autores")]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_AutoresTexto))]
        public ColecciónObservableConcurrente<Persona> Autores { get => autores; private set => autores = value; }

        /// <inheritdoc cref="OtrosAgentes" />
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_OtrosAgentesDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_OtrosAgentesCategoría))]
        [JsonProperty("OtrosAgentes")]
        [DisplayAttribute(Order = 22)]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_OtrosAgentesTexto))]
        [Browsable(true)]
        public ColecciónObservableConcurrente<Persona> OtrosAgentes { get => otrosAgentes; private set => otrosAgentes = value; }

        /// <inheritdoc cref="PorcentajeCertificadoParcial" />
        [DisplayAttribute(Order = 31)]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoParcialCategoría))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [Browsable(true)]
        [JsonIgnore]
        public decimal PorcentajeCertificadoParcial
        {
            get => porcentajeCertificadoParcial;
            set
            {
                // Unlike the text setters, there is no equality short-circuit for zero and no undo
                // call here. Any undo recording happens inside the decomposition's own
                // certification methods.
                if (NoCerrada)
                {
                    // Zero means "certify nothing in this certification": every certified object
                    // drops its value for this certification and the list is cleared.
                    if (value == decimal.Zero)
                    {
                        VaciarValoresCertificados();
                    }
                    else if (porcentajeCertificadoParcial != value)
                    {
                        // A non-zero value different from the stored one is spread over the whole
                        // budget by the first root decomposition. The field is not written here.
                        Documento.DescomposiciónRaiz.First().CertificarPorcentajeParcial(certificaciónAsociada: this, porcentaje: value);
                    }

                    // Runs in every open case, even when the value was unchanged, so the four
                    // stored figures and all dependent amounts are re-read and views notified.
                    RefrescarIndicadoresEconómicos();
                }
            }
        }

        /// <inheritdoc cref="ImporteCertificadoParcial" />
        [DisplayAttribute(Order = 32)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [JsonIgnore]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialCategoría))]
        [Browsable(true)]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialDescripción))]
        public decimal ImporteCertificadoParcial
        {
            get => importeCertificadoParcial;
            set
            {
                // Works like the partial percentage setter, but the value is an amount handed to
                // CertificarCuantíaParcial instead of a percentage.
                if (NoCerrada)
                {
                    if (value == decimal.Zero)
                    {
                        VaciarValoresCertificados();
                    }
                    else if (importeCertificadoParcial != value)
                    {
                        // The amount is passed as given. How it maps to lines and quantities is
                        // decided by the decomposition, and the actual stored figure is read back
                        // afterwards.
                        Documento.DescomposiciónRaiz.First().CertificarCuantíaParcial(certificaciónAsociada: this, cuantía: value);
                    }

                    RefrescarIndicadoresEconómicos();
                }
            }
        }

        /// <inheritdoc cref="ImporteCertificadoParcialEnLetra" />
        [Browsable(false)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoParcialEnLetraTexto))]
        [JsonIgnore]
        public string ImporteCertificadoParcialEnLetra => ImporteCertificadoParcial.APalabras(divisaSingular: Divisa.ObtenerNombreDeDivisaEnSingular(Documento.DatosGenerales.Divisa), divisaPlural: Divisa.ObtenerNombreDeDivisaEnPlural(Documento.DatosGenerales.Divisa), fracciónDeDivisaSingular: Resources.MAMBAlibrary_General_Certificación_Céntimo, fracciónDeDivisaPlural: Resources.MAMBAlibrary_General_Certificación_Céntimos).ToLower();

        /// <inheritdoc cref="PorcentajeCertificadoAOrigen" />
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [DisplayAttribute(Order = 33)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenCategoría))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_PorcentajeCertificadoAOrigenDescripción))]
        [JsonIgnore]
        [Browsable(true)]
        public decimal PorcentajeCertificadoAOrigen
        {
            get => porcentajeCertificadoAOrigen;
            set
            {
                if (NoCerrada)
                {
                    // Setting the cumulative value equal to the previous certification's
                    // cumulative value means nothing new is certified here, so all values are
                    // emptied. With no previous certification the lifted comparison with null is
                    // false. Example: previous at 40, setting 40 clears everything, setting 55
                    // certifies.
                    if (value == CertificaciónAnterior?.PorcentajeCertificadoAOrigen)
                    {
                        VaciarValoresCertificados();
                    }
                    else if (porcentajeCertificadoAOrigen != value)
                    {
                        // The cumulative percentage is delegated to the root decomposition, which
                        // decides how much each item gets for this certification.
                        Documento.DescomposiciónRaiz.First().CertificarPorcentajeAOrigen(certificaciónAsociada: this, porcentaje: value);
                    }

                    RefrescarIndicadoresEconómicos();
                }
            }
        }

        /// <inheritdoc cref="ImporteCertificadoAOrigen" />
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenDescripción))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenTexto))]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [DisplayAttribute(Order = 34)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenCategoría))]
        public decimal ImporteCertificadoAOrigen
        {
            get => importeCertificadoAOrigen;
            set
            {
                if (NoCerrada)
                {
                    // Same rule for cumulative amounts: matching the previous certification's
                    // cumulative amount empties this certification. On the first certification any
                    // value different from the stored one is delegated.
                    if (value == CertificaciónAnterior?.ImporteCertificadoAOrigen)
                    {
                        VaciarValoresCertificados();
                    }
                    else if (importeCertificadoAOrigen != value)
                    {
                        // After delegation, RefrescarIndicadoresEconómicos below replaces the
                        // field with whatever the decomposition reports, which may differ from the
                        // value requested.
                        Documento.DescomposiciónRaiz.First().CertificarCuantíaAOrigen(certificaciónAsociada: this, cuantía: value);
                    }

                    RefrescarIndicadoresEconómicos();
                }
            }
        }

        /// <inheritdoc cref="ImporteCertificadoAOrigenEnLetra" />
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteCertificadoAOrigenEnLetraTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [Browsable(false)]
        [JsonIgnore]
        public string ImporteCertificadoAOrigenEnLetra => ImporteCertificadoAOrigen.APalabras(divisaSingular: Divisa.ObtenerNombreDeDivisaEnSingular(Documento.DatosGenerales.Divisa), divisaPlural: Divisa.ObtenerNombreDeDivisaEnPlural(Documento.DatosGenerales.Divisa), fracciónDeDivisaSingular: Resources.MAMBAlibrary_General_Certificación_Céntimo, fracciónDeDivisaPlural: Resources.MAMBAlibrary_General_Certificación_Céntimos).ToLower();

        /// <inheritdoc cref="ImporteDeBaja" />
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeBajaTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeBajaDescripción))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeBajaCategoría))]
        [DisplayAttribute(Order = 35)]
        [Browsable(true)]
        [JsonIgnore]
        public decimal ImporteDeBaja => Math.Round(d: importeCertificadoAOrigen * -Documento.DatosGenerales.Baja, decimals: Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, mode: ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

        /// <inheritdoc cref="ImporteDeGastosGenerales" />
        [DisplayAttribute(Order = 36)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesCategoría))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesDescripción))]
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesTexto))]
        public decimal ImporteDeGastosGenerales => Math.Round(d: (importeCertificadoAOrigen + ImporteDeBaja) * Documento.DatosGenerales.GastosGenerales, decimals: Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, mode: ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);


        /// <inheritdoc cref="ImporteDeBeneficioIndustrial" />
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialCategoría))]
        [DisplayAttribute(Order = 37)]
        [JsonIgnore]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeBeneficioIndustrialDescripción))]
        public decimal ImporteDeBeneficioIndustrial => Math.Round(d: (importeCertificadoAOrigen + ImporteDeBaja) * Documento.DatosGenerales.BeneficioIndustrial, decimals: Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, mode: ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

        /// <inheritdoc cref="ImporteBaseDeLicitaciónCertificadoAOrigen" />
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteBaseDeLicitaciónCertificadoAOrigenTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteBaseDeLicitaciónCertificadoAOrigenDescripción))]
        [JsonIgnore]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteBaseDeLicitaciónCertificadoAOrigenCategoría))]
        [DisplayAttribute(Order = 41)]
        public decimal ImporteBaseDeLicitaciónCertificadoAOrigen => importeCertificadoAOrigen + ImporteDeBaja + ImporteDeGastosGenerales + ImporteDeBeneficioIndustrial;

        /// <inheritdoc cref="ImporteADescontarCertificadoAnteriormente" />
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [JsonIgnore]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteADescontarCertificadoAnteriormenteDescripción))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteADescontarCertificadoAnteriormenteTexto))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteADescontarCertificadoAnteriormenteCategoría))]
        [DisplayAttribute(Order = 42)]
        public decimal ImporteADescontarCertificadoAnteriormente => CertificaciónAnterior is null ? decimal.Zero : decimal.MinusOne * (CertificaciónAnterior.ImporteCertificadoAOrigen + CertificaciónAnterior.ImporteDeBaja + CertificaciónAnterior.ImporteDeGastosGenerales + CertificaciónAnterior.ImporteDeBeneficioIndustrial);

        /// <inheritdoc cref="ImportePendienteDeLiquidación" />
        [DisplayAttribute(Order = 43)]
        [JsonIgnore]
        [Browsable(true)]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónCategoría))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImportePendienteDeLiquidaciónDescripción))]
        public decimal ImportePendienteDeLiquidación => ImporteBaseDeLicitaciónCertificadoAOrigen + ImporteADescontarCertificadoAnteriormente;

        /// <inheritdoc cref="ImporteARetener" />
        [DisplayAttribute(Order = 44)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteARetenerCategoría))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteARetenerTexto))]
        [Browsable(true)]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteARetenerDescripción))]
        public decimal ImporteARetener => Math.Round(d: Documento.DatosGenerales.RetenciónEnCertificaciones * ImportePendienteDeLiquidación, decimals: Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, mode: ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

        /// <inheritdoc cref="ImporteAAbonar" />
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteAAbonarTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteAAbonarDescripción))]
        [JsonIgnore]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteAAbonarCategoría))]
        [DisplayAttribute(Order = 45)]
        public decimal ImporteAAbonar => ImportePendienteDeLiquidación - ImporteARetener;

        /// <inheritdoc cref="ImporteDeIva" />
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [JsonIgnore]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeIvaDescripción))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeIvaTexto))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeIvaCategoría))]
        [DisplayAttribute(Order = 46)]
        public decimal ImporteDeIva => Math.Round(d: ImporteAAbonar * Documento.DatosGenerales.Iva, decimals: Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, mode: ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

        /// <inheritdoc cref="ImporteDeLicitaciónCertificadoAOrigen" />
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [JsonIgnore]
        [Browsable(true)]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenCategoría))]
        [DisplayAttribute(Order = 47)]
        public decimal ImporteDeLicitaciónCertificadoAOrigen => ImporteAAbonar + ImporteDeIva;

        /// <inheritdoc cref="ImporteDeLicitaciónCertificadoAOrigenEnLetra" />
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImporteDeLicitaciónCertificadoAOrigenEnLetraTexto))]
        [JsonIgnore]
        [Browsable(false)]
        public string ImporteDeLicitaciónCertificadoAOrigenEnLetra => ImporteDeLicitaciónCertificadoAOrigen.APalabras(divisaSingular: Divisa.ObtenerNombreDeDivisaEnSingular(Documento.DatosGenerales.Divisa), divisaPlural: Divisa.ObtenerNombreDeDivisaEnPlural(Documento.DatosGenerales.Divisa), fracciónDeDivisaSingular: Resources.MAMBAlibrary_General_Certificación_Céntimo, fracciónDeDivisaPlural: Resources.MAMBAlibrary_General_Certificación_Céntimos).ToLower();

        /// <inheritdoc cref="Comentario" />
        [AlturaVariable(requiereAlturaVariable: true)]
        [JsonIgnore]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ComentarioCategoría))]
        [Browsable(true)]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ComentarioDescripción))]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ComentarioTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, new[] { TiposDeObjetoDeOrdenDeIteración.Todos })]
        [DisplayAttribute(Order = 51)]
        public string Comentario
        {
            // Returns the stored comment. Like the other text fields, it may be null.
            get => comentario;
            set
            {
                // Same guarded sequence as Resumen. The undo description includes the code and the
                // new comment text.
                if (comentario != value &&
                    NoCerrada)
                {
                    string comentarioAntiguo = comentario;
                    Documento.DeshacerRehacer.PropiedadModificada(objetivo: this, selectorDePropiedad: () => Comentario, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ComentarioCambiado, Código, value), rutaDelIcono: nameof(Certificación) + ":" + nameof(Comentario));

                    comentario = value;
                    Documento.SeHaModificado = true;

                    NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: new string[] { nameof(Comentario) });
                    EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nameof(Comentario), tipoDeObjetoModificado: typeof(string), valorAnterior: comentarioAntiguo, nuevoValor: value));
                }
            }
        }

        /// <inheritdoc cref="Imágenes" />
        [JsonProperty("Imágenes")]
        [NombreAMostrarAttribute(nombreDelRecurso: nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImágenesTexto))]
        [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImágenesDescripción))]
        [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Certificación_ImágenesCategoría))]
        [DisplayAttribute(Order = 52)]
        [Browsable(true)]
        public ColecciónObservableConcurrente<Uri> Imágenes { get => imágenes; private set => imágenes = value; }

        /// <inheritdoc cref="ColecciónDeObjetosCertificados" />
        [Browsable(false)]
        [JsonProperty("ColecciónDeObjetosCertificados")]
        public ColecciónObservableConcurrente<ICertificable> ColecciónDeObjetosCertificados { get => colecciónDeObjetosCertificados; private set => colecciónDeObjetosCertificados = value; }

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Runs after Json.NET fills the object. Documento, Imágenes, Autores and OtrosAgentes must
        /// already be non-null, because the handlers are attached to each of them here.
        /// </summary>
        [OnDeserialized]
        private void ArreglarDeserialización(StreamingContext contexto)
        {
            // Subscribes to the general data so that changes in rates or decimal settings refresh
            // the derived amounts of this certification.
            Documento.DatosGenerales.EventoDeDatosGeneralesModificados += DeEventoDeDatosGeneralesModificados;
            // Each collection change notifies views of the whole collection property, so lists and
            // counts bound to it refresh.
            Imágenes.CollectionChanged += DeImágenesCambiadas;
            Autores.CollectionChanged += DeAutoresCambiados;
            OtrosAgentes.CollectionChanged += DeOtrosAgentesCambiados;
        }

        /// <summary>
        /// Reacts only to general-data properties that feed the derived amounts: reduction, general
        /// expenses, industrial profit, VAT, retention and the decimal settings. Any other property
        /// name is ignored.
        /// </summary>
        private void DeEventoDeDatosGeneralesModificados(object sender, ArgumentosDelEventoDeObjetoModificado e)
        {
            // "DecimalesDePresupuestos" is matched as a literal, while the other names come from
            // nameof against DatosGenerales.
            if (e.NombreDeLaPropiedadModificada.Equals(nameof(Documento.DatosGenerales.Baja))
                || e.NombreDeLaPropiedadModificada.Equals(nameof(Documento.DatosGenerales.BeneficioIndustrial))
                || e.NombreDeLaPropiedadModificada.Equals(nameof(Documento.DatosGenerales.DecimalesDePrecios))
                || e.NombreDeLaPropiedadModificada.Equals("DecimalesDePresupuestos")
                || e.NombreDeLaPropiedadModificada.Equals(nameof(Documento.DatosGenerales.GastosGenerales))
                || e.NombreDeLaPropiedadModificada.Equals(nameof(Documento.DatosGenerales.Iva))
                || e.NombreDeLaPropiedadModificada.Equals(nameof(Documento.DatosGenerales.RetenciónEnCertificaciones)))
            {
                // Sends every affected name to views in one call. The rounding and rates behind
                // each amount are read again when bound views fetch the values.
                NotificarAVistaCambioEnLaPropiedad(nameof(Certificación.ImporteADescontarCertificadoAnteriormente),
                                                        nameof(Certificación.ImporteAAbonar),
                                                        nameof(Certificación.ImporteBaseDeLicitaciónCertificadoAOrigen),
                                                        nameof(Certificación.ImporteDeBaja),
                                                        nameof(Certificación.ImporteDeBeneficioIndustrial),
                                                        nameof(Certificación.ImporteDeGastosGenerales),
                                                        nameof(Certificación.ImporteDeIva),
                                                        nameof(Certificación.ImporteDeLicitaciónCertificadoAOrigen),
                                                        nameof(Certificación.ImporteDeLicitaciónCertificadoAOrigenEnLetra),
                                                        nameof(Certificación.ImporteARetener),
                                                        nameof(Certificación.ImporteCertificadoAOrigen),
                                                        nameof(Certificación.ImporteCertificadoParcial),
                                                        nameof(Certificación.ImportePendienteDeLiquidación),
                                                        nameof(Certificación.PorcentajeCertificadoAOrigen),
                                                        nameof(Certificación.PorcentajeCertificadoParcial));

                // Each name is raised as its own model event through reflection, with no old value
                // and the freshly computed current value.
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteADescontarCertificadoAnteriormente));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteAAbonar));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteBaseDeLicitaciónCertificadoAOrigen));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteDeBaja));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteDeBeneficioIndustrial));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteDeGastosGenerales));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteDeIva));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteDeLicitaciónCertificadoAOrigen));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteDeLicitaciónCertificadoAOrigenEnLetra));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteARetener));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteCertificadoAOrigen));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImporteCertificadoParcial));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(ImportePendienteDeLiquidación));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(PorcentajeCertificadoAOrigen));
                InvocarEventoDeObjetoModificado(nombresDePropiedades: nameof(PorcentajeCertificadoParcial));
            }
        }

        /// <summary>
        /// Collection-changed handler. It raises no model event, only the view notification for the
        /// Imágenes property.
        /// </summary>
        private void DeImágenesCambiadas(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: nameof(Imágenes));
        }

        /// <summary>
        /// Same as the images handler, for the authors list.
        /// </summary>
        private void DeAutoresCambiados(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: nameof(Autores));
        }

        /// <summary>
        /// Same as the images handler, for the other-agents list.
        /// </summary>
        private void DeOtrosAgentesCambiados(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotificarAVistaCambioEnLaPropiedad(nombresDePropiedades: nameof(OtrosAgentes));
        }

        /// <inheritdoc/>
        public Certificación Clonar(Documento documento = null)
        {
            // Declared outside the lambda because the constructor and person clones run inside
            // EjecutarSinRegistrar, and the result must be returned afterwards.
            Certificación certificaciónClonada = null;
            // Runs the construction and the person cloning without adding entries to the undo
            // history. Only the new certification object comes back to the caller.
            Documento.DeshacerRehacer.EjecutarSinRegistrar(() =>
            {
                // The new code comes from this certification's code through this document's
                // certification list, even when another documento is passed in. A date in the past
                // becomes DateTime.Now, while a future date is kept. Images and certified objects
                // are not carried over.
                certificaciónClonada = new Certificación(documento ?? this.documento, Documento.Certificaciones.GenerarSiguienteCódigoDeCertificación(código), Resumen.ToString(), TipoDeCertificación, Comentario.ToString(), fechaDeVisita: DateTime.Now >= FechaDeVisita ? DateTime.Now : FechaDeVisita, fechaDeEmisión: DateTime.Now >= FechaDeEmisión ? DateTime.Now : FechaDeEmisión);

                // Each author is cloned with the new certification as its owner instead of being
                // shared, so edits to one certification's people do not touch the other's.
                foreach (Persona autor in Autores)
                {
                    certificaciónClonada.Autores.Add(autor.Clonar(certificaciónClonada));
                }
                foreach (Persona agente in OtrosAgentes)
                {
                    certificaciónClonada.OtrosAgentes.Add(agente.Clonar(certificaciónClonada));
                }
            });
            return certificaciónClonada;
        }

        /// <inheritdoc cref="AñadirObjetoCertificado(ICertificable)"/>
        public bool AñadirObjetoCertificado(ICertificable objetoCertificado)
        {
            // Returns true only when the object was newly added. It fails on a closed
            // certification or when the object is already listed. No value is certified by this
            // call alone.
            if (NoCerrada && !ColecciónDeObjetosCertificados.Contains(objetoCertificado))
            {
                ColecciónDeObjetosCertificados.Add(item: objetoCertificado);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <inheritdoc cref="EliminarObjetoCertificado(ICertificable)"/>
        public bool EliminarObjetoCertificado(ICertificable objetoAEliminar)
        {
            // Removal also clears the object's certified value for this certification before it
            // leaves the list, so no stray value stays behind.
            if (NoCerrada && ColecciónDeObjetosCertificados.Contains(objetoAEliminar))
            {
                // Called before Remove so the object is still listed while it drops its value.
                objetoAEliminar.EliminarValorCertificado(this);
                ColecciónDeObjetosCertificados.Remove(objetoAEliminar);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <inheritdoc/>
        public void VaciarValoresCertificados()
        {
            // On a closed certification nothing is cleared, which also makes the zero and
            // previous-value branches of the percentage and amount setters a no-op there.
            if (NoCerrada)
            {
                // Every certified object is asked to remove its value for this certification. The
                // list is cleared afterwards rather than during the loop, so the enumeration is
                // not disturbed.
                foreach (ICertificable cualquierObjetoCertificable in ColecciónDeObjetosCertificados)
                {
                    cualquierObjetoCertificable.EliminarValorCertificado(this);
                }
                ColecciónDeObjetosCertificados.Clear();
            }
        }

        /// <inheritdoc cref="ObtenerIdentificadoresDeElementosCertificados"/>
        public IDictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>> ObtenerIdentificadoresDeElementosCertificados()
        {
            // Maps each BIM model to the set of element identifiers certified here. A concurrent
            // dictionary and concurrent sets allow the parallel branch to fill them from several
            // threads.
            ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>> diccionarioDeVuelta = new ConcurrentDictionary<MetadatosDeModeloBim, ConcurrentHashSet<string>>();
            // A null list yields an empty dictionary, not null.
            if (ColecciónDeObjetosCertificados != null)
            {
                // Parallelism is used only when the machine has at least the configured minimum
                // number of processor cores. Both branches produce the same grouping.
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(ColecciónDeObjetosCertificados, (cualquierObjetoCertificable) =>
                    {
                        // Only measurements linked to a BIM model contribute. Other certifiable
                        // objects, and measurements without a model, are skipped.
                        if (cualquierObjetoCertificable is Medición medición && medición.ModeloBim != null)
                        {
                            // TryAdd leaves an existing set in place, so two measurements of the
                            // same model, even on different threads, end up writing into one
                            // shared set that TryGetValue then returns.
                            diccionarioDeVuelta.TryAdd(medición.ModeloBim, new ConcurrentHashSet<string>());
                            // The measurement's own identifiers for this certification are looked
                            // up by the same model key. When that model has no entry there, the
                            // set stays as created, possibly empty.
                            if (diccionarioDeVuelta.TryGetValue(medición.ModeloBim, out ConcurrentHashSet<string> hashSet) && medición.IdentificadoresDeElementosBimCertificados(certificaciónAConsultar: this).TryGetValue(medición.ModeloBim, out ConcurrentHashSet<string> hashSet2))
                            {
                                hashSet.AddRange(hashSet2);
                            }
                        }
                    });
                }
                else
                {
                    // Sequential path with the same rules as the parallel one.
                    foreach (ICertificable cualquierObjetoCertificable in ColecciónDeObjetosCertificados)
                    {
                        if (cualquierObjetoCertificable is Medición medición && medición.ModeloBim != null)
                        {
                            diccionarioDeVuelta.TryAdd(medición.ModeloBim, new ConcurrentHashSet<string>());
                            if (diccionarioDeVuelta.TryGetValue(medición.ModeloBim, out ConcurrentHashSet<string> hashSet) && medición.IdentificadoresDeElementosBimCertificados(certificaciónAConsultar: this).TryGetValue(medición.ModeloBim, out ConcurrentHashSet<string> hashSet2))
                            {
                                hashSet.AddRange(hashSet2);
                            }
                        }
                    }
                }
            }

            // Models appear as keys even when none of their elements were certified, because the
            // empty set is added before the lookup.
            return diccionarioDeVuelta;
        }

        /// <inheritdoc cref="CertificarPorcentajeAOrigen(decimal, IList{string})"/>
        public void CertificarPorcentajeAOrigen(decimal porcentaje, IList<string> identificadoresDeElementosBim)
        {
            // The task description and its total iteration count both use the number of
            // identifiers, so progress reaches the total when every identifier has been visited.
            // The task is shown with a cancel button.
            TareaAsíncrona tarea = new TareaAsíncrona(documento: Documento, tipoDeTarea: TipoDeTareaAsíncrona.Certificación, descripción: string.Format(Resources.MAMBAlibrary_Tareas_Certificación_CertificaciónDePorcentajeAOrigen, identificadoresDeElementosBim.Count, Código), mostrarBotónDeCancelación: true, iteracionesTotales: identificadoresDeElementosBim.Count);
            // The work is wrapped in a Task that is not started here. It is handed to the progress
            // information object at the end of the method.
            tarea.Tarea = new Task(() => {
                // Groups every measurement change from this run into one undo batch. The returned
                // flag says whether this call opened the batch, and only then is it closed in
                // finally.
                bool estabaLoteIniciado = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Certificación_PorcentajeAOrigenCertificado, identificadoresDeElementosBim.Count, Código), $"{GetType().FullName}:{nameof(CertificarPorcentajeAOrigen)}");
                // The current tree-editing setting is saved and switched off for the run, then
                // restored in finally, including when an exception occurs.
                bool estabaPermitidaEdiciónEnÁrbol = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
                try
                {
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        // In the parallel branch, cancellation calls Break, which stops scheduling
                        // later identifiers but does not end the current body.
                        Parallel.ForEach(identificadoresDeElementosBim, (cualquierIdentificador, estado) =>
                        {
                            // All measurements linked to the BIM element are looked up before the
                            // cancellation check.
                            IEnumerable<Medición> medicionesPertinentes = Documento.Conceptos.ObtenerMedicionesPorElementoBim(cualquierIdentificador);
                            if (tarea.SeHaSolicitadoCancelación)
                            {
                                estado.Break();
                            }
                            // Progress counts identifiers, not measurements, matching the total
                            // given to the task.
                            tarea.IncrementarIteraciónActual();
                            foreach (Medición medición in medicionesPertinentes)
                            {
                                // The percentage is divided by the absolute number of units, with
                                // a missing value counting as one. Example: 50 with Unidades = -2
                                // becomes 25 per element, and 50 with null stays 50. Zero units
                                // would make this division throw.
                                medición.CertificarPorcentajeAOrigen(certificaciónAsociada: this, porcentaje: porcentaje / Math.Abs(medición.Unidades ?? decimal.One), identificadorDeElementoOHuecoBim: cualquierIdentificador);
                            }
                        });
                    }
                    else
                    {
                        // Sequential path. A cancellation request here leaves the loop at once.
                        foreach (string cualquierIdentificador in identificadoresDeElementosBim)
                        {
                            IEnumerable<Medición> medicionesPertinentes = Documento.Conceptos.ObtenerMedicionesPorElementoBim(cualquierIdentificador);
                            if (tarea.SeHaSolicitadoCancelación)
                            {
                                break;
                            }
                            tarea.IncrementarIteraciónActual();
                            foreach (Medición medición in medicionesPertinentes)
                            {
                                medición.CertificarPorcentajeAOrigen(certificaciónAsociada: this, porcentaje: porcentaje / Math.Abs(medición.Unidades ?? decimal.One), identificadorDeElementoOHuecoBim: cualquierIdentificador);
                            }
                        }
                    }
                }
                catch (Exception excepción)
                {
                    // Exceptions are logged with the method's full name and the exception
                    // attached, but not rethrown, so cleanup in finally still runs and the task
                    // itself ends normally.
                    LoggerAplicación.Error(new LogEventInfo()
                    {
                        Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, $"{typeof(Certificación).FullName}:{nameof(CertificarPorcentajeAOrigen)}"),
                        Properties = { { nameof(Exception), excepción } }
                    });
                }
                finally
                {
                    // Closes the batch only if this call opened it, so an outer batch opened by a
                    // caller stays open.
                    if (estabaLoteIniciado)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                    }
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = estabaPermitidaEdiciónEnÁrbol;

                    // After the per-element changes the root decomposition recalculates its
                    // certified percentages and amounts, and the refresh below reads the results.
                    Documento.DescomposiciónRaiz.First().RecalcularPorcentajesYCuantíasCertificadas(null);

                    // Pulls the new totals into the fields and notifies views, even after a
                    // cancellation or an error.
                    RefrescarIndicadoresEconómicos();
                    // Clears the progress display once the run is over.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            });

            // Registers the prepared task with the single progress-information instance, which
            // receives the unstarted Task.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tarea);
        }

        /// <inheritdoc cref="AñadirPersona(string, bool)"/>
        public bool AñadirPersona(string nombreYApellidos, bool autor)
        {
            // Refused on a closed certification, when adding an author whose exact name
            // (case-sensitive Equals) is already an author, or whenever the name already appears
            // among the other agents, whether or not an author is being added.
            if (!NoCerrada || (autor && Autores.Any(cualquierAutor => cualquierAutor.NombreYApellidos.Equals(nombreYApellidos)))
                || OtrosAgentes.Any(cualquierAgente => cualquierAgente.NombreYApellidos.Equals(nombreYApellidos)))
            {
                return false;
            }
            else
            {
                // The new person is created with this certification as its owner.
                Persona nuevaPersona = new Persona(this,
                                                    nombreYApellidos);
                if (autor)
                {
                    // The person is added to the list before the undo system is told about it,
                    // unlike removals, which are recorded first. The icon key names the author
                    // resource.
                    Autores.Add(item: nuevaPersona);
                    Documento.DeshacerRehacer.AñadirElemento(colección: Autores, elemento: nuevaPersona, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AutorAñadido, nombreYApellidos, Código), rutaDeIcono: $"{GetType().FullName}:{nameof(AñadirPersona)}:{nameof(nuevaPersona)}:{nameof(Resources.MAMBAlibrary_Mementor_Certificación_AutorAñadido)}");
                }
                else
                {
                    // Same as the author branch, with the other-agents list and its resources.
                    OtrosAgentes.Add(item: nuevaPersona);
                    Documento.DeshacerRehacer.AñadirElemento(colección: OtrosAgentes, elemento: nuevaPersona, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AgenteAñadido, nombreYApellidos, Código), rutaDeIcono: $"{GetType().FullName}:{nameof(AñadirPersona)}:{nameof(nuevaPersona)}:{nameof(Resources.MAMBAlibrary_Mementor_Certificación_AgenteAñadido)}");
                }

                return true;
            }
        }

        /// <inheritdoc cref="AñadirPersona(Persona, bool)"/>
        public bool AñadirPersona(Persona nuevoContacto, bool autor)
        {
            // Duplicates are detected by Contains on the lists, not by name. A person already
            // among other agents is refused even when added as an author. Closed certifications
            // are refused only when the person's owner is not this certification.
            if ((!NoCerrada && !ReferenceEquals(nuevoContacto.Ancestro, this)) ||
                (autor && Autores.Contains(nuevoContacto)) || OtrosAgentes.Contains(nuevoContacto))
            {
                return false;
            }
            else
            {
                if (autor)
                {
                    // The given Persona instance is inserted as it is, without cloning, so its
                    // Ancestro is left unchanged.
                    Autores.Add(nuevoContacto);
                    Documento.DeshacerRehacer.AñadirElemento(colección: Autores, elemento: nuevoContacto, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AutorAñadido, nuevoContacto.NombreYApellidos, Código), $"{GetType().FullName}:{nameof(AñadirPersona)}:{nameof(nuevoContacto)}");
                }
                else
                {
                    OtrosAgentes.Add(nuevoContacto);
                    Documento.DeshacerRehacer.AñadirElemento(colección: OtrosAgentes, elemento: nuevoContacto, descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AgenteAñadido, nuevoContacto.NombreYApellidos, Código), $"{GetType().FullName}:{nameof(AñadirPersona)}:{nameof(nuevoContacto)}");
                }
                return true;
            }
        }

        /// <inheritdoc cref="EliminarPersona(Persona)"/>
        public bool EliminarPersona(Persona personaAEliminar)
        {
            // Authors are checked first. A person present in both lists is removed only from
            // Autores by this call.
            if (NoCerrada && Autores.Contains(personaAEliminar))
            {
                // The removal is recorded while the person is still in the list, then removed.
                Documento.DeshacerRehacer.EliminarElemento(colección: Autores,
                                                            elemento: personaAEliminar,
                                                            descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AutorEliminado, personaAEliminar.NombreYApellidos, Código),
                                                            rutaDelIcono: $"{GetType().FullName}:{nameof(EliminarPersona)}:{nameof(personaAEliminar)}");
                Autores.Remove(item: personaAEliminar);
            }
            else if (NoCerrada && OtrosAgentes.Contains(personaAEliminar))
            {
                Documento.DeshacerRehacer.EliminarElemento(colección: OtrosAgentes,
                                                            elemento: personaAEliminar,
                                                            descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AgenteEliminado, personaAEliminar.NombreYApellidos, Código),
                                                            rutaDelIcono: $"{GetType().FullName}:{nameof(EliminarPersona)}:{nameof(personaAEliminar)}");
                OtrosAgentes.Remove(item: personaAEliminar);
            }
            else
            {
                // False covers a closed certification and a person found in neither list.
                return false;
            }

            return true;
        }

        /// <inheritdoc cref="CopiarAutoresOAgentes(IList{Persona}, bool)"/>
        public int CopiarAutoresOAgentes(IList<Persona> colecciónACopiar, bool eliminarDatosExistentes)
        {
            // Counts only people actually added. Skipped duplicates and removed entries do not
            // count.
            int copiados = 0;

            // Nothing happens, and zero is returned, for a closed certification or a null or empty
            // source list.
            if (NoCerrada && colecciónACopiar != null && colecciónACopiar.Any())
            {
                // The batch description gets a plural "s" when more than one person is copied,
                // plus the count and code. Every removal and addition below shares this batch.
                bool estabaLoteIniciado = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AgenteCopiado, colecciónACopiar.Count > 1 ? "s" : string.Empty, colecciónACopiar.Count, Código), $"{GetType().FullName}:{nameof(CopiarAutoresOAgentes)}");
                // The target list is chosen once, from the first person only. If that person is an
                // author of its own certification, everything goes to Autores, otherwise to
                // OtrosAgentes. The first person's Ancestro must be a Certificación for this cast
                // to succeed.
                ColecciónObservableConcurrente<Persona> colecciónAUsar = ((Certificación)colecciónACopiar.First().Ancestro).Autores.Contains(colecciónACopiar.First()) ? Autores : OtrosAgentes;

                // When requested, only the chosen target list is emptied. The other list is left
                // untouched.
                if (eliminarDatosExistentes)
                {
                    if (ReferenceEquals(Autores,
                                        colecciónAUsar))
                    {
                        // Walks from the last index down, so removing an item never shifts the
                        // positions still to be visited.
                        for (int índice = Autores.Count - 1; índice >= 0; índice--)
                        {
                            Persona personaAEliminar = Autores[índice];
                            Documento.DeshacerRehacer.EliminarElemento(colección: Autores,
                                                                        elemento: personaAEliminar,
                                                                        descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AutorEliminado, personaAEliminar.NombreYApellidos, Código),
                                                                        rutaDelIcono: $"{GetType().FullName}:{nameof(CopiarAutoresOAgentes)}:{nameof(personaAEliminar)}");
                            Autores.Remove(item: personaAEliminar);
                        }
                    }
                    else
                    {
                        for (int índice = OtrosAgentes.Count - 1; índice >= 0; índice--)
                        {
                            Persona personaAEliminar = OtrosAgentes[índice];
                            Documento.DeshacerRehacer.EliminarElemento(colección: OtrosAgentes,
                                                                        elemento: personaAEliminar,
                                                                        descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AgenteEliminado, personaAEliminar.NombreYApellidos, Código),
                                                                        rutaDelIcono: $"{GetType().FullName}:{nameof(CopiarAutoresOAgentes)}:{nameof(personaAEliminar)}");
                            OtrosAgentes.Remove(item: personaAEliminar);
                        }
                    }
                }

                // Every source person is compared by name with the target list as it grows, so two
                // source entries with the same name add only one person.
                foreach (Persona cualquierPersona in colecciónACopiar)
                {
                    // Names are compared after ToLower. Example: an existing "Ana" blocks copying
                    // "ANA".
                    if (!colecciónAUsar.Any(cualquierOtraPersona => cualquierOtraPersona.NombreYApellidos.ToLower().Equals(cualquierPersona.NombreYApellidos.ToLower())))
                    {
                        // Clones are owned by this certification, so the source certification's
                        // people are not shared.
                        Persona nuevaPersona = cualquierPersona.Clonar(ancestroAsociado: this);
                        colecciónAUsar.Add(nuevaPersona);
                        Documento.DeshacerRehacer.AñadirElemento(colección: colecciónAUsar,
                                                                  elemento: nuevaPersona,
                                                                  descripción: string.Format(ReferenceEquals(colecciónAUsar, Autores) ? Resources.MAMBAlibrary_Mementor_Certificación_AutorAñadido : Resources.MAMBAlibrary_Mementor_Certificación_AgenteAñadido, nuevaPersona.NombreYApellidos, Código),
                                                                  rutaDeIcono: $"{GetType().FullName}:{nameof(CopiarAutoresOAgentes)}:{nameof(nuevaPersona)}:{(ReferenceEquals(colecciónAUsar, Autores) ? nameof(Resources.MAMBAlibrary_Mementor_Certificación_AutorAñadido) : nameof(Resources.MAMBAlibrary_Mementor_Certificación_AgenteAñadido))}");
                        copiados++;
                    }
                }

                // The document is flagged as modified whenever the guard passed, even if every
                // person was skipped.
                Documento.SeHaModificado = true;

                if (estabaLoteIniciado)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
            }

            return copiados;
        }

        /// <inheritdoc cref="VaciarAutores"/>
        public int VaciarAutores()
        {
            // Returns how many authors were present before clearing. On a closed certification it
            // returns zero and leaves the list alone.
            int personasEliminadas = 0;

            if (NoCerrada)
            {
                // The count is captured before the loop and drives its indices.
                personasEliminadas = Autores.Count;

                // All removals run inside one undo batch described as clearing the authors of this
                // code, so a single undo restores them together.
                Documento.DeshacerRehacer.Lote(bloqueDeCódigo: () =>
                {
                    // Walks from the end, recording each removal before performing it, so earlier
                    // indices stay valid.
                    for (int índice = personasEliminadas - 1; índice >= 0; índice--)
                    {
                        Persona personaAEliminar = Autores[índice];
                        Documento.DeshacerRehacer.EliminarElemento(colección: Autores,
                                                                    elemento: personaAEliminar,
                                                                    descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AutorEliminado, personaAEliminar.NombreYApellidos, Código),
                                                                    rutaDelIcono: $"{GetType().FullName}:{nameof(VaciarAutores)}:{nameof(personaAEliminar)}");
                        Autores.Remove(item: personaAEliminar);
                    }
                },
                                                descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AutoresVaciados, Código),
                                                rutaDelIcono: $"{GetType().FullName}:{nameof(VaciarAutores)}");
            }

            return personasEliminadas;
        }

        /// <inheritdoc cref="VaciarAgentes"/>
        public int VaciarAgentes()
        {
            // Mirror of VaciarAutores for the other-agents list.
            int personasEliminadas = 0;

            if (NoCerrada)
            {
                personasEliminadas = OtrosAgentes.Count;

                // One batch for the whole clearing. Each person is recorded before removal, from
                // the end backwards.
                Documento.DeshacerRehacer.Lote(bloqueDeCódigo: () =>
                {
                    for (int índice = personasEliminadas - 1; índice >= 0; índice--)
                    {
                        Persona personaAEliminar = OtrosAgentes[índice];
                        Documento.DeshacerRehacer.EliminarElemento(colección: OtrosAgentes,
                                                                    elemento: personaAEliminar,
                                                                    descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AgenteEliminado, personaAEliminar.NombreYApellidos, Código),
                                                                    rutaDelIcono: $"{GetType().FullName}:{nameof(VaciarAgentes)}:{nameof(personaAEliminar)}");
                        OtrosAgentes.Remove(item: personaAEliminar);
                    }
                },
                                                descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_AgentesVaciados, Código),
                                                rutaDelIcono: $"{GetType().FullName}:{nameof(VaciarAgentes)}");
            }

            return personasEliminadas;
        }

        /// <inheritdoc cref="InvocarEventoDeObjetoModificado"/>
        public void InvocarEventoDeObjetoModificado(string nombresDePropiedades)
        {
            // Looks the property up by name through reflection for both its declared type and its
            // current value. The name must match a public property of the runtime type, otherwise
            // GetProperty returns null and this line throws. The old value is always null.
            EventoDeObjetoModificado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nombresDePropiedadesModificada: nombresDePropiedades, tipoDeObjetoModificado: GetType().GetProperty(nombresDePropiedades).PropertyType, valorAnterior: null, nuevoValor: GetType().GetProperty(nombresDePropiedades).GetValue(this)));
        }

        /// <inheritdoc cref="RefrescarIndicadoresEconómicos"/>
        public void RefrescarIndicadoresEconómicos()
        {
            // Copies the stored figures straight into the fields, bypassing the setters, so no
            // delegation, undo entry or model event happens here. The root decomposition remains
            // the source of these four values.
            porcentajeCertificadoParcial = Documento.DescomposiciónRaiz.First().ObtenerPorcentajeCertificadoParcial(this);
            porcentajeCertificadoAOrigen = Documento.DescomposiciónRaiz.First().ObtenerPorcentajeCertificadoAOrigen(this);
            importeCertificadoParcial = Documento.DescomposiciónRaiz.First().ObtenerCuantíaCertificadaParcial(this);
            importeCertificadoAOrigen = Documento.DescomposiciónRaiz.First().ObtenerCuantíaCertificadaAOrigen(this);

            // Notifies the four stored figures and every property computed from them. The derived
            // chain is: baja = -cumulative × Baja; overheads and profit apply their rates to
            // cumulative + baja; base = cumulative + baja + overheads + profit; minus the previous
            // base; less retention; plus VAT. All are rounded to DecimalesDePrecios, or 9 places
            // when it is negative.
            NotificarAVistaCambioEnLaPropiedad(nameof(PorcentajeCertificadoParcial),
                                                nameof(ImporteCertificadoParcial),
                                                nameof(ImporteCertificadoParcialEnLetra),
                                                nameof(PorcentajeCertificadoAOrigen),
                                                nameof(ImporteCertificadoAOrigen),
                                                nameof(ImporteCertificadoAOrigenEnLetra),
                                                nameof(ImporteDeBaja),
                                                nameof(ImporteDeGastosGenerales),
                                                nameof(ImporteDeBeneficioIndustrial),
                                                nameof(ImporteBaseDeLicitaciónCertificadoAOrigen),
                                                nameof(ImporteADescontarCertificadoAnteriormente),
                                                nameof(ImportePendienteDeLiquidación),
                                                nameof(ImporteARetener),
                                                nameof(ImporteAAbonar),
                                                nameof(ImporteDeIva),
                                                nameof(ImporteDeLicitaciónCertificadoAOrigen),
                                                nameof(ImporteDeLicitaciónCertificadoAOrigenEnLetra));
        }

        /// <inheritdoc cref="AñadirImagen(string)"/>
        public bool AñadirImagen(string rutaDeImagen)
        {
            // The && short-circuits, so a closed certification does not parse the string. When
            // open, the string must form an absolute URI for the Uri constructor to succeed.
            return NoCerrada && AñadirImagen(new Uri(rutaDeImagen));
        }

        /// <inheritdoc cref="AñadirImagen(IEnumerable{Uri})"/>
        public bool AñadirImagen(IEnumerable<Uri> rutasDeImagen)
        {
            // True when at least one of the given paths was added.
            bool modificado = false;

            if (NoCerrada)
            {
                // The sequence is counted three times to build the description: the plural suffix,
                // the count, and the singular or plural image word. All additions share this
                // batch.
                bool estabaLoteIniciado = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenAñadidasVarias
                    , (rutasDeImagen.Count() == 1) ? string.Empty : "s"
                    , rutasDeImagen.Count()
                    , rutasDeImagen.Count() == 1 ? Resources.MAMBAlibrary_Atributos_Certificación_ImagenTexto.ToLower() : Resources.MAMBAlibrary_Atributos_Certificación_ImágenesTexto.ToLower()
                    , Código)
                    , $"{GetType().FullName}:{nameof(AñadirImagen)}");
                foreach (Uri cualquierRuta in rutasDeImagen)
                {
                    // Each path goes through the single-Uri overload, which skips duplicates and
                    // opens its own batch call inside this one.
                    modificado |= AñadirImagen(rutaDeImagen: cualquierRuta);
                }

                if (estabaLoteIniciado)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
            }

            return modificado;
        }


        /// <inheritdoc cref="AñadirImagen(Uri)"/>
        public bool AñadirImagen(Uri rutaDeImagen)
        {
            // Duplicates are rejected by Uri equality, checked against the whole list.
            if (NoCerrada && !Imágenes.Any(cualquierImagen => cualquierImagen == rutaDeImagen))
            {
                // Opens a batch so the addition and a possible main-image change undo together.
                bool estabaLoteIniciado = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenAñadida, rutaDeImagen.OriginalString, Código), $"{GetType().FullName}:{nameof(AñadirImagen)}");
                // Added before being recorded for undo, matching the order used for people.
                Imágenes.Add(item: rutaDeImagen);
                Documento.DeshacerRehacer.AñadirElemento(colección: Imágenes,
                                                          elemento: rutaDeImagen,
                                                          descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenAñadida, rutaDeImagen.OriginalString, Código),
                                                          rutaDeIcono: $"{GetType().FullName}:{nameof(AñadirImagen)}");
                // While the main image is still the placeholder, or any path containing "default",
                // the first added image becomes the main one. This goes through the Imagen setter,
                // so it is recorded inside the same batch.
                if (Imagen.OriginalString.Contains("default"))
                {
                    Imagen = rutaDeImagen;
                }

                // Set explicitly because adding to the collection alone does not flag the
                // document.
                Documento.SeHaModificado = true;

                if (estabaLoteIniciado)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <inheritdoc cref="ReemplazarImagen(Uri, string)"/>
        public bool ReemplazarImagen(Uri rutaDeImagenOriginal, string rutaDeImagenNueva)
        {
            // Only an image already in the list can be replaced. Otherwise nothing changes and
            // false is returned.
            if (NoCerrada && Imágenes.Any(cualquierImagen => cualquierImagen == rutaDeImagenOriginal))
            {
                // The removal, insertion and possible main-image update are grouped into one
                // undoable batch.
                bool estabaLoteIniciado = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenReemplazada, rutaDeImagenOriginal.OriginalString, Código), $"{GetType().FullName}:{nameof(ReemplazarImagen)}");
                // The position is read before removal so the replacement can go back into the same
                // slot.
                int índiceOriginal = Imágenes.IndexOf(rutaDeImagenOriginal);

                // The new path is parsed before anything is changed, so a string that does not
                // form a URI throws while the list is still intact.
                Uri rutaDeImagenSustituta = new Uri(rutaDeImagenNueva);
                // The removal is recorded while the original is still in the list, as in
                // EliminarPersona.
                Documento.DeshacerRehacer.EliminarElemento(colección: Imágenes,
                                                            elemento: rutaDeImagenOriginal,
                                                            descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenEliminada, rutaDeImagenOriginal.OriginalString, Código),
                                                            rutaDelIcono: $"{GetType().FullName}:{nameof(ReemplazarImagen)}");
                Imágenes.Remove(item: rutaDeImagenOriginal);
                // Inserted at the original index, so the list order is kept. Example: replacing
                // the second of three images leaves the new one second.
                Imágenes.Insert(índice: índiceOriginal, item: rutaDeImagenSustituta);
                Documento.DeshacerRehacer.AñadirElemento(colección: Imágenes,
                                                          elemento: rutaDeImagenSustituta,
                                                          descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenInsertada, rutaDeImagenSustituta.OriginalString, índiceOriginal, Código),
                                                          rutaDeIcono: $"{GetType().FullName}:{nameof(ReemplazarImagen)}");
                // The main image is taken over when it is null or when it was the replaced route.
                if (Imagen is null || Imagen.OriginalString == rutaDeImagenOriginal.OriginalString)
                {
                    Imagen = rutaDeImagenSustituta;
                }

                Documento.SeHaModificado = true;

                if (estabaLoteIniciado)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <inheritdoc cref="EliminarImagen(string)"/>
        public bool EliminarImagen(string rutaDeImagen)
        {
            return NoCerrada && EliminarImagen(new Uri(rutaDeImagen));
        }

        /// <inheritdoc cref="EliminarImagen(Uri)"/>
        public bool EliminarImagen(Uri rutaDeImagen)
        {
            // Resolves the argument to the instance actually stored, matching by OriginalString,
            // so the exact list element is removed and recorded. When nothing matches, the
            // variable becomes null.
            rutaDeImagen = Imágenes.FirstOrDefault(cualquierRuta => cualquierRuta.OriginalString.Equals(rutaDeImagen.OriginalString));
            // default for Uri is null, so this rejects unknown paths as well as closed
            // certifications.
            if (NoCerrada && rutaDeImagen != default)
            {
                bool estabaLoteIniciado = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenEliminada, rutaDeImagen.OriginalString, Código), $"{GetType().FullName}:{nameof(EliminarImagen)}");
                Documento.DeshacerRehacer.EliminarElemento(colección: Imágenes,
                                                            elemento: rutaDeImagen,
                                                            descripción: string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImagenEliminada, rutaDeImagen.OriginalString, Código),
                                                            rutaDelIcono: $"{GetType().FullName}:{nameof(EliminarImagen)}");
                Imágenes.Remove(item: rutaDeImagen);
                // The main image is reassigned only when it was the removed path. Otherwise it is
                // left as it is.
                if (Imagen?.OriginalString == rutaDeImagen.OriginalString)
                {
                    // Falls back to the first remaining image, or to a new relative "default"
                    // placeholder when the list is now empty. The change goes through the Imagen
                    // setter.
                    Imagen = Imágenes.FirstOrDefault() ?? new Uri("default", UriKind.Relative);
                }

                Documento.SeHaModificado = true;

                if (estabaLoteIniciado)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <inheritdoc cref="VaciarImágenes"/>
        public int VaciarImágenes()
        {
            int imágenesEliminadas = 0;

            if (NoCerrada)
            {
                // Every single removal runs inside this outer batch, so the whole clearing is
                // undone together.
                bool estabaLoteIniciado = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Certificación_ImágenesVaciadas, Código), $"{GetType().FullName}:{nameof(VaciarImágenes)}");
                // The count is taken before the loop and returned even though the individual
                // removals report their own results.
                imágenesEliminadas = Imágenes.Count;
                // Always removes the current first image through EliminarImagen, so the main image
                // falls back step by step and ends as the placeholder.
                while (Imágenes.Any())
                {
                    EliminarImagen(rutaDeImagen: Imágenes.First());
                }

                // Flagged even when the list was already empty, as long as the certification is
                // open.
                Documento.SeHaModificado = true;

                if (estabaLoteIniciado)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
            }

            return imágenesEliminadas;
        }
        #endregion Métodos

        #region Constructores

        /// <summary>
        /// Constructor de la certificación necesario para la reflexión.
        /// </summary>
        [JsonConstructor]
        public Certificación()
        {
            // Used by Json.NET. Every field gets a neutral value and every collection is created
            // empty, so deserialization can fill them in afterwards. No handlers are attached
            // here; that happens in ArreglarDeserialización once loading finishes.
            documento = default;
            código = default;
            resumen = default;
            // A fresh certification defaults to the Ordinaria type.
            tipoDeCertificación = TipoDeCertificación.Ordinaria;
            comentario = default;
            fechaDeVisita = default;
            fechaDeEmisión = default;
            autores = new ColecciónObservableConcurrente<Persona>();
            otrosAgentes = new ColecciónObservableConcurrente<Persona>();
            porcentajeCertificadoParcial = default;
            porcentajeCertificadoAOrigen = default;
            importeCertificadoParcial = default;
            importeCertificadoAOrigen = default;
            // Starts with the relative "default" placeholder, which the first AñadirImagen
            // replaces.
            imagen = new Uri("default", UriKind.Relative);
            imágenes = new ColecciónObservableConcurrente<Uri>();
            colecciónDeObjetosCertificados = new ColecciónObservableConcurrente<ICertificable>();
        }

        /// <summary>
        /// Constructor de la certificación.
        /// </summary>
        /// <param name="documento">El documento en el que se encuentra la certificación.</param>
        /// <param name="código">El código de la certificación.</param>
        /// <param name="resumen">El resumen de la certificación.</param>
        /// <param name="tipo">El tipo de la certificación.</param>
        /// <param name="comentario">El comentario de la certificación.</param>
        /// <param name="fechaDeVisita">la fecha de la visita.</param>
        /// <param name="fechaDeEmisión">La fecha de emisión.</param>
        /// <param name="autores">Los autores de la certificación, si los hubiese.</param>
        /// <param name="otrosAgentes">Otros agentes de la certificación, si los hubiese.</param>
        public Certificación(Documento documento, string código, string resumen, TipoDeCertificación tipo, string comentario, DateTime? fechaDeVisita = default, DateTime? fechaDeEmisión = default, IEnumerable<Persona> autores = null, IEnumerable<Persona> otrosAgentes = null)
        {
            // Fields are written directly, so none of the setter rules apply: no date ordering
            // check, no undo entry and no events during construction.
            this.documento = documento;
            imagen = new Uri("default", UriKind.Relative);
            this.código = código;
            this.resumen = resumen;
            this.tipoDeCertificación = tipo;
            this.comentario = comentario;
            // A missing date becomes DateTime.MinValue, which never blocks the first later edit of
            // this date.
            this.fechaDeVisita = fechaDeVisita ?? DateTime.MinValue;
            this.fechaDeEmisión = fechaDeEmisión ?? DateTime.MinValue;
            // The given people are wrapped in a new collection. They are not cloned, and their
            // owner is not changed.
            this.autores = autores is null ? new ColecciónObservableConcurrente<Persona>() : new ColecciónObservableConcurrente<Persona>(enumeración: autores);
            this.otrosAgentes = otrosAgentes is null ? new ColecciónObservableConcurrente<Persona>() : new ColecciónObservableConcurrente<Persona>(enumeración: otrosAgentes);
            porcentajeCertificadoParcial = decimal.Zero;
            // The cumulative percentage and amount start from the last certification currently in
            // the document's list, or zero when there is none. The partial figures start at zero.
            // The document argument must not be null, because its certification list is read here.
            porcentajeCertificadoAOrigen = Documento.Certificaciones.ColecciónDeCertificaciones.LastOrDefault()?.PorcentajeCertificadoAOrigen ?? decimal.Zero;
            importeCertificadoParcial = decimal.Zero;
            importeCertificadoAOrigen = Documento.Certificaciones.ColecciónDeCertificaciones.LastOrDefault()?.ImporteCertificadoAOrigen ?? decimal.Zero;
            this.imágenes = new ColecciónObservableConcurrente<Uri>();
            colecciónDeObjetosCertificados = new ColecciónObservableConcurrente<ICertificable>();

            // Attaches the same handlers used after deserialization, so a constructed and a loaded
            // certification react alike to general-data and collection changes.
            ArreglarDeserialización(new StreamingContext());
        }

        #endregion Constructores
    }
}
