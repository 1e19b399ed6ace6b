namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Unidad de medida por su código (<see cref="Constantes.UnidadesDeConcepto"/>).
    /// </summary>
    public record UnidadDeMedida(string Nombre);
}
