/*
 * Enumerates seven RTF token kinds; Ninguno, as 0, is the default value.
 */
namespace BrivaTo.MAMBA.Rtf.Core
{
	public enum TipoDeTokenRtf
	{
		Ninguno,
		PalabraClave,
		Control,
		Texto,
		FinalDeArchivo,
		InicioDeGrupo,
		FinDeGrupo
	}
}
