// Stand-in: the obfuscator's string decoder ObfuscatedStrings.Decoder.Decode (resource keys in 004's
// Resources). Decodes nothing: returns the one fixed placeholder key for any number.
namespace ObfuscatedStrings
{
    public static class Decoder
    {
        public static string Decode(int número) => global::CadenasProtegidas.Marcador;
    }
}
