using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Descomposición
    {
        /// <summary>
        /// Emisiones de la descomposición, calculadas con la información técnica de emisiones.
        /// </summary>
        [JsonIgnore, Browsable(true)]
        public decimal Emisiones => CalcularInformaciónTécnicaRecusivamente(Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT == CódigosDocumentales.InformaciónTécnica.Emisiones), true).ToString().EsNúmero(out decimal? emisiones) ? emisiones.Value : decimal.Zero;

        /// <summary>
        /// Cantidad que queda por certificar: el rendimiento menos la cuantía certificada a origen.
        /// </summary>
        [JsonIgnore, Browsable(true)]
        public decimal RestoDeObra => Rendimiento - CuantíaCertificadaAOrigen;
    }
}
