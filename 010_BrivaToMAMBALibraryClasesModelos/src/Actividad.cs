/*
 * Models one activity of a document as an object that views can observe and that is serialized
 * through its private fields. Every public setter follows the same sequence: it ignores a value
 * equal to the current one, records an entry in the document's undo/redo history, writes the
 * field, marks the document as modified, notifies the views and raises EventoDeActividadModificada
 * with the old and new values. The code setter also rejects a code that the document's activity
 * store already holds. The document is reached through the owning AlmacénDeActividades, so Almacén
 * must be set before any setter runs.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Esta clase representa una actividad o línea de tiempo en el documento <see cref="MAMBA"/>
    /// </summary>
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Actividad_NombreDeClaseTexto))]
    public class Actividad : NotificaciónAVistas
    {
        /// <summary>
        /// Newtonsoft serializes the private fields because they carry JsonProperty, while the
        /// public properties are JsonIgnore. Loading a document therefore writes these fields
        /// directly and skips the setters' duplicate check, undo entries, modified flag and events.
        /// </summary>
        [JsonProperty("código")]
        string código;

        [JsonProperty("resumen")]
        string resumen;

        /// <summary>
        /// Stored on its own rather than computed on each read. Only the parameterized constructor
        /// derives it from the dates, so it can later differ from the date range.
        /// </summary>
        [JsonProperty("duración")]
        TimeSpan duración;

        [JsonProperty("fechaDeInicio")]
        DateTime fechaDeInicio;

        [JsonProperty("fechaDeFinalización")]
        DateTime fechaDeFinalización;

        /// <summary>
        /// The setter applies no range check, so any double is stored as given, including negative
        /// values or values above one hundred.
        /// </summary>
        [JsonProperty("progreso")]
        double progreso;

        /// <summary>
        /// Evento que se dispara cuando se modifica una propiedad de la actividad
        /// </summary>
        [Browsable(false)]
        public event EventoDeObjetoModificado EventoDeActividadModificada;

        /// <summary>
        /// Documento <see cref="MAMBA"/> al que pertence esta actividad
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public Documento Documento
        {
            // Derived on every read from Almacén. An instance built with the parameterless
            // constructor has no Almacén until deserialization fills it, and reading this before
            // then throws a NullReferenceException, as does every setter that goes through it.
            get => Almacén.Documento;
        }

        /// <summary>
        /// Obtiene el almacén de actividades al que pertence la actividad
        /// </summary>
        [JsonProperty("Almacén"), Browsable(false)]
        public AlmacénDeActividades Almacén { get; private set; }

        /// <summary>
        /// Cadena de texto que identifica a la actividad dentro del sistema
        /// </summary>
        [DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_CódigoCategoría)), DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_CódigoDescripción)), JsonIgnore, Browsable(true), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_CódigoTexto))]
        public string Código
        {
            get => código;
            set
            {
                // Assigning the current value does nothing: it adds no undo entry, sets no
                // modified flag and raises no event.
                if (value != código)
                {
                    // A code already in the document's store is refused. The user only sees a
                    // status-bar message and the setter returns, so the old code stays, nothing is
                    // recorded and no event fires.
                    if (Documento.Actividades.Existe(value))
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Actividad_CódigoDuplicado, value), 3000);
                        return;
                    }
                    // Captured before the field is overwritten so the event arguments can carry
                    // both the old and the new code.
                    string valorAnterior = código;
                    // Called before the field changes, so if the getter lambda is evaluated during
                    // this call it still yields the old code. The description text is built from
                    // both the old and new codes.
                    Documento.DeshacerRehacer.PropiedadModificada<string>(this, () => Código, string.Format(Resources.MAMBAlibrary_Mementor_Actividad_CódigoCambiado, código, value), "", null);
                    código = value;
                    // Runs after the write, so views refreshed by the notification and handlers of
                    // the event both read the new value through the property.
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new string[] { nameof(Código) });
                    EventoDeActividadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Código), typeof(string), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Cadena de texto que describe brevemente a la actividad
        /// </summary>
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_ResumenDescripción)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_ResumenTexto)), RefreshProperties(RefreshProperties.Repaint)]
        [DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Texto, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)]
        [Browsable(true), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_ResumenCategoría)), JsonIgnore]
        public string Resumen
        {
            get => resumen;
            set
            {
                if (value != resumen)
                {
                    string valorAnterior = resumen;
                    // The undo description is built from the activity's code alone, not from the
                    // old or new summary text.
                    Documento.DeshacerRehacer.PropiedadModificada<string>(this, () => Resumen, string.Format(Resources.MAMBAlibrary_Mementor_Actividad_ResumenCambiado, Código), "", null);
                    resumen = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new string[] { nameof(Resumen) });
                    EventoDeActividadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Resumen), typeof(string), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Duración de la actividad
        /// </summary>
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_DuraciónDescripción)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_DuraciónTexto)), JsonIgnore]
        [Browsable(true), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_DuraciónCategoría)), DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Duración, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos), RefreshProperties(RefreshProperties.Repaint)]
        public TimeSpan Duración
        {
            get => duración;
            set
            {
                if (value != duración)
                {
                    TimeSpan valorAnterior = duración;
                    // Changing the duration directly does not move FechaDeInicio or
                    // FechaDeFinalización.
                    Documento.DeshacerRehacer.PropiedadModificada<TimeSpan>(this, () => Duración, string.Format(Resources.MAMBAlibrary_Mementor_Actividad_DuraciónCambiada, Código, value), "", null);
                    duración = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new string[] { nameof(Duración) });
                    EventoDeActividadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Duración), typeof(TimeSpan), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Fecha de inicio de la actividad
        /// </summary>
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_FechaDeInicioCategoría)), DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_FechaDeInicioDescripción)), Browsable(true), DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Fecha, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_FechaDeInicioTexto)), JsonIgnore, RefreshProperties(RefreshProperties.Repaint)]
        public DateTime FechaDeInicio
        {
            get => fechaDeInicio;
            set
            {
                if (value != fechaDeInicio)
                {
                    DateTime valorAnterior = fechaDeInicio;
                    // Changing the start date leaves Duración and FechaDeFinalización untouched,
                    // so the stored duration can stop matching the two dates.
                    Documento.DeshacerRehacer.PropiedadModificada<DateTime>(this, () => FechaDeInicio, string.Format(Resources.MAMBAlibrary_Mementor_Actividad_FechaDeInicioCambiada, Código, value.ToString("")), "", null);
                    fechaDeInicio = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new string[] { nameof(FechaDeInicio) });
                    EventoDeActividadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(FechaDeInicio), typeof(DateTime), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Fecha de finalización de la actividad
        /// </summary>
        [Browsable(true), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_FechaDeFinalizaciónCategoría)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_FechaDeFinalizaciónTexto)), JsonIgnore, DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_FechaDeFinalizaciónDescripción)), DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Fecha, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos), RefreshProperties(RefreshProperties.Repaint)]
        public DateTime FechaDeFinalización
        {
            get => fechaDeFinalización;
            set
            {
                if (value != fechaDeFinalización)
                {
                    DateTime valorAnterior = fechaDeFinalización;
                    // As with the start date, the stored Duración is not recomputed here.
                    Documento.DeshacerRehacer.PropiedadModificada<DateTime>(this, () => FechaDeFinalización, string.Format(Resources.MAMBAlibrary_Mementor_Actividad_FechaDeFinalizaciónCambiada, Código, value.ToString("")), "", null);
                    fechaDeFinalización = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new string[] { nameof(FechaDeFinalización) });
                    EventoDeActividadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(FechaDeFinalización), typeof(DateTime), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Progreso que describe cuánto de la actividad se ha realizado (en porcentaje)
        /// </summary>
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_ProgresoDescripción)), NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_ProgresoTexto)), JsonIgnore]
        [Browsable(true), CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Actividad_ProgresoCategoría)), DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Rendimiento, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos), RefreshProperties(RefreshProperties.Repaint)]
        public double Progreso
        {
            get => progreso;
            set
            {
                if (value != progreso)
                {
                    double valorAnterior = progreso;
                    // A negative DecimalesDeRendimiento setting is replaced by 9, and any other
                    // setting is used as is. For example, a setting of -1 gives 9 and a setting of
                    // 2 gives 2.
                    int decimales = Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento;
                    Documento.DeshacerRehacer.PropiedadModificada<double>(this, () => Progreso, string.Format(Resources.MAMBAlibrary_Mementor_Actividad_ProgresoCambiado, Código, value.ToString(string.Format("", decimales))), "", null);
                    progreso = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(new string[] { nameof(Progreso) });
                    EventoDeActividadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Progreso), typeof(double), valorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Colección de actividades anidadas en esta
        /// </summary>
        [JsonProperty("ActividadesAnidadas"), Browsable(false)]
        public ColecciónObservableConcurrente<Actividad> ActividadesAnidadas { get; private set; }

        /// <summary>
        /// Constructor por defecto
        /// </summary>
        [JsonConstructor]
        public Actividad()
        {
        }

        /// <summary>
        /// Constructor parametrizado
        /// </summary>
        /// <param name="almacén">Almacén de actividades al que pertence</param>
        /// <param name="código">Código de la actividad</param>
        /// <param name="resumen">Breve resumen de la actividad</param>
        /// <param name="fechaDeInicio">Fecha de inicio de la actividad</param>
        /// <param name="fechaDeFinalización">Fecha de fin de la actividad</param>
        public Actividad(AlmacénDeActividades almacén, string código, string resumen, DateTime fechaDeInicio, DateTime fechaDeFinalización)
        {
            // The fields are written directly instead of through the properties. Construction
            // therefore records no undo entry, marks nothing modified, skips the duplicate-code
            // check and raises no events.
            Almacén = almacén;
            this.código = código;
            this.resumen = resumen;
            this.fechaDeInicio = fechaDeInicio;
            this.fechaDeFinalización = fechaDeFinalización;
            // The only place where duration comes from the dates. A start and an end nine and a
            // half hours apart give 09:30:00, and an end before the start gives a negative
            // TimeSpan.
            duración = this.fechaDeFinalización - this.fechaDeInicio;
        }
    }
}
