/*
 * Holds the amount certified for one certification on a measurement or decomposition, either as a
 * single scalar or split across BIM element and hole identifiers, in which case the amount is the
 * sum of the per-identifier entries. A change to Valor runs inside an undo batch of the owning
 * document, flags the document modified and raises EventoDeCambioDeValor with the old and new
 * amounts. Replacing the dictionary records its own undo step when an owner is set, and notifies
 * views. When the owner is a Medición with BIM identifiers, a total given to the constructor or
 * the Valor setter is spread evenly over them. The browsable read-only properties expose fields of
 * the linked Certificación or figures computed by the owner, with fixed fallbacks when either is
 * missing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Un valor de certificación de una medición.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_NombreDeClaseTexto))]
    public partial class ValorCertificado : NotificaciónAVistas, IEquatable<ValorCertificado>
    {
        /// <summary>
        /// Se produce cuando el valor certificado ha cambiado.
        /// </summary>
        public event EventoDeObjetoModificado EventoDeCambioDeValor;

        /// <summary>
        /// El objeto <see cref="ICertificable"/> ancestro de este objeto.
        /// </summary>
        [JsonProperty(nameof(Ancestro))]
        public ICertificable Ancestro { get; private set; }

        /// <summary>
        /// La certificación a la cual corresponde el valor certificado.
        /// </summary>
        [JsonProperty(nameof(Certificación))]
        public Certificación Certificación { get; private set; }

        /// <summary>
        /// Obtiene o configura los valores de certificación para cada elemento o hueco BIM de la medición.
        /// </summary>
        [JsonIgnore]
        public ConcurrentDictionary<string, decimal> ValoresCertificadosPorElementoOHuecoBim
        {
            // Returns the live dictionary; undo recording and view notification happen only when a
            // whole dictionary is assigned through the setter, not when entries are edited in
            // place.
            get => _valoresCertificadosPorElementoOHuecoBim;
            set
            {
                // The undo record is taken before the field is replaced, while the property still
                // yields the previous dictionary. With no Ancestro the whole ?. chain is skipped,
                // including the string.Format that reads Certificación.Código, which lets the
                // parameterless constructor assign here before either is set.
                Ancestro?.Documento.DeshacerRehacer.PropiedadModificada(
                    this,
                    () => ValoresCertificadosPorElementoOHuecoBim,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_ValorCertificado_ValoresCertificadosPorElementoOHuecoBimCambiado,
                        Certificación.Código));
                _valoresCertificadosPorElementoOHuecoBim = value;
                // Valor is announced too because, whenever the dictionary has entries, its getter
                // derives from them.
                NotificarAVistaCambioEnLaPropiedad(nameof(ValoresCertificadosPorElementoOHuecoBim), nameof(Valor));
            }
        }

        /// <summary>
        /// Reads as the sum of the per-identifier entries when there is at least one, otherwise as
        /// the scalar field; entries {A: 2, B: 8} give 10 whatever the scalar holds. The sum is
        /// recomputed on every read.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public decimal Valor
        {
            get =>
                ValoresCertificadosPorElementoOHuecoBim.Count > 0
                    ? ValoresCertificadosPorElementoOHuecoBim.Sum(cualquierPar => cualquierPar.Value)
                    : _valorSinValoresCertificados;
            set
            {
                // The setter needs a non-null Ancestro with a Documento. The prior amount is read
                // first so the undo description and the event carry both old and new values.
                decimal valorActual = Valor;

                // ComenzarLote reports whether this call opened the batch; if an outer caller
                // already had one open, the steps below join it and closing is left to that
                // caller.
                bool eraElPrimeroDelLote =
                    Ancestro.Documento.DeshacerRehacer.ComenzarLote(
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_ValorCertificado_ValorCambiado, Certificación.Código,
                            valorActual, value));

                // Splitting applies only to a Medición that currently has at least one element or
                // hole identifier; any other owner, or a Medición without identifiers, takes the
                // scalar path, so the division never runs with a zero count.
                if (Ancestro is Medición medición &&
                    (medición.IdentificadoresDeElementosBim.Any() || medición.IdentificadoresDeHuecosBim.Any()))
                {
                    // Element and hole identifiers form one list, and each gets value divided by
                    // the combined count: 30 with two elements and one hole stores 10 each. TryAdd
                    // keeps only the first of a repeated identifier while the divisor still counts
                    // it, so [A, A, B] with 9 stores 3 for A and B.
                    List<string> identificadoresBIMActuales = medición.IdentificadoresDeElementosBim.Concat(medición.IdentificadoresDeHuecosBim).ToList();
                    // A fresh dictionary is built instead of editing the current one, so assigning
                    // it below replaces the old dictionary object without changing it.
                    ConcurrentDictionary<string, decimal> valoresPorElementoOHuecoBIM = new ConcurrentDictionary<string, decimal>();

                    // Both branches produce the same entries; the processor-count threshold from
                    // the model configuration only decides whether they are filled in parallel,
                    // which the concurrent dictionary permits.
                    if (Environment.ProcessorCount >=
                        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                        Parallel.ForEach(identificadoresBIMActuales,
                            cualquierIdentificador => valoresPorElementoOHuecoBIM.TryAdd(
                                cualquierIdentificador, value / identificadoresBIMActuales.Count));
                    else
                        foreach (string cualquierIdentificador in identificadoresBIMActuales)
                            valoresPorElementoOHuecoBIM.TryAdd(cualquierIdentificador,
                                value / identificadoresBIMActuales.Count);

                    // Assigning through the property records the undo step inside the open batch
                    // and notifies views of both properties; the scalar field is left as it was on
                    // this path.
                    ValoresCertificadosPorElementoOHuecoBim = valoresPorElementoOHuecoBIM;
                }
                else
                {
                    // On the scalar path the undo record is likewise taken before the field
                    // changes, so it sees the previous amount.
                    Ancestro.Documento.DeshacerRehacer.PropiedadModificada(
                        this,
                        () => Valor,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_ValorCertificado_ValorCambiado, Certificación.Código,
                            valorActual, value));
                    _valorSinValoresCertificados = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                }

                // The document is flagged modified on both paths, still inside the batch.
                Ancestro.Documento.SeHaModificado = true;
                // Only the call that opened the batch closes it, so nested changes form one undo
                // unit.
                if (eraElPrimeroDelLote) Ancestro.Documento.DeshacerRehacer.FinalizarLote();

                // Fires after the batch is closed, with the amount read before the change and the
                // value as passed in.
                EventoDeCambioDeValor?.Invoke(
                    this, new ArgumentosDelEventoDeObjetoModificado(nameof(Valor), typeof(decimal), valorActual, value));
            }
        }

        /// <summary>
        /// Serialized under its own JSON name while the public property is ignored, so
        /// deserialization fills the field directly without passing through the undo-recording
        /// setter.
        /// </summary>
        [JsonProperty("valoresCertificadosPorElementoOHuecoBim")]
        private ConcurrentDictionary<string, decimal> _valoresCertificadosPorElementoOHuecoBim;

        /// <summary>
        /// This is also the sum kept by the dictionary constructor, so it is serialized even when
        /// per-element values exist.
        /// </summary>
        [JsonProperty("valor")]
        private decimal _valorSinValoresCertificados;


        /// <summary>
        /// Joins certification code, emission date in the current culture's short date format, and
        /// the owner's runtime type name, each part becoming empty when missing; with neither
        /// Certificación nor Ancestro the result is an empty string.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public string IdentificadorDeCertificación =>
            (Certificación?.Código ?? string.Empty) + (Certificación?.FechaDeEmisión.ToString("d") ?? string.Empty) +
            (Ancestro?.GetType().Name ?? string.Empty);

        /// <summary>
        /// Returns an empty string when no Certificación is linked, as do the summary and comment
        /// properties below.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CódigoDeCertificaciónCategoría))]
        [JsonIgnore]
        [Display(Order = 1)]
        [Browsable(true)]
        public string CódigoDeCertificación => Certificación?.Código ?? string.Empty;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ResumenTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ResumenDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ResumenCategoría))]
        [JsonIgnore]
        [Display(Order = 2)]
        [Browsable(true)]
        public string ResumenDeCertificación => Certificación?.Resumen ?? string.Empty;

        /// <summary>
        /// Falls back to Ordinaria when no Certificación is linked.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_TipoDeCertificaciónCategoría))]
        [JsonIgnore]
        [Display(Order = 3)]
        [Browsable(true)]
        public TipoDeCertificación TipoDeCertificación =>
            Certificación?.TipoDeCertificación ?? TipoDeCertificación.Ordinaria;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ComentarioTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ComentarioDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ComentarioCategoría))]
        [AlturaVariable(true)]
        [JsonIgnore]
        [Display(Order = 4)]
        [Browsable(true)]
        public string ComentarioDeCertificación => Certificación?.Comentario ?? string.Empty;

        /// <summary>
        /// Display order places this emission date at 6, after the visit date at 5, although it is
        /// declared first; both dates fall back to DateTime.MinValue without a Certificación.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_FechaDeEmisiónCategoría))]
        [JsonIgnore]
        [Display(Order = 6)]
        [Browsable(true)]
        public DateTime FechaDeEmisiónDeCertificación => Certificación?.FechaDeEmisión ?? DateTime.MinValue;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_FechaDeVisitaCategoría))]
        [JsonIgnore]
        [Display(Order = 5)]
        [Browsable(true)]
        public DateTime FechaDeVisitaDeCertificación => Certificación?.FechaDeVisita ?? DateTime.MinValue;

        /// <summary>
        /// Reads true unless a Certificación exists with NoCerrada set to true: a missing
        /// certification gives null != true, which is true, so it counts as closed.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CertificaciónCerradaCategoría))]
        [JsonIgnore]
        [Display(Order = 7)]
        [Browsable(true)]
        public bool CertificaciónCerrada => Certificación?.NoCerrada != true;

        /// <summary>
        /// Returns the certification's own collection, or null without a Certificación, as do the
        /// agents, image and images properties.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_AutoresTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_AutoresDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_AutoresCategoría))]
        [JsonIgnore]
        [Display(Order = 8)]
        [Browsable(true)]
        public ColecciónObservableConcurrente<Persona> AutoresDeCertificación => Certificación?.Autores;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_AgentesTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_AgentesDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_AgentesCategoría))]
        [JsonIgnore]
        [Display(Order = 9)]
        [Browsable(true)]
        public ColecciónObservableConcurrente<Persona> OtrosAgentesDeCertificación
            => Certificación?.OtrosAgentes;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ImagenTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ImagenDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ImagenCategoría))]
        [AlturaVariable(true)]
        [JsonIgnore]
        [Display(Order = 10)]
        [Browsable(true)]
        public Uri ImagenDeCertificación => Certificación?.Imagen;

        /// <summary>
        /// The owner computes the figure for this certification; decimal.MinValue is the result
        /// when there is no Ancestro, as for the three owner-computed amounts that follow.
        /// </summary>
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoParcialCategoría))]
        [JsonIgnore]
        [Display(Order = 11)]
        [Browsable(true)]
        public decimal PorcentajeCertificadoParcial =>
            Ancestro?.ObtenerPorcentajeCertificadoParcial(Certificación) ?? decimal.MinValue;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaParcialCategoría))]
        [JsonIgnore]
        [Display(Order = 12)]
        [Browsable(true)]
        public decimal CuantíaCertificadaParcial =>
            Ancestro?.ObtenerCuantíaCertificadaParcial(Certificación) ?? decimal.MinValue;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_PorcentajeCertificadoAOrigenCategoría))]
        [JsonIgnore]
        [Display(Order = 13)]
        [Browsable(true)]
        public decimal PorcentajeCertificadoAOrigen => Ancestro?.ObtenerPorcentajeCertificadoAOrigen(Certificación) ?? decimal.MinValue;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_CuantíaCertificadaAOrigenCategoría))]
        [JsonIgnore]
        [Display(Order = 14)]
        [Browsable(true)]
        public decimal CuantíaCertificadaAOrigen => Ancestro?.ObtenerCuantíaCertificadaAOrigen(Certificación) ?? decimal.MinValue;

        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ImágenesTexto))]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ImágenesDescripción))]
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_ValorCertificado_ImágenesCategoría))]
        [JsonIgnore]
        [Display(Order = 15)]
        [Browsable(true)]
        public ColecciónObservableConcurrente<Uri> Imágenes => Certificación?.Imágenes;

        /// <summary>
        /// Crea una instancia de esta clase a partir de los parámetros suministrados.
        /// </summary>
        public ValorCertificado Clonar(ICertificable ancestro = null, Certificación certificaciónAsociada = null) =>
            new ValorCertificado(ancestro ?? Ancestro, certificaciónAsociada ?? Certificación, Valor);

        /// <summary>
        /// Establece una nueva cuantía certificada a origen de un elemento o hueco BIM determinados.
        /// </summary>
        public void AñadirOActualizarCuantíaDeElementoBim(string identificadorDeElementoOHuecoBim, decimal nuevaCuantíaAOrigenDeElementoOHuecoBim)
        {
            // A null or empty identifier is ignored, with no undo record or notification.
            if (string.IsNullOrEmpty(identificadorDeElementoOHuecoBim)) return;

            // The edit is made on a copy, which then replaces the current dictionary through the
            // property so undo is recorded and views are notified. This path opens no batch, does
            // not flag the document modified and raises no EventoDeCambioDeValor.
            ConcurrentDictionary<string, decimal> valoresPorIdentificadorDeElementoOHuecoBim =
                new ConcurrentDictionary<string, decimal>(_valoresCertificadosPorElementoOHuecoBim);

            // An existing entry is overwritten, a new one added. Adding the first entry switches
            // Valor from the scalar to the sum: scalar 10 plus a new entry A = 3 makes Valor read
            // 3.
            if (!_valoresCertificadosPorElementoOHuecoBim.ContainsKey(identificadorDeElementoOHuecoBim))
                valoresPorIdentificadorDeElementoOHuecoBim.TryAdd(identificadorDeElementoOHuecoBim,
                    nuevaCuantíaAOrigenDeElementoOHuecoBim);
            else
                valoresPorIdentificadorDeElementoOHuecoBim[identificadorDeElementoOHuecoBim] =
                    nuevaCuantíaAOrigenDeElementoOHuecoBim;

            ValoresCertificadosPorElementoOHuecoBim =
                valoresPorIdentificadorDeElementoOHuecoBim;
        }

        /// <summary>
        /// Determina si este objeto es igual al objeto indicado.
        /// </summary>
        public bool Equals(ValorCertificado otroValor)
        {
            // Unequal when the other is null or the dictionaries differ in size.
            if (otroValor is null || _valoresCertificadosPorElementoOHuecoBim.Count !=
                otroValor._valoresCertificadosPorElementoOHuecoBim.Count)
                return false;

            // Each key must exist in the other dictionary with an equal decimal; decimal equality
            // ignores scale, so 2.5 and 2.50 match. With equal counts, this also shows both key
            // sets are the same.
            if (!_valoresCertificadosPorElementoOHuecoBim.IsEmpty)
                foreach (KeyValuePair<string, decimal> cualquierPar in _valoresCertificadosPorElementoOHuecoBim)
                    if (!otroValor._valoresCertificadosPorElementoOHuecoBim.TryGetValue(cualquierPar.Key,
                            out decimal valorDeOtroObjeto) ||
                        cualquierPar.Value != valorDeOtroObjeto) return false;

            // Only the dictionaries are compared in this method; the scalar amount, Certificación
            // and Ancestro are not, and the final answer comes from base.Equals.
            return base.Equals(otroValor);
        }


        /// <summary>
        /// Crea una nueva instancia de esta clase
        /// </summary>
        [JsonConstructor]
        public ValorCertificado()
        {
            // Used by Json.NET; it assigns through the property while Ancestro is still null, so
            // no undo step is recorded. If the JSON carries no dictionary, this empty one stays
            // and Valor falls back to the deserialized scalar.
            ValoresCertificadosPorElementoOHuecoBim = new ConcurrentDictionary<string, decimal>();
        }

        /// <summary>
        /// Crea una nueva instancia de esta clase a partir de los parámetros suministrados.
        /// </summary>
        public ValorCertificado(ICertificable mediciónODescomposición, Certificación certificación, decimal valor)
        {
            Ancestro = mediciónODescomposición;
            Certificación = certificación;
            _valoresCertificadosPorElementoOHuecoBim = new ConcurrentDictionary<string, decimal>();
            // The total is kept in the scalar field even when it is also split below.
            _valorSinValoresCertificados = valor;

            // Every Medición is split; one without identifiers gives an empty list, so nothing is
            // added, no division runs and Valor equals valor. The field is written directly, so
            // construction records no undo step and sends no notification.
            if (Ancestro is Medición medición)
            {
                List<string> identificadoresBIMActuales = medición.IdentificadoresDeElementosBim
                    .Concat(medición.IdentificadoresDeHuecosBim).ToList();

                // Same even split and processor-count choice as the Valor setter; valor 12 over
                // four identifiers stores 3 each.
                if (Environment.ProcessorCount >=
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    Parallel.ForEach(identificadoresBIMActuales,
                        cualquierIdentificador =>
                            _valoresCertificadosPorElementoOHuecoBim.TryAdd(cualquierIdentificador,
                                valor / identificadoresBIMActuales.Count));
                else
                    foreach (string cualquierIdentificador in identificadoresBIMActuales)
                        _valoresCertificadosPorElementoOHuecoBim.TryAdd(cualquierIdentificador,
                            valor / identificadoresBIMActuales.Count);
            }
        }

        /// <summary>
        /// Crea una nueva instancia de esta clase a partir de los parámetros suministrados.
        /// </summary>
        public ValorCertificado(ICertificable mediciónODescomposición, Certificación certificación,
            ConcurrentDictionary<string, decimal> valoresCertificadosPorElementoBim)
        {
            Ancestro = mediciónODescomposición;
            Certificación = certificación;
            // The caller's dictionary object itself is stored, not a copy, so later changes the
            // caller makes to it show in Valor.
            _valoresCertificadosPorElementoOHuecoBim = valoresCertificadosPorElementoBim;
            // An empty dictionary gives 0 here, so Valor reads 0 either way; a null one makes Sum
            // throw ArgumentNullException.
            _valorSinValoresCertificados = valoresCertificadosPorElementoBim.Sum(cualquierPar => cualquierPar.Value);
        }
    }
}
