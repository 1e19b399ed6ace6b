namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Precio de producción de un concepto en un rótulo de identificación, con la variación de precio que le da el residuo.
    /// </summary>
    public class PrecioConResiduoPorProducción
    {
        /// <summary>
        /// Factor por el que el residuo de producción multiplica el precio.
        /// </summary>
        public decimal VariaciónDePrecio { get; set; } = decimal.One;
    }
}
