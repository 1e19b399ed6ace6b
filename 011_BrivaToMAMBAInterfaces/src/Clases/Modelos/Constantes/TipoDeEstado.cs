/*
 * Named display and selection states whose values are distinct single bits, so several can be
 * combined in one value with bitwise OR and tested with AND.
 */
namespace BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes
{
    public enum TipoDeEstado
    {
        /// <summary>
        /// PorDefecto is 1, not 0, so default(TipoDeEstado) is 0 and matches no member.
        /// </summary>
        PorDefecto                   = 0x00000001,
        Visible                      = 0x00000002,
        Aislado                      = 0x00000004,
        Oculto                       = 0x00000008,
        /// <summary>
        /// For example, Visible | Seleccionado gives 0x12, and (estado &amp; Seleccionado) != 0
        /// tests the selected bit.
        /// </summary>
        Seleccionado                 = 0x00000010,
        Preseleccionado              = 0x00000020,
        Congelado                    = 0x00000040,
        PreseleccionadoManual        = 0x00000080,
        Bloqueado                    = 0x00000100,
        CargadoComoReferencia        = 0x00000200,
        ForzarVisibilidadDeSelección = 0x00000400,
        PreselecciónDeCaras          = 0x00000800
    }
}
