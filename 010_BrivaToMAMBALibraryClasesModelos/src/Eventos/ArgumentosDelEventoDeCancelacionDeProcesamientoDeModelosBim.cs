/*
 * Carries the metadata of the BIM model whose processing was cancelled, for handlers of the
 * cancellation event.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos.Eventos
{
    public class ArgumentosDelEventoDeCancelacionDeProcesamientoDeModelosBim
    {
        public MetadatosDeModeloBim ModeloBimCancelado { get; private set; }
        public ArgumentosDelEventoDeCancelacionDeProcesamientoDeModelosBim(MetadatosDeModeloBim modeloBimCancelado)
        {
            this.ModeloBimCancelado = modeloBimCancelado;
        }
    }
}
