using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        /// <summary>
        /// Determina si el concepto se ve en el árbol del presupuesto: es el capítulo raíz o cuelga de algún concepto.
        /// </summary>
        public bool EstáVisible => Documento.Conceptos.CapítuloRaiz == this || ConceptosPadre.Any();
    }
}
