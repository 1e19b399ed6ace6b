/*
 * Adds the BIM-side data of a measurement line: model metadata, freeze state, element type, level,
 * level elevation, room code, BIM element and hole identifier lists, the manual-generation flag,
 * the generating rules and a partial certified percentage. Most setters follow one sequence:
 * return if unchanged or if the parent concept is locked, record an undo entry through
 * Documento.DeshacerRehacer, assign the field, mark the document modified, notify views and raise
 * EventoDePropiedadModificada with the old and new values. The BIM text and metadata getters
 * expose values only for LíneaNormal or Expresión measurements. The percentage setter instead
 * works through the document's active certification.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Dynamic.Core;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    ///     Clase que representa una medición de ficheros BCC, MAMBA o PRESTO
    /// </summary>
    public partial class Medición : NotificaciónAVistas, ICertificable
    {
        #region Propiedades y campos

        /// <summary>
        ///     Establece o devuelve los metadatos de modelo BIM
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_ModeloBimTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_ModeloBimCategoría")]
        [JsonIgnore]
        [Browsable(true)]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_ModeloBimDescripción")]
        [DisponibilidadEnExportación(TipoDeValorMamba.MetadatosDeModeloBim)]
        [Display(Order = 21)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public MetadatosDeModeloBim ModeloBim
        {
            // Only LíneaNormal and Expresión measurements expose the stored metadata; any other
            // type reads null even when the field holds an object, because the field itself is
            // left untouched.
            get => TipoDeMedición == TipoDeMedición.LíneaNormal || TipoDeMedición == TipoDeMedición.Expresión ? modeloBim : null;
            set
            {
                // An unchanged value or a locked parent concept makes the assignment a silent
                // no-op, with no undo entry, no modified flag and no event. ReferenceEquals is
                // used, so a distinct but equal metadata object still counts as a change.
                if (ReferenceEquals(modeloBim, value) ||
                    !DescomposiciónAsociada.ConceptoPadre.Desbloqueado) return;

                var valorAnterior = modeloBim;
                // The undo entry is recorded before the field is overwritten so the current value
                // is what gets captured. The description uses the child concept's code, and the
                // category is "Capítulo" or "Partida" depending on whether that child is a
                // chapter.
                Documento.DeshacerRehacer.PropiedadModificada(this, () => ModeloBim,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_ModeloBimCambiado,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? "Capítulo" : "Partida");
                modeloBim = value;
                Documento.SeHaModificado = true;
                // Besides the modified flag, this also notifies "MedicionesHijas" and ModeloBim so
                // views listing child measurements repaint. The other setters here notify only the
                // modified flag.
                NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado),
                    "MedicionesHijas", nameof(ModeloBim));
                // The null-conditional call means a measurement with no subscribers still changes
                // normally. Handlers receive the previous and the new value.
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(nameof(ModeloBim), typeof(MetadatosDeModeloBim),
                        valorAnterior, value));
            }
        }

        /// <summary>
        ///     Establece o devuelve si la medición está congelada
        /// </summary>
        [Browsable(true)]
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano)]
        [Display(Order = 22)]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_CongeladaCategoría")]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_CongeladaTexto")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_CongeladaDescripción")]
        public bool Congelada
        {
            // Unlike the BIM text properties, the freeze flag is returned as stored whatever the
            // measurement type.
            get => congelada;
            set
            {
                // A manually generated measurement refuses any freeze change, in addition to the
                // unchanged-value and locked-parent checks.
                if (congelada == value || GeneradaManualmente ||
                    !DescomposiciónAsociada.ConceptoPadre.Desbloqueado) return;

                var legacyValue = congelada;
                // The message text is chosen from the current, pre-change state. If the line is
                // frozen now, the "Descongelada" text is used, which describes the state being
                // entered.
                Documento.DeshacerRehacer.PropiedadModificada(this, () => Congelada,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_CongeladaCambiado,
                        congelada
                            ? Resources.MAMBAlibrary_General_Medición_Descongelada
                            : Resources.MAMBAlibrary_General_Medición_Congelada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? "Capítulo" : "Partida");
                congelada = value;
                // Outside an undo batch, freeze state is recomputed recursively from the first
                // root decomposition right after the assignment. Inside a batch, that
                // recomputation is not run from here.
                if (!DescomposiciónAsociada.Documento.DeshacerRehacer.HayUnLoteEnCurso)
                    DescomposiciónAsociada.Documento.DescomposiciónRaiz[0]
                        .RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
                Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado));
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(nameof(Congelada), typeof(bool), legacyValue, value));
            }
        }

        /// <summary>
        ///     Establece o devuelve el tipo del elemento relacionado con la medición del fichero actual
        /// </summary>
        [Browsable(true)]
        [Display(Order = 23)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_TipoDelElementoBimDescripción")]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_TipoDelElementoBimTexto")]
        [JsonIgnore]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_TipoDelElementoBimCategoría")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string TipoDelElementoBim
        {
            // For BIM-capable types, a null field reads as an empty string, while other types read
            // null. The setter compares against the raw field, so assigning "" when the field is
            // null still counts as a change and creates an undo entry.
            get => TipoDeMedición == TipoDeMedición.LíneaNormal || TipoDeMedición == TipoDeMedición.Expresión
                ? tipoDelElementoBim ?? string.Empty
                : null;
            set
            {
                // Same guard as the other BIM setters: no change is recorded if the value is equal
                // or the parent concept is locked.
                if (tipoDelElementoBim == value || !DescomposiciónAsociada.ConceptoPadre.Desbloqueado) return;

                var valorAnterior = tipoDelElementoBim;
                // This description carries only the child concept's code, not the old or new type.
                Documento.DeshacerRehacer.PropiedadModificada(this, () => TipoDelElementoBim,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_TipoDelElementoBimCambiado,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? "Capítulo" : "Partida");
                tipoDelElementoBim = value;
                Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado));
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(nameof(TipoDelElementoBim), typeof(string), valorAnterior,
                        value));
            }
        }

        /// <summary>
        ///     Establece o devuelve el nivel relacionado con la medición del fichero actual
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_NivelCategoría")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_NivelDescripción")]
        [JsonIgnore]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_NivelTexto")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Display(Order = 24)]
        public string Nivel
        {
            // Reads follow the same rule as the element type: "" for a null field on LíneaNormal
            // or Expresión, and null for every other type.
            get => TipoDeMedición == TipoDeMedición.LíneaNormal || TipoDeMedición == TipoDeMedición.Expresión
                ? nivel ?? string.Empty
                : null;
            set
            {
                if (nivel == value || !DescomposiciónAsociada.ConceptoPadre.Desbloqueado) return;

                var valorAnterior = nivel;
                // The description includes the child code followed by the old and new level. It is
                // formatted before the assignment, so nivel still holds the previous value here.
                Documento.DeshacerRehacer.PropiedadModificada(this, () => Nivel,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_NivelCambiado,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, nivel,
                        value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? "Capítulo" : "Partida");
                nivel = value;
                Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado));
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(nameof(Nivel), typeof(string), valorAnterior, value));
            }
        }

        /// <summary>
        ///     Establece o devuelve la cota de nivel relacionada con la medición del fichero actual
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_CotaDeNivelCategoría")]
        [Display(Order = 24)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [JsonIgnore]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_CotaDeNivelDescripción")]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_CotaDeNivelTexto")]
        [Browsable(true)]
        public decimal CotaDeNivel
        {
            // Measurement types other than LíneaNormal and Expresión read 0 here, while the stored
            // elevation is kept.
            get => TipoDeMedición != TipoDeMedición.LíneaNormal && TipoDeMedición != TipoDeMedición.Expresión
                ? 0
                : cotaDeNivel;
            set
            {
                // Decimal equality is numeric, so assigning 3.50 when 3.5 is stored is ignored.
                if (cotaDeNivel == value || !DescomposiciónAsociada.ConceptoPadre.Desbloqueado) return;

                var valorAnterior = cotaDeNivel;
                // The old and new elevation are formatted into the description while cotaDeNivel
                // still holds the old value.
                Documento.DeshacerRehacer.PropiedadModificada(this, () => CotaDeNivel,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_CotaDeNivelCambiada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                        cotaDeNivel, value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? "Capítulo" : "Partida");
                cotaDeNivel = value;
                Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado));
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(nameof(CotaDeNivel), typeof(decimal), valorAnterior,
                        value));
            }
        }

        /// <summary>
        ///     Establece o devuelve el código de habitación
        /// </summary>
        [JsonIgnore]
        [Browsable(true)]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_CódigoDeHabitaciónDescripción")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto)]
        [Display(Order = 28)]
        public string CódigoDeHabitación
        {
            // A null room code reads as "" for BIM-capable types and as null for the rest.
            get => TipoDeMedición == TipoDeMedición.LíneaNormal || TipoDeMedición == TipoDeMedición.Expresión
                ? códigoDeHabitación ?? string.Empty
                : null;
            set
            {
                if (códigoDeHabitación == value || !DescomposiciónAsociada.ConceptoPadre.Desbloqueado) return;

                var valorAnterior = códigoDeHabitación;
                Documento.DeshacerRehacer.PropiedadModificada(this, () => CódigoDeHabitación,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_CódigoDeHabitaciónCambiado,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? "Capítulo" : "Partida");
                códigoDeHabitación = value;
                Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado));
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(nameof(CódigoDeHabitación), typeof(string), valorAnterior,
                        value));
            }
        }

        /// <summary>
        ///     Establece o devuelve los IDs de elemento BIM
        /// </summary>
        [JsonProperty("IdentificadoresDeElementosBim")]
        [Browsable(false)]
        public ColecciónObservableConcurrente<string> IdentificadoresDeElementosBim
        {
            // The collection is serialized under the name given above. The setter is private, so
            // outside code can change the contents but cannot swap in a different instance.
            // Content changes made through the collection do not pass through the undo and event
            // sequence used by the setters here.
            get => identificadoresDeElementosBim;
            private set => identificadoresDeElementosBim = value;
        }

        /// <summary>
        ///     Establece o devuelve los IDs de hueco de BIM
        /// </summary>
        [JsonProperty("IdentificadoresDeHuecosBim")]
        [Browsable(false)]
        public ColecciónObservableConcurrente<string> IdentificadoresDeHuecosBim
        {
            get => identificadoresDeHuecosBim;
            private set => identificadoresDeHuecosBim = value;
        }

        /// <summary>
        /// Establece o devuelve si la medición se ha generado de forma manual
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano)]
        public bool GeneradaManualmente
        {
            // The stored flag is returned as is. Congelada reads it to reject freeze changes on
            // manually generated lines.
            get => generadaManualmente;
            // The setter is private, so only this class can change the flag, and it does so
            // through the same undo, modified-flag and event sequence as the public setters.
            private set
            {
                if (generadaManualmente == value || !DescomposiciónAsociada.ConceptoPadre.Desbloqueado) return;

                var valorAnterior = generadaManualmente;
                Documento.DeshacerRehacer.PropiedadModificada(this, () => GeneradaManualmente,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_GeneradaManualmenteCambiado,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? "Capítulo" : "Partida");
                generadaManualmente = value;
                Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado));
                EventoDePropiedadModificada?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(GeneradaManualmente),
                    typeof(bool), valorAnterior, value));
            }
        }
        
        /// <summary>
        /// The rules are serialized with the measurement, and the list instance can only be
        /// replaced from inside the class.
        /// </summary>
        [JsonProperty("ReglasQueLaGeneran")]
        [Browsable(false)]
        public IList<ReglaDeMedición> ReglasQueLaGeneran
        {
            get => listaDeReglasDeMedición;
            private set => listaDeReglasDeMedición = value;
        }
        /// <summary>
        /// The codes of the generating rules are joined with ";" in list order. For example, rules
        /// with codes A1 and B2 give "A1;B2", and an empty list gives "".
        /// </summary>
        [Browsable(true)]
        [JsonIgnore]
        public string CódigosDeReglasGeneradoras => string.Join(";",ReglasQueLaGeneran.Select(x=>x.Código));

        /// <summary>
        /// Setting this value writes through to the active certification. The getter returns the
        /// cached result of the last write.
        /// </summary>
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialCategoría")]
        [Display(Order = 41)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje)]
        [Browsable(true)]
        [JsonIgnore]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialDescripción")]
        [NombreAMostrar("MAMBAlibrary_Atributos_Medición_PorcentajeCertificadoParcialTexto")]
        public decimal PorcentajeCertificadoParcial
        {
            get => porcentajeCertificadoParcial;
            set
            {
                // Without an active certification, or when that certification is closed, the
                // assignment is ignored.
                if (Documento.Certificaciones.CertificaciónActiva is null ||
                    !Documento.Certificaciones.CertificaciónActiva.NoCerrada) return;

                // The incoming value is rounded to DecimalesDeRendimiento places, or 9 places when
                // that setting is negative, using the configured midpoint mode. With 2 places,
                // 12.345 becomes 12.34 under ToEven and 12.35 under AwayFromZero. It is then
                // compared with the cached value, so inputs that round to the current percentage
                // do nothing.
                if (porcentajeCertificadoParcial != Math.Round(value,
                    Documento.DatosGenerales.DecimalesDeRendimiento < 0
                        ? 9
                        : Documento.DatosGenerales.DecimalesDeRendimiento,
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                        ? MidpointRounding.ToEven
                        : MidpointRounding.AwayFromZero))
                {
                    var valorAnterior = porcentajeCertificadoParcial;
                    
                    // The rounded value is handed to the active certification. The rounding
                    // expression is repeated here so that exactly the value just compared is the
                    // one certified.
                    CertificarPorcentajeParcial(Documento.Certificaciones.CertificaciónActiva,
                        Math.Round(value,
                        Documento.DatosGenerales.DecimalesDeRendimiento < 0
                            ? 9
                            : Documento.DatosGenerales.DecimalesDeRendimiento,
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                                ? MidpointRounding.ToEven
                                : MidpointRounding.AwayFromZero));
                    // Instead of storing the input, the cache is reread from the certification, so
                    // it holds whatever the certification actually kept.
                    porcentajeCertificadoParcial = ObtenerPorcentajeCertificadoParcial(Documento.Certificaciones.CertificaciónActiva);
                    NotificarAVistaCambioEnLaPropiedad(nameof(Documento.SeHaModificado));
                    // The event reports the reread percentage as the new value, which can differ
                    // from the value that was assigned.
                    EventoDePropiedadModificada?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(PorcentajeCertificadoParcial), typeof(decimal),
                            valorAnterior, porcentajeCertificadoParcial));
                }

            }
        }
        #endregion
    }
}
