using BrivaTo.MAMBA.Utilities.Recursos;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos
{
    /// <summary>
    /// Indica una categoria para una clases, interfaz, estructura, enumerador, delegado, atributo, rutina o propiedad.
    /// </summary>
    public class CategoríaAMostrarAttribute : CategoryAttribute
    {
        /// <summary>
        /// Busca la existencia de una categoria para que se pueda mostrar en las vistas.
        /// </summary>
        /// <param name="nombreDelRecurso">Representa la categoria que buscará.</param>
        protected override string GetLocalizedString(string nombreDelRecurso)
        {
            // Falls back to the key itself when no resource exists, so an unlocalized category
            // still shows its key instead of an empty text.
            return Resources.ResourceManager.GetString(nombreDelRecurso) ?? nombreDelRecurso;
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="System.ComponentModel.CategoryAttribute"/>.
        /// </summary>
        /// <param name="clave">Representa el nombre a localizar.</param>
        public CategoríaAMostrarAttribute(string clave) : base(clave)
        {
        }
    }
}
