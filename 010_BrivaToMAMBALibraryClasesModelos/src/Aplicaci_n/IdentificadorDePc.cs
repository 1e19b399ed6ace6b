namespace BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación
{
    using DeviceId;

    /// <summary>
    /// Identificador de PC.
    /// </summary>
    public static class IdentificadorDePc
    {
        /// <summary>
        /// Obtiene el valor del identificador actual.
        /// </summary>
        /// <returns>
        /// El valor del identificador del equipo.
        /// </returns>
        public static string Obtener() =>
            new DeviceIdBuilder()
                .AddMachineName()
                .AddOsVersion()
                .OnWindows(
                    windows => windows
                        .AddProcessorId()
                        .AddMotherboardSerialNumber()
                        .AddSystemDriveSerialNumber()
                ).ToString();
    }
}
