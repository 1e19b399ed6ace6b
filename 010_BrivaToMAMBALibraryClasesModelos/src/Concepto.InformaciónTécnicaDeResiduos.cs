using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Valores de información técnica del concepto que se enlazan a columnas del libro de cálculo.
    /// </summary>
    public partial class Concepto
    {
        /// <summary>
        /// Valor de la información técnica del código indicado (calculado a través de la descomposición), o la cadena vacía.
        /// </summary>
        private string ValorDeInformaciónTécnica(string código)
            => ((object)CalcularInformaciónTécnicaRecusivamente(Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT == código)))?.ToString() ?? string.Empty;

        private decimal MagnitudDeInformaciónTécnica(string código)
            => ValorDeInformaciónTécnica(código).EsNúmero(out decimal? magnitud) ? magnitud.Value : decimal.Zero;

        /// <summary>Código LER del concepto (información técnica que añade AñadirCódigosLER).</summary>
        [JsonIgnore, Browsable(true)]
        public string CódigoLER => ValorDeInformaciónTécnica(ConstantesGlobales.IT_CódigosLERPorDefecto);

        [JsonIgnore, Browsable(true)]
        public decimal CosteEnergético => MagnitudDeInformaciónTécnica(CódigosDocumentales.InformaciónTécnica.CosteEnergético);

        [JsonIgnore, Browsable(true)]
        public decimal Emisiones => MagnitudDeInformaciónTécnica(CódigosDocumentales.InformaciónTécnica.Emisiones);

        /// <summary>Masa por unidad (kg).</summary>
        [JsonIgnore, Browsable(true)]
        public decimal Masa => MagnitudDeInformaciónTécnica(CódigosDocumentales.InformaciónTécnica.Masa);

        /// <summary>Masa que cuenta como residuo: la masa del concepto cuando tiene código LER, si no cero.</summary>
        [JsonIgnore, Browsable(true)]
        public decimal MásInformaciónTécnica => string.IsNullOrWhiteSpace(CódigoLER) ? decimal.Zero : Masa;

        /// <summary>Volumen por unidad (m3).</summary>
        [JsonIgnore, Browsable(true)]
        public decimal MetrosCubicosCompactado => MagnitudDeInformaciónTécnica(CódigosDocumentales.InformaciónTécnica.Volumen);

        /// <summary>Volumen que cuenta como residuo: el volumen del concepto cuando tiene código LER, si no cero.</summary>
        [JsonIgnore, Browsable(true)]
        public decimal MetrosCubicosSueltos => string.IsNullOrWhiteSpace(CódigoLER) ? decimal.Zero : MetrosCubicosCompactado;

        /// <summary>Masa (kg) entre volumen (m3), en toneladas por metro cúbico; cero sin volumen.</summary>
        [JsonIgnore, Browsable(true)]
        public decimal DensidadEnToneladasPorMetroCubico => MetrosCubicosCompactado == decimal.Zero ? decimal.Zero : Masa / 1000 / MetrosCubicosCompactado;

        /// <summary>Tipo con el que se crea el concepto al importarlo.</summary>
        [JsonIgnore, Browsable(true)]
        public string ValorPorDefectoDeTipoDeResiduo => Tipo;
    }
}
