// Stand-in: the obfuscator's string decoder NZsIDlm0PovO4fVFBYj.cttSvSmo4LeHFykS8VV.FjomGgqnO4 (resource keys
// in 004's Resources). Decodes nothing: returns the one fixed placeholder key for any number.
namespace NZsIDlm0PovO4fVFBYj
{
    public static class cttSvSmo4LeHFykS8VV
    {
        public static string FjomGgqnO4(int número) => global::CadenasProtegidas.Marcador;
    }
}
