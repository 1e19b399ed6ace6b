// Stand-in: the obfuscator's string decoders BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings.Decoder.Get and
// ProtectedStrings.StringStore.Get / ProtectedStrings.Decoder.Get, as 004's Resources names them (resource keys).
// They decode nothing: each returns the one fixed placeholder key for any number.
namespace BrivaTo.MAMBAlibrary.Recursos.ProtectedStrings
{
    public static class Decoder
    {
        public static string Get(int número) => global::CadenasProtegidas.Marcador;
    }
}

namespace ProtectedStrings
{
    public static class Decoder
    {
        public static string Get(int número) => global::CadenasProtegidas.Marcador;
    }

    public static class StringStore
    {
        public static string Get(int número) => global::CadenasProtegidas.Marcador;
    }
}
