using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto
    {
        /// <summary>
        /// Determina si el concepto admite medición: todo concepto que no es capítulo.
        /// </summary>
        public bool AdmiteMedición => !EsCapítulo;

        /// <summary>
        /// Determina si el concepto tiene filas de descomposición.
        /// </summary>
        public bool AdmiteFilas => Descomposición.Any();

        /// <summary>
        /// Códigos de residuo (LER) de la información técnica del concepto y de los conceptos de su rama de descomposición.
        /// </summary>
        public IList<string> CódigosResiduoDesdeRama30y31
        {
            get
            {
                List<string> códigos = new List<string>();
                if (InformacionesTécnicas.TryGetValue(TiposDeInformaciónTécnica.CódigoDeResiduos, out object código) && !string.IsNullOrWhiteSpace(código.ToString()))
                    códigos.Add(código.ToString());
                foreach (Descomposición descomposición in Descomposición)
                    códigos.AddRange(descomposición.ConceptoHijo?.CódigosResiduoDesdeRama30y31.Except(códigos) ?? Enumerable.Empty<string>());
                return códigos;
            }
        }
    }
}
