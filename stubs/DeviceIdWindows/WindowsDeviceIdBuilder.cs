// Stand-in for the DeviceId.Windows package (not served): DeviceIdBuilder.OnWindows and the
// WindowsDeviceIdBuilder components the code calls (processor id, motherboard serial number,
// system drive serial number), read through WMI on Windows; on any other system OnWindows adds nothing.
using System;
using System.Linq;
using System.Management;
using DeviceId.Components;

namespace DeviceId
{
    /// <summary>Adds Windows-only components to a <see cref="DeviceIdBuilder"/>.</summary>
    public class WindowsDeviceIdBuilder
    {
        private readonly DeviceIdBuilder _constructorBase;

        public WindowsDeviceIdBuilder(DeviceIdBuilder constructorBase)
        {
            _constructorBase = constructorBase ?? throw new ArgumentNullException(nameof(constructorBase));
        }

        /// <summary>Adds the processor ID (Win32_Processor.ProcessorId).</summary>
        public WindowsDeviceIdBuilder AddProcessorId() => Añadir("ProcessorId", () => ConsultarWmi("SELECT ProcessorId FROM Win32_Processor", "ProcessorId"));

        /// <summary>Adds the motherboard serial number (Win32_BaseBoard.SerialNumber).</summary>
        public WindowsDeviceIdBuilder AddMotherboardSerialNumber() => Añadir("MotherboardSerialNumber", () => ConsultarWmi("SELECT SerialNumber FROM Win32_BaseBoard", "SerialNumber"));

        /// <summary>Adds the serial number of the system drive's volume (Win32_LogicalDisk.VolumeSerialNumber).</summary>
        public WindowsDeviceIdBuilder AddSystemDriveSerialNumber() => Añadir("SystemDriveSerialNumber", () =>
        {
            string unidad = Environment.GetFolderPath(Environment.SpecialFolder.System).Substring(0, 2);
            return ConsultarWmi($"SELECT VolumeSerialNumber FROM Win32_LogicalDisk WHERE DeviceID = '{unidad}'", "VolumeSerialNumber");
        });

        private WindowsDeviceIdBuilder Añadir(string nombre, Func<string> valor)
        {
            _constructorBase.AddComponent(nombre, new DeviceIdComponent(valor));
            return this;
        }

        private static string ConsultarWmi(string consulta, string propiedad)
        {
            if (!OperatingSystem.IsWindows()) return null;
            try
            {
                using var buscador = new ManagementObjectSearcher(consulta);
                using var resultados = buscador.Get();
                return string.Join(",", resultados.Cast<ManagementBaseObject>().Select(objeto => objeto[propiedad]?.ToString()?.Trim()).Where(valor => !string.IsNullOrEmpty(valor)));
            }
            catch (ManagementException)
            {
                return null;
            }
        }
    }

    /// <summary>Extension that configures Windows-only components.</summary>
    public static class WindowsDeviceIdBuilderExtensions
    {
        /// <summary>Runs <paramref name="configuración"/> only when the current system is Windows.</summary>
        public static DeviceIdBuilder OnWindows(this DeviceIdBuilder constructor, Action<WindowsDeviceIdBuilder> configuración)
        {
            if (OperatingSystem.IsWindows() && configuración != null)
            {
                configuración(new WindowsDeviceIdBuilder(constructor));
            }
            return constructor;
        }
    }
}
