namespace VisualizadorWPF
{
    /// <summary>
    /// Teclas que el visualizador recibe desde fuera.
    /// </summary>
    public enum Teclas
    {
        Mayusculas
    }

    /// <summary>
    /// Acción realizada sobre una tecla o un botón.
    /// </summary>
    public enum Accion
    {
        Presionado,
        Liberado
    }

    /// <summary>
    /// Botones del ratón que el visualizador recibe desde fuera.
    /// </summary>
    public enum BotonesRaton
    {
        Izquierdo,
        Derecho,
        Central
    }
}
