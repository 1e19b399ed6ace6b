using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Atributo que indica que la propiedad del objeto está disponible para aparecer en las exportaciones.<br/>
    /// Solo las propiedades anotadas con este atributo estarán disponibles en el arbol de exportación.
    /// </summary>
    public class DisponibilidadEnExportaciónAttribute : Attribute
    {
        #region ATRIBUTOS

        /// <summary>
        /// Obtiene o establece el tipo de valor MAMBA.
        /// </summary>
        /// <value>
        /// Un valor del enumerador <see cref="TipoDeValorMamba"/> donde se indica si es
        /// un concepto u orden de designación o un árbol de establecimiento o un árbol de tipo análisis de clases
        /// (categorias simples o categorias multiples) o un mapa de forma o un bim de forma o un bim de estilo.
        /// </value>
        /// <seealso cref="TipoDeValorMamba" />
        public TipoDeValorMamba TipoDeValorMamba { get; private set; }

        /// <summary>
        /// Obtiene o establece la lista de tipos de objetos en los que se puede iterar y
        /// seleccionable en el árbol de configuración.
        /// </summary>
        /// <value>
        /// Una instancia de la clase <see cref="List{T}"/>, de tipo <see cref="TiposDeObjetoDeOrdenDeIteración"/> representando la lista de
        /// tipos de objeto de iteración disponibles para la propiedad del objeto.
        /// </value>
        /// <seealso cref="TiposDeObjetoDeOrdenDeIteración" />
        public IList<TiposDeObjetoDeOrdenDeIteración> TiposDeObjetoDeIteración { get; private set; }

        #endregion

        #region CONSTRUCTORES

        /// <summary>
        /// Crea una nueva instancia de la clase <see cref="DisponibilidadEnExportaciónAttribute"/>.
        /// </summary>
        /// <param name="tipoDeValorMamba">El tipo de valor MAMBA.</param>
        /// <param name="tiposDeObjetosDeOrdenDeIteración">Uno o varios tipos de objetos de iteración en los que se pueden usar esta propiedad.</param>
        /// <seealso cref="TipoDeValorMamba" />
        /// <seealso cref="TiposDeObjetoDeOrdenDeIteración" />
        public DisponibilidadEnExportaciónAttribute(
            TipoDeValorMamba tipoDeValorMamba,
            params TiposDeObjetoDeOrdenDeIteración[] tiposDeObjetosDeOrdenDeIteración)
        {
            // Records the value kind and the iteration targets for the annotated property. The
            // targets are kept as the params array, so an attribute declared with no targets
            // matches no iteration target.
            TipoDeValorMamba = tipoDeValorMamba;
            TiposDeObjetoDeIteración = tiposDeObjetosDeOrdenDeIteración;
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        #endregion

        #region MÉTODOS PRIVADOS

        #endregion

        #region MANEJADORES DE EVENTOS

        #endregion
    }
}
