namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Orígenes (iconos) con los que se registran en el historial de deshacer/rehacer las modificaciones.
    /// </summary>
    public static class Enums
    {
        public static class OrigenDeModificación
        {
            public const string Usuario = nameof(Usuario);

            public const string MamBIM = nameof(MamBIM);
        }
    }
}
