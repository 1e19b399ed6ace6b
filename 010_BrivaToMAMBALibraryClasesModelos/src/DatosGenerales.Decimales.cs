/*
 * Holds document-wide settings of DatosGenerales and turns each change into an undoable,
 * observable edit of the owning Documento. The settings are the character set, the comment, the
 * information type, the base URL and six decimal-place counts. Every setter ignores a value equal
 * to the current one. Otherwise it records an undo entry in Documento.DeshacerRehacer with a
 * localized old/new description, stores the value, sets Documento.SeHaModificado and announces the
 * change through the view notification and EventoDeDatosGeneralesModificados. The decimal setters
 * also raise EventoDeDecimalesCambiados and finish by asking Documento.ControladorDeRefresco to
 * refresh the visual controls. Documento must be set before any setter receives a changed value.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.ComponentModel;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Library.Interfaces;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
    using Newtonsoft.Json;
    using Resources = Utilities.Recursos.Resources;

    /// <summary>   A datos generales. </summary>
    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición
    {
        /// <summary>   Establece el juego de caracteres utilizado en el documento. IMPORTANTE: esta propiedad
        ///             cambia otras propiedades. </summary>
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_JuegoDeCaracteresTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_JuegoDeCaracteresDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_JuegoDeCaracteresCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [JsonIgnore]
        public JuegoDeCaracteres JuegoDeCaracteres
        {
            // Returns the backing field directly and never touches Documento, so reading works
            // even when no document is set.
            get => this.juegoDeCaracteres;
            // Despite the summary, this setter assigns only its own field; it changes no other
            // property of this class itself.
            set
            {
                // Enum values compare by value, so assigning the current character set again
                // returns without recording undo, marking the document modified or raising any
                // event.
                if (this.juegoDeCaracteres != value)
                {
                    // Saved because the field is overwritten below, and the event arguments must
                    // still carry the previous value.
                    var valorCambiado = this.juegoDeCaracteres;

                    // The undo entry is recorded before the field is assigned, so anything
                    // PropiedadModificada reads through the getter lambda still sees the old
                    // value. The description looks up both the old and the new value in
                    // Caracteres.Juegos, so both must be present there for the call to reach the
                    // assignment.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.JuegoDeCaracteres,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_JuegoDeCaracteresCambiado,
                            Caracteres.Juegos[this.juegoDeCaracteres],
                            Caracteres.Juegos[value]));

                    // Written to the field, not through the property, so the setter is not entered
                    // again.
                    this.juegoDeCaracteres = value;

                    // Flags the whole document as having unsaved changes; nothing in this file
                    // ever sets it back to false.
                    this.Documento.SeHaModificado = true;

                    // For the non-decimal properties the view is notified before the general
                    // event, the reverse of the decimal setters.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.JuegoDeCaracteres));
                    // The null-conditional call raises nothing when there are no subscribers. The
                    // arguments carry the property name, the enum type, and the previous and the
                    // newly chosen character set.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.JuegoDeCaracteres),
                            typeof(JuegoDeCaracteres),
                            valorCambiado,
                            value));
                }
            }
        }

        /// <summary>   Obtiene o establece el comentario. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_ComentarioTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_ComentarioDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_ComentarioCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [JsonIgnore]
        public string Comentario
        {
            // The comment may be null; the getter returns the field as stored.
            get => this.comentario;
            set
            {
                // Strings compare by content, so an equal text from another instance does nothing,
                // while null to an empty string does count as a change.
                if (this.comentario != value)
                {
                    var valorCambiado = this.comentario;

                    // String.Format writes a null argument as empty text, so a change from null to
                    // "Nota" is described with an empty old value.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.Comentario,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_ComentarioCambiado,
                            this.comentario,
                            value));

                    this.comentario = value;

                    // Flagged after the field changes and before any listener runs, so handlers
                    // already see the document as modified.
                    this.Documento.SeHaModificado = true;

                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Comentario));
                    // The arguments are typed as string even when the old or new comment is null.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(this.Comentario), typeof(string), valorCambiado, value));
                }
            }
        }

        /// <summary>   Establece el tipo de información actual del documento. IMPORTANTE: esta propiedad
        ///             cambia otras propiedades.</summary>
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_TipoDeInformaciónTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_TipoDeInformaciónDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_TipoDeInformaciónCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [JsonIgnore]
        public TipoDeInformaciónDeDocumento TipoDeInformación
        {
            // Plain field read, with no lookup or validation.
            get => this.tipoDeInformación;
            set
            {
                if (this.tipoDeInformación != value)
                {
                    var mensajeOld = ((int)this.tipoDeInformación).ToString();
                    var mensajeNew = ((int)value).ToString();

                    // The enum value is saved on its own because the message variables hold
                    // display text for the undo description, while the event needs the actual old
                    // value.
                    var tipoOld = this.tipoDeInformación;

                    // Both lookups in InformaciónDeDocumento.Tipos happen before the field
                    // changes, so the old value is still available for the description.
                    InformaciónDeDocumento.Tipos.TryGetValue(this.tipoDeInformación, out mensajeOld);
                    InformaciónDeDocumento.Tipos.TryGetValue(value, out mensajeNew);

                    // Recorded before assignment, with the display texts found above as the old
                    // and new parts of the description.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.TipoDeInformación,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_TipoDeInformaciónCambiado,
                            mensajeOld,
                            mensajeNew));

                    // Stored only after the undo entry exists, keeping undo and field in step.
                    this.tipoDeInformación = value;

                    this.Documento.SeHaModificado = true;

                    // The view hears of the change first; then the event reports the enum type
                    // with tipoOld, not the display text.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.TipoDeInformación));
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.TipoDeInformación),
                            typeof(TipoDeInformaciónDeDocumento),
                            tipoOld,
                            value));
                }
            }
        }

        /// <summary>   Establece la Uniform Resource Locator (URL) base del documento. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_UrlBaseTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_UrlBaseDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_UrlBaseCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Uri, TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        [JsonIgnore]
        public Uri UrlBase
        {
            // May hold null; this setter makes no check that the address is absolute or well
            // formed.
            get => this.urlBase;
            set
            {
                // Uri defines equality operators, so two distinct Uri instances for the same
                // address compare equal and the assignment is ignored, while null to any address
                // counts as a change.
                if (this.urlBase != value)
                {
                    // Kept for the event arguments, since the field is replaced below.
                    var valorCambiado = this.urlBase;

                    // Both addresses are formatted through their string form, and a null one
                    // appears as empty text in the description.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.UrlBase,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_UrlBaseCambiada,
                            this.urlBase,
                            value));

                    // Assigned after the undo record, the same order as the other setters.
                    this.urlBase = value;

                    this.Documento.SeHaModificado = true;

                    // The property grid repaint requested by the attribute and this view
                    // notification both follow the stored value.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.UrlBase));
                    // Reported with the Uri type and the previous and new addresses, either of
                    // which may be null.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(this.UrlBase), typeof(Uri), valorCambiado, value));
                }
            }
        }

        /// <summary>   Establece los decimales de partes iguales. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePartesIgualesTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePartesIgualesDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePartesIgualesCategoría")]
        [JsonIgnore]
        public int DecimalesDePartesIguales
        {
            // The decimal-place setters share one order: record undo, assign, mark modified, raise
            // EventoDeDecimalesCambiados, raise EventoDeDatosGeneralesModificados, notify the view, then refresh the visual controls. No
            // range check is made here, so any int is stored as given.
            get => this.decimalesDePartesIguales;
            set
            {
                // With 2 stored, assigning 2 returns at once and no refresh happens; assigning 3
                // runs the full sequence and ends in a refresh of the visual controls.
                if (this.decimalesDePartesIguales != value)
                {
                    // Holds 2 in the example so both events can report the pair 2 and 3.
                    var valorCambiado = this.decimalesDePartesIguales;

                    // The plain numbers are formatted into the description, so a change from 2 to
                    // 3 produces the resource pattern with 2 and 3 substituted.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.DecimalesDePartesIguales,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDePartesIgualesCambiados,
                            this.decimalesDePartesIguales,
                            value));

                    // The field and the modified flag both change before either event fires, so a
                    // handler reading DecimalesDePartesIguales or SeHaModificado already sees 3
                    // and true.
                    this.decimalesDePartesIguales = value;
                    this.Documento.SeHaModificado = true;

                    // This event fires only for the decimal settings and before the general
                    // EventoDeDatosGeneralesModificados event, so its subscribers react first. Both get the same old and
                    // new values, for example 2 and 3.
                    this.EventoDeDecimalesCambiados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(this.DecimalesDePartesIguales), typeof(int), valorCambiado, value));
                    // Handlers subscribed to both events receive this one change twice, with the
                    // same name, type and values.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(this.DecimalesDePartesIguales), typeof(int), valorCambiado, value));

                    // The view is told only after both events have run.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.DecimalesDePartesIguales));

                    // Runs last, so the refresh starts only once the new count is stored and every
                    // listener and the view have been told.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }

        /// <summary>   Establece los decimales de las magnitudes. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMagnitudesTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMagnitudesDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMagnitudesCategoría")]
        [JsonIgnore]
        public int DecimalesDeMagnitudes
        {
            // Returns the stored count without checking its range.
            get => this.decimalesDeMagnitudes;
            set
            {
                // Going from 3 to 3 does nothing; from 3 to 4 records undo, flags the document,
                // raises both events and refreshes.
                if (this.decimalesDeMagnitudes != value)
                {
                    var valorCambiado = this.decimalesDeMagnitudes;

                    // Each decimal count uses its own resource key for the undo description, so
                    // undo entries for different counts stay distinguishable.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.DecimalesDeMagnitudes,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeMagnitudesCambiados,
                            this.decimalesDeMagnitudes,
                            value));

                    // No other decimal count is adjusted when this one changes; the six counts are
                    // set independently of one another.
                    this.decimalesDeMagnitudes = value;
                    this.Documento.SeHaModificado = true;

                    // This event fires before EventoDeDatosGeneralesModificados, the same order used by every decimal
                    // setting.
                    this.EventoDeDecimalesCambiados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDeMagnitudes),
                            typeof(int),
                            valorCambiado,
                            value));
                    // Same property name, type and pair of values as the decimal event just
                    // raised.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(this.DecimalesDeMagnitudes), typeof(int), valorCambiado, value));

                    // Notified after both events, matching every decimal setter.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.DecimalesDeMagnitudes));

                    // Every changed count triggers its own refresh, so changing three counts one
                    // after another refreshes three times.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }

        /// <summary>   Establece los decimales de mediciones. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMedicionesTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMedicionesDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeMedicionesCategoría")]
        [JsonIgnore]
        public int DecimalesDeMediciones
        {
            // Plain field read.
            get => this.decimalesDeMediciones;
            set
            {
                // Only a value different from the stored one gets past this check; repeated
                // assignments of the same count cost nothing.
                if (this.decimalesDeMediciones != value)
                {
                    var valorCambiado = this.decimalesDeMediciones;

                    // Recorded while the field still holds the previous count.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.DecimalesDeMediciones,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeMedicionesCambiados,
                            this.decimalesDeMediciones,
                            value));

                    // From here on the getter returns the new count.
                    this.decimalesDeMediciones = value;
                    this.Documento.SeHaModificado = true;

                    // All six decimal setters raise this same event, so subscribers tell which
                    // count changed only by the property name in the arguments.
                    this.EventoDeDecimalesCambiados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDeMediciones),
                            typeof(int),
                            valorCambiado,
                            value));
                    // Raised after the decimal-specific event with identical arguments.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDeMediciones),
                            typeof(int),
                            valorCambiado,
                            value));

                    // The view learns of the change once both events have completed.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.DecimalesDeMediciones));

                    // The refresh comes after the view notification, as in the other decimal
                    // setters.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }

        /// <summary>   Establece los decimales del factor de rendimiento. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeFactorDeRendimientoTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeFactorDeRendimientoDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeFactorDeRendimientoCategoría")]
        [JsonIgnore]
        public int DecimalesDeFactorDeRendimiento
        {
            // Returns the field as stored, with no range check.
            get => this.decimalesDeFactorDeRendimiento;
            set
            {
                // Zero is handled like any other value; from 2 to 0 is an ordinary change with
                // undo, events and refresh.
                if (this.decimalesDeFactorDeRendimiento != value)
                {
                    var valorCambiado = this.decimalesDeFactorDeRendimiento;

                    // The undo description places the old count before the new one in the resource
                    // pattern.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.DecimalesDeFactorDeRendimiento,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeFactorDeRendimientoCambiados,
                            this.decimalesDeFactorDeRendimiento,
                            value));

                    // Assigned before SeHaModificado, the same order as every other setter in this
                    // file.
                    this.decimalesDeFactorDeRendimiento = value;
                    this.Documento.SeHaModificado = true;

                    // This event fires before EventoDeDatosGeneralesModificados with the same pair of values.
                    this.EventoDeDecimalesCambiados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDeFactorDeRendimiento),
                            typeof(int),
                            valorCambiado,
                            value));
                    // Subscribers to both events receive this change twice.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDeFactorDeRendimiento),
                            typeof(int),
                            valorCambiado,
                            value));

                    // Follows both events, so the view updates after all handlers have run.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.DecimalesDeFactorDeRendimiento));

                    // Refreshes the visual controls once for this single change.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }

        /// <summary>   Establece los decimales de rendimiento. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeRendimientoTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeRendimientoDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDeRendimientoCategoría")]
        [JsonIgnore]
        public int DecimalesDeRendimiento
        {
            // Plain field read with no validation.
            get => this.decimalesDeRendimiento;
            set
            {
                // An unchanged count exits here with no undo entry and no refresh.
                if (this.decimalesDeRendimiento != value)
                {
                    var valorCambiado = this.decimalesDeRendimiento;

                    // Undo is recorded first, so undoing restores the count this setter is about
                    // to replace.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.DecimalesDeRendimiento,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDeRendimientoCambiados,
                            this.decimalesDeRendimiento,
                            value));

                    // The new count is in place before any event or refresh sees it.
                    this.decimalesDeRendimiento = value;
                    this.Documento.SeHaModificado = true;

                    // Name, type and values match those of the general event raised next.
                    this.EventoDeDecimalesCambiados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDeRendimiento),
                            typeof(int),
                            valorCambiado,
                            value));
                    // Raised after the decimal-specific event.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDeRendimiento),
                            typeof(int),
                            valorCambiado,
                            value));

                    // The view notification comes after both events.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.DecimalesDeRendimiento));

                    // One refresh per effective change of this count.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }

        /// <summary>   Establece los decimales de precios. </summary>
        [Browsable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NombreAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePreciosTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePreciosDescripción")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_DatosGenerales_DecimalesDePreciosCategoría")]
        [JsonIgnore]
        public int DecimalesDePrecios
        {
            // Returns the stored number of decimals for prices as is.
            get => this.decimalesDePrecios;
            set
            {
                // Only a different value leads to undo, flagging, events and refresh.
                if (this.decimalesDePrecios != value)
                {
                    var valorCambiado = this.decimalesDePrecios;

                    // Recorded while the field still holds the old count; the resource key is
                    // specific to price decimals.
                    this.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => this.DecimalesDePrecios,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_DatosGenerales_DecimalesDePreciosCambiados,
                            this.decimalesDePrecios,
                            value));

                    // Stored before the document is flagged and before any listener runs.
                    this.decimalesDePrecios = value;
                    this.Documento.SeHaModificado = true;

                    // Subscribers identify this as the price count only through the property name
                    // in the arguments.
                    this.EventoDeDecimalesCambiados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDePrecios),
                            typeof(int),
                            valorCambiado,
                            value));
                    // Same arguments as the decimal-specific event raised just before.
                    this.EventoDeDatosGeneralesModificados?.Invoke(
                        this,
                        new ArgumentosDelEventoDeObjetoModificado(
                            nameof(this.DecimalesDePrecios),
                            typeof(int),
                            valorCambiado,
                            value));

                    // The view is told after both events.
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.DecimalesDePrecios));

                    // As in every decimal setter, the refresh is the final step, after the view
                    // notification.
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                }
            }
        }
    }
}
