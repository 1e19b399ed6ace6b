namespace BrivaTo.MAMBA.Desktop.Clases.Modelos.Constantes
{
    /// <remarks>
    /// Estos números coinciden con los índices de las fichas que aparecen en el menú cinta de la ventana principal cuando la vista activa es la aplicacón de escritorio.
    /// </remarks>
    public enum ÍndiceDeFichasDeMenúCintaDeAplicaciónDeEscritorio
    {
        /// <summary>
        /// <para>Interfaz</para>
        /// <para>Índice: 0</para>
        /// </summary>
        Interfaz,

        /// <summary>
        /// <para>Base de datos</para>
        /// <para>Índice: 1</para>
        /// </summary>
        BaseDeDatos,

        /// <summary>
        /// <para>Importar o exportar</para>
        /// <para>Índice: 2</para>
        /// </summary>
        ImportarExportar,

        /// <summary>
        /// <para>Avanzado</para>
        /// <para>Índice: 3</para>
        /// </summary>
        Avanzado,

        /// <summary>
        /// <para>Datos generales</para>
        /// <para>Índice: 4</para>
        /// </summary>
        DatosGenerales,

        /// <summary>
        /// <para>Conceptos</para>
        /// <para>Índice: 5</para>
        /// </summary>
        Conceptos,

        /// <summary>
        /// <para>Entidades</para>
        /// <para>Índice: 6</para>
        /// </summary>
        Entidades,

        /// <summary>
        /// <para>Modelos bim</para>
        /// <para>Índice: 7</para>
        /// </summary>
        ModelosBim,

        /// <summary>
        /// <para>Certificaciones</para>
        /// <para>Índice: 8</para>
        /// </summary>
        Certificaciones,

        /// <summary>
        /// <para>Incidencias</para>
        /// <para>Índice: 9</para>
        /// </summary>
        Incidencias
    }
}
