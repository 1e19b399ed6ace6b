// Stand-in: the obfuscator's string decoder LangExtensionsCs.u4eFv3Fm2Y (its table accessor is B) (literals in
// ElementoBim). Like the other decoders here it decodes nothing:
// u4eFv3Fm2Y returns the one fixed placeholder key for any value.
public static class LangExtensionsCs
{
	public static string u4eFv3Fm2Y(object valor) => global::CadenasProtegidas.Marcador;
}
