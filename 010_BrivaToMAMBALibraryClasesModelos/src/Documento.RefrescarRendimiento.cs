using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Documento
    {
        /// <summary>
        /// Propaga un precio de producción cambiado a las líneas de descomposición cuyo concepto hijo lo tiene:
        /// sus precios, importes y variaciones por rótulo se recalculan en la siguiente lectura.
        /// </summary>
        /// <param name="precioDeProducción">Precio de producción cambiado.</param>
        public void RefrescarRendimiento(PrecioConResiduoPorProducción precioDeProducción)
        {
            foreach (Concepto concepto in Conceptos.ColecciónObservable)
                foreach (Descomposición descomposición in concepto.Descomposición)
                    if (descomposición.ConceptoHijo?.PreciosProducción.Values.Contains(precioDeProducción) == true)
                        foreach (ValorDinámico valor in descomposición.PreciosPorRótulo.Values.Concat(descomposición.ImportesPorRótulo.Values).Concat(descomposición.VariacionesDePrecioPorRótulo.Values).OfType<ValorDinámico>())
                            valor.AnularValor();
        }
    }
}
