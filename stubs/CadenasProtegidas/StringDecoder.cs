// Stand-in: the obfuscator's string decoder StringProtection.StringDecoder.Decode (resource keys in 004's
// Resources). Decodes nothing: returns the one fixed placeholder key for any number.
namespace StringProtection
{
    public static class StringDecoder
    {
        public static string Decode(int número) => global::CadenasProtegidas.Marcador;
    }
}
