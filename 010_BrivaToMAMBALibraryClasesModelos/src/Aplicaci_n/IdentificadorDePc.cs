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
        /// Obtiene el valor del identificador actual cifrado como cifra la aplicación sus datos.
        /// </summary>
        /// <returns>
        /// El valor cifrado del identificador del equipo.
        /// </returns>
        public static string ValorEncriptado() => Ayudantes.Encriptación.EncriptarCadena(Obtener(), Constantes.Constantes.TTitulo);
    }
}
