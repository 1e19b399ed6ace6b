namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Claves del icono con que el historial de deshacer y rehacer resalta una operación.
    /// </summary>
    public static class ValoresDeHighlight
    {
        /// <summary>
        /// Operación sobre un concepto o sus datos.
        /// </summary>
        public const string Concepto = nameof(Concepto);

        /// <summary>
        /// Operación que elimina datos.
        /// </summary>
        public const string Error = nameof(Error);
    }
}
