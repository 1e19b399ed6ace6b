/*
 * A classification entry that pairs a system's name and description with a value and that value's
 * description.
 */
namespace BrivaTo.MAMBA.Interfaces
{
    public interface IClasificación
    {
        string NombreDeClasificación { get; }

        string DescripciónDeClasificación { get; }

        string Valor { get; }

        string DescripciónDeValor { get; }
    }
}
