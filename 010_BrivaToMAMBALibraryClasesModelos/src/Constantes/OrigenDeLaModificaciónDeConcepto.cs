namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Orígenes (iconos) con los que se registran en el historial de deshacer/rehacer las modificaciones de un concepto.
    /// </summary>
    public static class OrigenDeLaModificaciónDeConcepto
    {
        public const string Capitulo = nameof(Capitulo);

        public const string Uc = nameof(Uc);
    }
}
