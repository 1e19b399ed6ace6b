// Stand-in: the obfuscator's string decoder TbfvuIFvgEW598kyhCRI.Dx5LnoFvbQWwqL4qPwpQ.u4eFv3Fm2Y2 (literals in
// 010's Concepto.PreciosEImporte, Concepto.GestiónDeDescomposición, ConceptoPct, Descomposición and Documento). Decodes nothing: returns the one fixed
// placeholder key for any number.
namespace TbfvuIFvgEW598kyhCRI
{
    public static class Dx5LnoFvbQWwqL4qPwpQ
    {
        public static string u4eFv3Fm2Y2(long número) => global::CadenasProtegidas.Marcador;
    }
}
