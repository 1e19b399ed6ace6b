/*
 * Holds the identifier, name, category and description of a BIM parameter group, filled through
 * the four-argument constructor or left for Json.NET through the parameterless one; the setters
 * are private, so values cannot change from outside the class.
 */
using BrivaTo.MAMBA.Interfaces;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class GrupoDeParámetroBim
       : IGrupoDeParámetroBim
    {
        #region Propiedades
        public string Identificador { get; private set; }
        public string Nombre { get; private set; }
        public string Categoría { get; private set; }
        public string Descripción { get; private set; }
        #endregion
        #region Métodos: público
        /// <summary>
        /// For categoría "Muros" and nombre "Base" this yields "Muros: Base".
        /// </summary>
        public override string ToString() => Categoría + ": " + Nombre;
        #endregion
        #region Constructores
        /// <summary>
        /// Inicializa una nueva instancia para ser utilizada por <see cref="JsonConvert"/>.
        /// </summary>
        [JsonConstructor]
        public GrupoDeParámetroBim() { }
        public GrupoDeParámetroBim(string identificador, string nombre, string categoría, string descripción)
        {
            Identificador = identificador;
            Nombre = nombre;
            Categoría = categoría;
            Descripción = descripción;
        }
        #endregion
    }
}
