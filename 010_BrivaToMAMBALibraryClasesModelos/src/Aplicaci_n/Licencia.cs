namespace BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación
{
    using BrivaTo.MAMBA.Collections.Clases.Modelos;
    using Newtonsoft.Json;

    /// <summary>
    /// Representa la licencia de la aplicación.
    /// </summary>
    public class Licencia
    {
        /// <summary>
        /// Puestos donde está instalada MAMBA Desktop.
        /// </summary>
        public ColecciónObservableConcurrente<PuestoDeLicencia> Puestos { get; private set; }
    }
}
