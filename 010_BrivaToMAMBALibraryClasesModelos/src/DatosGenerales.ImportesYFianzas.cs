/*
 * Exposes a project's general data as bid amounts and waste-bond settings, for display, export and
 * editing. The amount properties store nothing and are recomputed on every read: the base bid
 * comes from the document's root chapter, VAT is rounded from that base, the total adds the two,
 * and a text form spells the total out in words. The bond properties are editable values, and each
 * setter follows the same order: register undo, store the value, mark the document as modified,
 * notify views, then raise EventoDeDatosGeneralesModificados. UnidadDeCuantíaDeFianzaParaResiduos
 * reads CalcularFianzaSobreVolumenRCD to choose which technical-information entry supplies the
 * unit in its label.
 */
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using Newtonsoft.Json;
using System;
using BrivaTo.MAMBA.Utilities.Recursos;
using System.Linq;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Datos generales del proyecto
    /// </summary>
    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeClasificaciónDeLíneasDeMedición, ICustomTypeDescriptor
    {
        #region Propiedades

        #region Importes 

        /// <summary>
        /// Importe presupuesto de licitación del proyecto.
        /// Correspondería con la suma del importe total más los gastos generales más el beneficio industrial
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [Browsable(false)]
        [JsonIgnore]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_PresupuestoBaseDeLicitaciónTexto))]
        public decimal PresupuestoBaseDeLicitación
        {

            // Recomputed on each read, and JsonIgnore keeps it out of serialization. A document
            // with no root chapter contributes zero rather than failing. For example, a root
            // chapter of 1000 plus general expenses of 130 and industrial benefit of 60 gives
            // 1190. No rounding is applied here, so the result keeps whatever scale its three
            // parts have.
            get => (Documento.Conceptos.CapítuloRaiz?.Importe ?? Decimal.Zero) + ImporteDeGastosGenerales + ImporteDeBeneficioIndustrial;
        }

        /// <summary>
        /// Importe del Iva del proyecto
        /// </summary> 
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        [Browsable(false)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteDeIvaTexto))]
        public decimal ImporteDeIva
        {
            // Rounds base times rate to DecimalesDePrecios places, and a negative setting falls
            // back to 9 places. The rate and decimal count are read from Documento.DatosGenerales,
            // not from this instance's fields. The midpoint rule comes from the shared
            // configuration singleton. For example, 1190.25 at 0.21 gives 249.9525, which rounds
            // to 249.95 at 2 places. For an exact half, 0.125 becomes 0.12 with ToEven but 0.13
            // with AwayFromZero.
            get => Math.Round(PresupuestoBaseDeLicitación * Documento.DatosGenerales.Iva, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Importe presupuesto de licitación más el Iva
        /// </summary> 
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        [Browsable(false)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_PresupuestoDeLicitaciónTexto))]
        public decimal PresupuestoDeLicitación
        {
            // Only the VAT part has been rounded. An unrounded base therefore passes its full
            // scale into this total.
            get => PresupuestoBaseDeLicitación + ImporteDeIva;
        }

        /// <summary>
        /// Información del presupuesto de licitación expresado en letras
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        [Browsable(false)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CadenaDePresupuestoDeLicitaciónTexto))]
        public string CadenaDePresupuestoDeLicitación
        {
            // Spells the total out in words, using the singular and plural names of the project's
            // currency and the localized singular and plural words for cents. The whole result is
            // then lowercased, including any capitals the resources or the conversion produced.
            get => PresupuestoDeLicitación.APalabras(Constantes.Divisa.ObtenerNombreDeDivisaEnSingular(Divisa), Constantes.Divisa.ObtenerNombreDeDivisaEnPlural(Divisa), Resources.MAMBAlibrary_General_Certificación_Céntimo, Resources.MAMBAlibrary_General_Certificación_Céntimos).ToLower();
        }
        #endregion

        #region Fianzas

        /// <summary>
        /// Determina si la fianza debe calcularse sobre el volumen de residuos de construcción y demolición (RCD)
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CalcularFianzaSobreVolumenRcdTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CalcularFianzaSobreVolumenRcdDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CalcularFianzaSobreVolumenRcdCategoría))]
        public bool CalcularFianzaSobreVolumenRCD
        {
            get
            {
                // Returns the backing field as stored. The value is not derived from the RCD data
                // itself.
                return calcularFianzaSobreVolumenRcd;
            }
            set
            {
                // Assigning the value already held does nothing at all: no undo entry, no modified
                // flag, no view notification and no event.
                if (value != calcularFianzaSobreVolumenRcd)
                {
                    // The previous value is captured before the assignment below overwrites it, so
                    // the event can report both the old and the new state.
                    var antiguo = calcularFianzaSobreVolumenRcd;
                    // Undo registration happens while the field still holds the old value, so the
                    // property expression and the formatted description (old, then new) both see
                    // the pre-change state. Moving this call after the assignment would record the
                    // new value as the one to restore.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => CalcularFianzaSobreVolumenRCD, String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_CalcularFianzaSobreVolumenRcdCambiada, calcularFianzaSobreVolumenRcd, value));
                    calcularFianzaSobreVolumenRcd = value;
                    // Flags the owning document as modified, so that unsaved changes can be
                    // detected.
                    Documento.SeHaModificado = true;
                    // Refreshes bound views. RefreshProperties.Repaint on the property also asks
                    // property grids to redraw the whole object.
                    NotificarAVistaCambioEnLaPropiedad(nameof(CalcularFianzaSobreVolumenRCD));
                    // The null-conditional call skips raising the event when there are no
                    // subscribers. The arguments carry the property name, its type (Boolean here),
                    // and the old and new values.
                    EventoDeDatosGeneralesModificados?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CalcularFianzaSobreVolumenRCD), typeof(Boolean), antiguo, value));
                }
            }
        }

        /// <summary>
        /// Importe mínimo de fianza que este proyecto debe depositar si se calcula por la competencia de residuos de nivel 1
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Texto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Descripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Categoría))]
        public decimal ImporteMínimoDeFianzaParaResiduosDeNivel1
        {
            get
            {
                return importeMínimoDeFianzaParaResiduosDeNivel1;
            }
            set
            {
                // Same guarded sequence as CalcularFianzaSobreVolumenRCD. Decimal equality ignores
                // scale, so replacing 100.0 with 100.00 counts as no change and registers nothing.
                if (value != importeMínimoDeFianzaParaResiduosDeNivel1)
                {
                    var antiguo = importeMínimoDeFianzaParaResiduosDeNivel1;
                    // Undo is registered before the field changes, so the message shows the
                    // previous minimum followed by the new one.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => ImporteMínimoDeFianzaParaResiduosDeNivel1, String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel1Cambiado, importeMínimoDeFianzaParaResiduosDeNivel1, value));
                    importeMínimoDeFianzaParaResiduosDeNivel1 = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ImporteMínimoDeFianzaParaResiduosDeNivel1));
                    // Reports the type as decimal, so subscribers can treat the old and new values
                    // accordingly.
                    EventoDeDatosGeneralesModificados?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(ImporteMínimoDeFianzaParaResiduosDeNivel1), typeof(decimal), antiguo, value));
                }
            }
        }

        /// <summary>
        /// Importe mínimo de fianza que este proyecto debe depositar si se calcula por la competencia de residuos de nivel 2
        /// </summary>
        [JsonIgnore]
        [Browsable(true)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Categoría))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Descripción))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Texto))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public decimal ImporteMínimoDeFianzaParaResiduosDeNivel2
        {
            get
            {
                return importeMínimoDeFianzaParaResiduosDeNivel2;
            }
            set
            {
                // Equality guard, as in the level-1 minimum. A value equal in amount but different
                // in scale is ignored.
                if (value != importeMínimoDeFianzaParaResiduosDeNivel2)
                {
                    var antiguo = importeMínimoDeFianzaParaResiduosDeNivel2;
                    // Registered before assignment, so the level-2 minimum's prior value is what
                    // undo restores.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => ImporteMínimoDeFianzaParaResiduosDeNivel2, String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_ImporteMínimoDeFianzaParaResiduosDeNivel2Cambiado, importeMínimoDeFianzaParaResiduosDeNivel2, value));
                    importeMínimoDeFianzaParaResiduosDeNivel2 = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ImporteMínimoDeFianzaParaResiduosDeNivel2));
                    // Raised last, after views are notified. Handlers therefore see the field
                    // already updated.
                    EventoDeDatosGeneralesModificados?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(ImporteMínimoDeFianzaParaResiduosDeNivel2), typeof(decimal), antiguo, value));
                }
            }
        }

        /// <summary>
        /// Importe máximo de fianza que este proyecto debe depositar si se calcula por la competencia de residuos de nivel 1
        /// </summary> 
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Texto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Descripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Categoría))]
        public decimal ImporteMáximoDeFianzaParaResiduosDeNivel1
        {
            get
            {
                return importeMáximoDeFianzaParaResiduosDeNivel1;
            }
            set
            {
                // Equality guard for the level-1 maximum. The setter does not compare it against
                // ImporteMínimoDeFianzaParaResiduosDeNivel1, so any decimal is stored.
                if (value != importeMáximoDeFianzaParaResiduosDeNivel1)
                {
                    var antiguo = importeMáximoDeFianzaParaResiduosDeNivel1;
                    // Undo entry is recorded first, with a message built from the current maximum
                    // and the incoming value.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => ImporteMáximoDeFianzaParaResiduosDeNivel1, String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel1Cambiado, importeMáximoDeFianzaParaResiduosDeNivel1, value));
                    importeMáximoDeFianzaParaResiduosDeNivel1 = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ImporteMáximoDeFianzaParaResiduosDeNivel1));
                    // The event carries the old maximum captured above together with the newly
                    // stored one.
                    EventoDeDatosGeneralesModificados?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(ImporteMáximoDeFianzaParaResiduosDeNivel1), typeof(decimal), antiguo, value));
                }
            }
        }

        /// <summary>
        /// Importe máximo de fianza que este proyecto debe depositar si se calcula por la competencia de residuos de nivel 2
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Texto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Descripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Categoría))]
        public decimal ImporteMáximoDeFianzaParaResiduosDeNivel2
        {
            get
            {
                return importeMáximoDeFianzaParaResiduosDeNivel2;
            }
            set
            {
                // Equality guard for the level-2 maximum. Like the other bond amounts, it is not
                // checked against its minimum or its sign.
                if (value != importeMáximoDeFianzaParaResiduosDeNivel2)
                {
                    var antiguo = importeMáximoDeFianzaParaResiduosDeNivel2;
                    // The level-2 maximum is registered for undo while it still holds the prior
                    // amount.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => ImporteMáximoDeFianzaParaResiduosDeNivel2, String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Cambiado, importeMáximoDeFianzaParaResiduosDeNivel2, value));
                    importeMáximoDeFianzaParaResiduosDeNivel2 = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ImporteMáximoDeFianzaParaResiduosDeNivel2));
                    // Subscribers receive the name, the decimal type, and the values before and
                    // after.
                    EventoDeDatosGeneralesModificados?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(ImporteMáximoDeFianzaParaResiduosDeNivel2), typeof(decimal), antiguo, value));
                }
            }
        }

        /// <summary>
        /// Unidad en la que vienen expresadas las cuantías de las fianzas de residuos de obra
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_ImporteMáximoDeFianzaParaResiduosDeNivel2Categoría))]
        [Browsable(false)]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_UnidadDeCuantíaDeFianzaParaResiduosDescripción))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_UnidadDeCuantíaDeFianzaParaResiduosCategoría))]
        public string UnidadDeCuantíaDeFianzaParaResiduos
        {
            // The result depends on CalcularFianzaSobreVolumenRCD: when it is true, the unit comes
            // from the first technical entry of kind C_RcdResiduosDeConstrucción; otherwise it
            // comes from the first entry of kind C_MReductoraCoeficienteDeCorrección. The ??
            // operator binds tighter than ?:, so each branch falls back to an empty string on its
            // own when no entry matches. If several entries match, only the first one counts. The
            // currency and the chosen unit then fill the localized format string, and the text is
            // rebuilt on every read.
            get => String.Format(Resources.MAMBAlibrary_Atributos_DatosGenerales_UnidadDeCuantíaDeFianzaParaResiduosTexto, $"{Divisa}", CalcularFianzaSobreVolumenRCD ? InformacionesTécnicas.FirstOrDefault(i => i.ModeloInformaciónTécnicaApertura == EIdaInformaciónTécnica.C_RcdResiduosDeConstrucción)?.UnidadDeMedida ?? String.Empty : InformacionesTécnicas.FirstOrDefault(i => i.ModeloInformaciónTécnicaApertura == EIdaInformaciónTécnica.C_MReductoraCoeficienteDeCorrección)?.UnidadDeMedida ?? String.Empty);
        }

        /// <summary>
        /// Cuantía de las fianzas de residuos de obra que debería depositar el proyecto si se calcula por la competencia de residuos de nivel 1
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Texto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Descripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Categoría))]
        public decimal CuantíaDeFianzaParaResiduosDeNivel1
        {
            get
            {
                // Returns the stored level-1 amount unchanged. Nothing here derives it from the
                // RCD volume or the minimum and maximum.
                return cuantíaDeFianzaParaResiduosDeNivel1;
            }
            set
            {
                // Only a different decimal amount proceeds, so a repeated or scale-only assignment
                // leaves the undo history and the modified flag untouched.
                if (value != cuantíaDeFianzaParaResiduosDeNivel1)
                {
                    var antiguo = cuantíaDeFianzaParaResiduosDeNivel1;
                    // Undo is captured before assignment, and the description reads old, then new.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => CuantíaDeFianzaParaResiduosDeNivel1, String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel1Cambiada, cuantíaDeFianzaParaResiduosDeNivel1, value));
                    cuantíaDeFianzaParaResiduosDeNivel1 = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CuantíaDeFianzaParaResiduosDeNivel1));
                    // Raised after the document is flagged and views are notified, so handlers
                    // observe a consistent, already-updated state.
                    EventoDeDatosGeneralesModificados?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CuantíaDeFianzaParaResiduosDeNivel1), typeof(decimal), antiguo, value));
                }
            }
        }

        /// <summary>
        /// Cuantía de las fianzas de residuos de obra que debería depositar el proyecto si se calcula por la competencia de residuos de nivel 2
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Divisa, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Categoría))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Texto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Descripción))]
        [JsonIgnore]
        public decimal CuantíaDeFianzaParaResiduosDeNivel2
        {
            get
            {
                // Returns the stored level-2 amount. Like level 1, it is not computed from the
                // bond limits.
                return cuantíaDeFianzaParaResiduosDeNivel2;
            }
            set
            {
                // The guard also means no event fires when a caller writes back an unchanged value
                // during a refresh.
                if (value != cuantíaDeFianzaParaResiduosDeNivel2)
                {
                    var antiguo = cuantíaDeFianzaParaResiduosDeNivel2;
                    // Registering before the change keeps the stored prior amount available as the
                    // undo value.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => CuantíaDeFianzaParaResiduosDeNivel2, String.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_CuantíaDeFianzaParaResiduosDeNivel2Cambiada, cuantíaDeFianzaParaResiduosDeNivel2, value));
                    cuantíaDeFianzaParaResiduosDeNivel2 = value;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(CuantíaDeFianzaParaResiduosDeNivel2));
                    // Last step of the sequence, with the old amount from above and the value just
                    // stored.
                    EventoDeDatosGeneralesModificados?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(CuantíaDeFianzaParaResiduosDeNivel2), typeof(decimal), antiguo, value));
                }
            }
        }
        #endregion
        #endregion
    }
}
