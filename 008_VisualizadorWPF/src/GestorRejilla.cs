namespace VisualizadorWPF
{
    /// <summary>
    /// Gestor de la rejilla del visualizador.
    /// </summary>
    public class GestorRejilla
    {
    }
}
