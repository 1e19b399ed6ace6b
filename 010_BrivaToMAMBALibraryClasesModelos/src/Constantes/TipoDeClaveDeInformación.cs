namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Clase de información a la que se refiere la visibilidad de un rótulo de identificación.
    /// </summary>
    public enum TipoDeClaveDeInformación
    {
        /// <summary>
        /// Importe de la medición.
        /// </summary>
        ImporteDeMedición,
        /// <summary>
        /// Precio de la variación.
        /// </summary>
        PrecioDeVariación,
        /// <summary>
        /// Importe de la certificación.
        /// </summary>
        ImporteDeCertificación
    }
}
