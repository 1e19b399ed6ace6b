namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed partial class Documento
    {
        /// <summary>
        /// Registros de datos del documento por esquema.
        /// </summary>
        public AdministradorDeRegistrosSQL AdministradorDeRegistrosSQL { get; } = new AdministradorDeRegistrosSQL();
    }
}
