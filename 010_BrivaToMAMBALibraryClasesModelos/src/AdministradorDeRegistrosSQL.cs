namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Registros de datos que el documento guarda por esquema de base de datos.
    /// </summary>
    public class AdministradorDeRegistrosSQL
    {
        /// <summary>
        /// Registros de cada esquema.
        /// </summary>
        public DatosPorEsquema DatosPorEsquema { get; } = new DatosPorEsquema();
    }
}
