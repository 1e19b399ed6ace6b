namespace BrivaTo.MAMBA.Library.Clases.Modelos.Eventos
{
    /// <summary>
    /// Proporciona los argumentos del evento <see cref="ValorCertificado.ValorCambiado"/>
    /// </summary>
    public class ArgumentosDeValorCertificadoCambiado
    {
        /// <summary>
        /// Valor certificado al que pertenecen estos argumentos
        /// </summary>
        public ValorCertificado ValorCertificado { get; private set; }

        /// <summary>
        /// Cuantía anterior del valor certificado
        /// </summary>
        public decimal CuantíaAnterior { get; private set; }

        /// <summary>
        /// Cuantía nueva del valor certificado
        /// </summary>
        public decimal CuantíaNueva { get; private set; }

        /// <summary>
        /// Crea una nueva instancia de <see cref="ArgumentosDeValorCertificadoCambiado"/>
        /// </summary>
        /// <param name="valorCertificado">Valor certificado al que pertenecen estos argumentos</param>
        /// <param name="valorAnterior">Cuantía anterior del valor certificado</param>
        /// <param name="valorNuevo">Cuantía nueva del valor certificado</param>
        public ArgumentosDeValorCertificadoCambiado(ValorCertificado valorCertificado, decimal valorAnterior, decimal valorNuevo)
        {
            // The values are stored exactly as passed: no null check on the certified value and no
            // comparison of old with new, so an event may report equal amounts.
            ValorCertificado = valorCertificado;
            CuantíaAnterior = valorAnterior;
            // Amounts are decimal, so the difference between the new and old amounts is exact
            // without binary rounding.
            CuantíaNueva = valorNuevo;
        }
    }
}
