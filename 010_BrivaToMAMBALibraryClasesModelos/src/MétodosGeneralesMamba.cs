namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Métodos generales de las definiciones paramétricas.
    /// </summary>
    public static class MétodosGeneralesMamba
    {
        /// <summary>
        /// Caracteres especiales de las definiciones paramétricas; cada valor se llama como su carácter.
        /// </summary>
        public enum TipoDeCarácter { Θ, ρ }

        /// <summary>
        /// Obtiene el código del carácter del tipo indicado.
        /// </summary>
        public static int ObtenerCaracterSegúnValor(TipoDeCarácter tipoDeCarácter) => tipoDeCarácter.ToString()[0];
    }
}
