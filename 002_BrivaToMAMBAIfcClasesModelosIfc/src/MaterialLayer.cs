using BrivaTo.MAMBA.Interfaces;

namespace MaterialLayers
{
    /// <summary>
    /// Capa de material de un elemento: el material, su orden en el conjunto de capas y su espesor.
    /// </summary>
    public class MaterialLayer : ICapaDeMaterialBim
    {
        public IElementoBim ElementoBim { get; }

        public string Identificador => ElementoBim.Identificador;

        public int Orden { get; }

        public double Espesor { get; }

        public MaterialLayer(IElementoBim material, int orden, double espesor)
        {
            ElementoBim = material;
            Orden = orden;
            Espesor = espesor;
        }
    }
}
