namespace VisualizadorWPF
{
    /// <summary>
    /// Tarjeta gráfica del equipo.
    /// </summary>
    public class TarjetaGrafica
    {
    }
}
