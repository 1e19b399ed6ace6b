/*
 * Kinds of value a BIM parameter can hold, read through IParámetroBim.TipoDeValor.
 */
namespace BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes
{
    public enum TipoDeValorDeParámetro
    {
        Área      = 0,
        Fecha     = 1,
        Longitud  = 2,
        Objeto    = 3,
        Peso      = 4,
        Texto     = 5,
        Unidades  = 6,
        Volumen   = 7,
        /// <summary>
        /// These three are implicitly 8, 9 and 10, so any member inserted above them renumbers
        /// them.
        /// </summary>
        RealPositivo,
        EnteroPositivo,
        Lista
    }
}
