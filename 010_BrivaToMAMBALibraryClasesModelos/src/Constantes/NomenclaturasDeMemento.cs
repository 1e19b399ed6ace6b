namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Nombres (iconos) con los que se registran en el historial de deshacer/rehacer las operaciones de certificación.
    /// </summary>
    public static class NomenclaturasDeMemento
    {
        public const string EliminaciónDeValorCertificado = nameof(EliminaciónDeValorCertificado);
    }
}
