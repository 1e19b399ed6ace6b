namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Acciones (iconos) con las que se registran en el historial de deshacer/rehacer los bloqueos de un concepto.
    /// </summary>
    public static class AccionesDeMemento
    {
        public const string Bloquear = nameof(Bloquear);

        public const string Desbloquear = nameof(Desbloquear);
    }
}
