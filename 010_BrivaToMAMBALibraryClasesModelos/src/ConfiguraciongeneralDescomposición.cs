using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Configuración general de las líneas de descomposición.
    /// </summary>
    public static class ConfiguraciongeneralDescomposición
    {
        /// <summary>
        /// Unidades de medida del catálogo de unidades de concepto.
        /// </summary>
        public static IEnumerable<UnidadDeMedida> ListaDeUnidadesDeMedida => UnidadesDeConcepto.Unidades.Keys.Select(código => new UnidadDeMedida(código));
    }
}
