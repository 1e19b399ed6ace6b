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

        /// <summary>
        /// Obtiene el valor del identificador actual cifrado en un solo sentido (SHA-256 en Base64),
        /// para que el puesto se identifique sin enviar los datos del equipo.
        /// </summary>
        /// <returns>
        /// El valor cifrado del identificador del equipo.
        /// </returns>
        public static string ValorEncriptado() => System.Convert.ToBase64String(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(Obtener())));
    }
}
