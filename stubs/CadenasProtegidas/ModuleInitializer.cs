// Stand-in: the obfuscator's runtime protection RuntimeProtection.ModuleInitializer, called from 004's
// Resources constructor. It sets nothing up here: there is no protected table to load.
namespace RuntimeProtection
{
    public static class ModuleInitializer
    {
        public static void Initialize()
        {
        }
    }
}
