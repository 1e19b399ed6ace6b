using BrivaTo.MAMBA.Utilities.Recursos;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos
{
    /// <summary>
    /// Indica el nombre para una clases, interfaz, estructura, enumerador, delegado, atributo, rutina o propiedad.
    /// </summary>
    public class NombreAMostrarAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Holds the resource key. DisplayName looks it up on every read, so the shown name follows
        /// the current culture and falls back to the key.
        /// </summary>
        private readonly string EtiquetaNombre;

        /// <summary>
        /// Busca la existencia de un nombre para que se pueda mostrar en las vistas.
        /// </summary>
        public override string DisplayName => Resources.ResourceManager.GetString(EtiquetaNombre) ?? EtiquetaNombre;

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="System.ComponentModel.DisplayNameAttribute" />.
        /// </summary>
        /// <param name="nombreDelRecurso">Representa el nombre que buscará.</param>
        public NombreAMostrarAttribute(string nombreDelRecurso)
        {
            EtiquetaNombre = nombreDelRecurso;
        }
    }
}
