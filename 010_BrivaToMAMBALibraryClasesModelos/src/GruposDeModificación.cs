namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Grupos (iconos) con los que se registran en el historial de deshacer/rehacer las modificaciones de líneas paramétricas.
    /// </summary>
    public static class GruposDeModificación
    {
        public const string LíneaParamétricaInsertada = nameof(LíneaParamétricaInsertada);

        public const string LíneaParamétricaDeCapituloInsertada = nameof(LíneaParamétricaDeCapituloInsertada);

        public const string LíneasParamétricasEliminadas = nameof(LíneasParamétricasEliminadas);
    }
}
