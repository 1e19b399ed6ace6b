// Stand-in: Syncfusion.Licensing.SyncfusionLicenseProvider. It registers nothing and grants nothing.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string clave)
        {
        }
    }
}
