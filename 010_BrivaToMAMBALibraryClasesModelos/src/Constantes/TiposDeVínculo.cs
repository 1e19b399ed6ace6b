namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Vínculos por los que se alcanzan los conceptos cuyos códigos se copian de un rótulo de códigos a otro.
    /// </summary>
    public enum TiposDeVínculo
    {
        /// <summary>Sólo el concepto indicado (o todos, si no se indica ninguno).</summary>
        Ninguno,
        /// <summary>El concepto indicado y los que cuelgan de su descomposición.</summary>
        Descomposición
    }
}
