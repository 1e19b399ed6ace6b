namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Estados por los que pasa una tarea asíncrona, en orden.
    /// </summary>
    public enum EstadoDeLaTarea
    {
        /// <summary>
        /// La tarea aún no ha comenzado.
        /// </summary>
        SinComenzar,
        /// <summary>
        /// La tarea se está ejecutando.
        /// </summary>
        EnCurso,
        /// <summary>
        /// La tarea ha terminado, con o sin éxito.
        /// </summary>
        HaTerminado
    }
}
