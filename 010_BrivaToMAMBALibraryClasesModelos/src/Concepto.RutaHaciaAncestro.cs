using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        /// <summary>
        /// Posiciones (desde 1) de las líneas de descomposición que llevan desde el capítulo raíz hasta este concepto,
        /// por su primer concepto padre; vacía para el capítulo raíz.
        /// </summary>
        public IList<int> RutaHaciaAncestro
        {
            get
            {
                Concepto padre = ConceptosPadre.FirstOrDefault();
                Descomposición línea = padre?.Descomposición.FirstOrDefault(descomposición => descomposición.ConceptoHijo == this);
                return línea?.RutaHaciaAncestro ?? new List<int>();
            }
        }
    }
}
