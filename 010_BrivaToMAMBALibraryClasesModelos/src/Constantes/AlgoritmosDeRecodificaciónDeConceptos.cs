using System.Collections.Concurrent;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Catálogo de algoritmos para recodificar conceptos
    /// de una biblioteca de construcción con sus elementos anidados
    /// </summary>
    public static class AlgoritmosDeRecodificaciónDeConceptos
    {
        /// <summary>
        /// Los tipos de algoritmos de recodificación y sus descripciones
        /// </summary>
        public static ConcurrentDictionary<AlgoritmoDeRecodificaciónDeConcepto, string> Tipos => new ConcurrentDictionary<AlgoritmoDeRecodificaciónDeConcepto, string>
        {
            [AlgoritmoDeRecodificaciónDeConcepto.SobreCódigoActual] = Resources.MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreCódigoActual,
            [AlgoritmoDeRecodificaciónDeConcepto.SobreDuplicadoDeCódigo] = Resources.MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreDuplicadoDeCódigo,
            [AlgoritmoDeRecodificaciónDeConcepto.SobreCódigoActualYAnidados] = Resources.MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreCódigoActualYAnidados,
            [AlgoritmoDeRecodificaciónDeConcepto.SobreDuplicadoDeCódigoYAnidados] = Resources.MAMBAlibrary_Constantes_AlgoritmosDeRecodificaciónDeConceptos_SobreDuplicadoDeCódigoYAnidados
        };
    }
}
