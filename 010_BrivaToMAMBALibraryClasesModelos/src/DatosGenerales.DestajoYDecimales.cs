/*
 * Holds a flat set of auto-properties for piece-work percentages, decimal counts, the program
 * version, price dates and the project's client, location, licence and signature data. None has
 * logic: each get or set goes straight to its backing store, with no validation, rounding or
 * change notification. Every public member carries JsonIgnore, so Newtonsoft.Json skips it when
 * reading or writing the document.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using Newtonsoft.Json;
using System;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Configuración y datos del proyecto que los constructores y la copia de los datos generales
    /// asignan y ninguna pieza declara. No se guardan con el documento.
    /// </summary>
    public partial class DatosGenerales
    {
        /// <summary>
        /// Private field without JsonIgnore; Newtonsoft.Json by default serializes only public
        /// members, so it is not written either.
        /// </summary>
        private bool ladoPorDefectoPorcentajeDestajo;

        /// <summary>
        /// Held as a decimal despite the suffix; no text parsing happens here.
        /// </summary>
        [JsonIgnore]
        public decimal PorcentajeDestajoGlobalTexto { get; set; }

        [JsonIgnore]
        public decimal PorcentajeDestajoGlobalVigente { get; set; }

        [JsonIgnore]
        public int DecimalesDestajo { get; set; }

        [JsonIgnore]
        public int DecimalesMedición { get; set; }

        /// <summary>
        /// Reference type, null until a constructor or copy assigns it.
        /// </summary>
        [JsonIgnore]
        public Versión VersiónPrograma { get; set; }

        /// <summary>
        /// Defaults to DateTime.MinValue when never assigned.
        /// </summary>
        [JsonIgnore]
        public DateTime FechaModificaciónPrecios { get; set; }

        [JsonIgnore]
        public string ResumenDocumento { get; set; }

        [JsonIgnore]
        public int DedesHito { get; set; }

        [JsonIgnore]
        public int DedesÚltimaUnidad { get; set; }

        [JsonIgnore]
        public int DecimalesDimensiones { get; set; }

        [JsonIgnore]
        public int DecimalesListado { get; set; }

        [JsonIgnore]
        public int DecimalesPresupuesto { get; set; }

        [JsonIgnore]
        public int DecimalesTasas { get; set; }

        [JsonIgnore]
        public int DecimalesÚltimaUnidad { get; set; }

        /// <summary>
        /// Decimal like the other defaults ending in Texto; it starts at 0 until assigned.
        /// </summary>
        [JsonIgnore]
        public decimal CantidadPorDefectoTexto { get; set; }

        [JsonIgnore]
        public decimal PorcentajeGastosGeneralesDefectoTexto { get; set; }

        [JsonIgnore]
        public decimal PorcentajeBeneficioIndustrialDefectoTexto { get; set; }

        [JsonIgnore]
        public bool SiDestajado { get; set; }

        [JsonIgnore]
        public decimal IVAPredeterminado { get; set; }

        [JsonIgnore]
        public decimal PorcentajeAdicionalDefectoTexto { get; set; }
    

        /// <summary>
        /// Kept as a string, unlike the decimal default percentages above, so callers convert it
        /// themselves.
        /// </summary>
        [JsonIgnore]
        public string PorcentajeGastosGeneralesObra { get; set; }

        [JsonIgnore]
        public decimal CoeficienteDeParticipaciónPorDefecto { get; set; }

        /// <summary>
        /// A string, while DecimalesMedición above is an int; the two are set independently and
        /// nothing here keeps them in step.
        /// </summary>
        [JsonIgnore]
        public string NDecimalesPlanDeObra { get; set; }

        [JsonIgnore]
        public string NDecimalesMediciones { get; set; }

        [JsonIgnore]
        public string DictaminadorPorDefecto { get; set; }

        [JsonIgnore]
        public string CalificaciónEnergéticaGlobal { get; set; }

        [JsonIgnore]
        public string Dirección { get; set; }

        /// <summary>
        /// Uri object, null by default; callers must build a Uri rather than assign raw text.
        /// </summary>
        [JsonIgnore]
        public Uri EnlaceDelProyecto { get; set; }

        [JsonIgnore]
        public string Cliente { get; set; }

        [JsonIgnore]
        public string Provincia { get; set; }

        [JsonIgnore]
        public string Municipio { get; set; }

        [JsonIgnore]
        public string CódigoPostal { get; set; }

        [JsonIgnore]
        public string NIF { get; set; }

        [JsonIgnore]
        public string Licencia { get; set; }

        [JsonIgnore]
        public bool EstudioAdaptadoAlRD { get; set; }

        [JsonIgnore]
        public string DirecciónFacultativa { get; set; }

        /// <summary>
        /// Decimal, 0 until assigned; nothing here ties it to the computed budget.
        /// </summary>
        [JsonIgnore]
        public decimal PresupuestoGeneral { get; set; }

        [JsonIgnore]
        public string FirmaPromotor { get; set; }

        [JsonIgnore]
        public string FirmaFacultativo { get; set; }

        [JsonIgnore]
        public string Promotor { get; set; }

        [JsonIgnore]
        public string Observaciones { get; set; }
    }
}
