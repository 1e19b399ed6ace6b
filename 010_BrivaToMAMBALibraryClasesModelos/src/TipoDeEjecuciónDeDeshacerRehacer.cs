namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Tipos (iconos) con los que se registran en el historial de deshacer/rehacer los cambios de bloqueo de una medición.
    /// </summary>
    public static class TipoDeEjecuciónDeDeshacerRehacer
    {
        public const string Normal = nameof(Normal);

        public const string PropiedadesInversas = nameof(PropiedadesInversas);

        public const string IgnorarLaEjecución = nameof(IgnorarLaEjecución);
    }
}
