using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Medición
    {
        /// <summary>
        /// Datos para la propiedad <see cref="MagnitudesCombinadas"/>; se asigna por su nombre con <see cref="AsignarValorACampoPrivado"/>.
        /// </summary>
        private Magnitudes magnitudesCombinadas;

        /// <summary>
        /// Magnitudes en que se han combinado las de varias líneas al agruparlas en ésta.
        /// </summary>
        public Magnitudes MagnitudesCombinadas => magnitudesCombinadas;

        /// <summary>
        /// Da por asentada la combinación de magnitudes: vuelve a calcular la medición parcial con las
        /// magnitudes asignadas directamente a sus campos y avisa a las vistas.
        /// </summary>
        public void LimpiarMagnitudesCombinadas()
        {
            ActualizarMediciónParcial();
            NotificarAVistaCambioEnLaPropiedad(nameof(Magnitudes), nameof(Unidades), nameof(MagnitudesCombinadas));
        }
    
        /// <summary>
        /// Indica si la línea entra en el cálculo de su descomposición: es un subtotal o su medición parcial tiene valor.
        /// </summary>
        public bool CoincideConElementosDeCalculoDeLaDescomposicion =>
            TipoDeMedición == TipoDeMedición.SubtotalParcial || TipoDeMedición == TipoDeMedición.SubtotalAcumulado || MediciónParcial.HasValue;
    }
}
