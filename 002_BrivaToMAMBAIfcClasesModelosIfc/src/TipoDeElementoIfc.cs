namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Clases IFC de las que parte el recorrido de un modelo.
    /// </summary>
    public enum TipoDeElementoIfc
    {
        IfcProject
    }
}
