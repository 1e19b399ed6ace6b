using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class IndicadoresDeAutomatización
    {
        /// <summary>
        /// Coste energético de la descomposición asociada, calculado con la información técnica de coste energético.
        /// </summary>
        [Browsable(true)]
        public decimal CosteEnergético => DescomposiciónAsociada.CalcularInformaciónTécnicaRecusivamente(DescomposiciónAsociada.Documento.DatosGenerales.InformacionesTécnicas.FirstOrDefault(cualquierIT => cualquierIT.CódigoIT == CódigosDocumentales.InformaciónTécnica.CosteEnergético), true).ToString().EsNúmero(out decimal? coste) ? coste.Value : decimal.Zero;
    }
}
