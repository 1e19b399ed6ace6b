/*
 * Defines two enums, node kinds and value kinds, each with zero as its undefined or invalid
 * default.
 */
namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    public enum TipoDeNodo
    {
        Undefined = 0,
        Expression = 1,
        Variable = 2,
        Value = 3,
    }
}

namespace BrivaTo.MAMBA.Parser.Clases.Base
{
    public enum TiposDeValor
    {
        Inválido = 0,
        Cadena = 1,
        Constante = 2
    }
}
