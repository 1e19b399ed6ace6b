/*
 * Enumerates six RTF node kinds, numbered 0 to 5 in declaration order.
 */
namespace BrivaTo.MAMBA.Rtf.Core
{
	public enum TipoDeNodoRtf
	{
		Raíz,
		PalabraClave,
		Control,
		Texto,
		Grupo,
		Ninguno
	}
}
