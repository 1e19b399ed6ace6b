using BrivaTo.MAMBA.Utilities.Recursos;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos
{
    /// <summary>
    /// Indica la descripción para una clases, interfaz, estructura, enumerador, delegado, atributo, rutina o propiedad.
    /// </summary>
    public class DescripciónAMostrarAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Holds the resource key, not the text. The lookup happens each time Description is read,
        /// so it follows the current UI culture.
        /// </summary>
        private readonly string EtiquetaDescripciónÚnica;

        /// <summary>
        /// Busca la existencia de una descripción para que se pueda mostrar en las vistas.
        /// </summary>
        public override string Description => Resources.ResourceManager.GetString(EtiquetaDescripciónÚnica) ?? EtiquetaDescripciónÚnica;

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="System.ComponentModel.DescriptionAttribute"/> con el nombre del recurso de la descripción.
        /// </summary>
        /// <param name="nombreDelRecurso">El nombre del recurso que contiene el atributo de descripción.</param>
        public DescripciónAMostrarAttribute(string nombreDelRecurso)
        {
            EtiquetaDescripciónÚnica = nombreDelRecurso;
        }
    }
}
