using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using Newtonsoft.Json;
using System;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Configuración del documento que los constructores de los datos generales asignan y ninguna
    /// pieza declara. No se guarda con el documento.
    /// </summary>
    public partial class DatosGenerales
    {
        private bool ladoPorDefectoPorcentajeDestajo;

        [JsonIgnore]
        public decimal PorcentajeDestajoGlobalTexto { get; set; }

        [JsonIgnore]
        public decimal PorcentajeDestajoGlobalVigente { get; set; }

        [JsonIgnore]
        public int DecimalesDestajo { get; set; }

        [JsonIgnore]
        public int DecimalesMedición { get; set; }

        [JsonIgnore]
        public Versión VersiónPrograma { get; set; }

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
    }
}
