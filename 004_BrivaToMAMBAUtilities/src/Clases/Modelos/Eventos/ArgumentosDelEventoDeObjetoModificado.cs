using System;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos
{
    /// <summary>
    /// Argumentos del evento que notifica que un objeto ha sido modificado
    /// </summary>
    public class ArgumentosDelEventoDeObjetoModificado
    {
        /// <summary>
        /// Nombre de la propiedad del objeto que ha sido modificada
        /// </summary>
        public String NombreDeLaPropiedadModificada
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo del objeto cuya propiedad ha sido modificada
        /// </summary>
        public Type TipoDeObjetoModificado
        {
            get;
            set;
        }

        /// <summary>
        /// Valor anterior de la propiedad del objeto, antes de ser modificada
        /// </summary>
        public Object ValorAnterior
        {
            get;
            set;
        }

        /// <summary>
        /// valor actualmente establecido para la propiedad modificada del objeto en cuestión
        /// </summary>
        public Object NuevoValor
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor para los argumentos del evento de propiedad modificada propiedad en un objeto en cuestión
        /// </summary>
        /// <param name="nombresDePropiedadesModificada">Nombre de la propiedad del objeto que ha sido modificada</param>
        /// <param name="tipoDeObjetoModificado">Tipo del objeto cuya propiedad ha sido modificada</param>
        /// <param name="valorAnterior">Valor anterior de la propiedad del objeto, antes de ser modificada</param>
        /// <param name="nuevoValor">Valor actualmente establecido para la propiedad modificada del objeto en cuestión</param>
        public ArgumentosDelEventoDeObjetoModificado(String nombresDePropiedadesModificada, Type tipoDeObjetoModificado, Object valorAnterior, Object nuevoValor)
        {
            NombreDeLaPropiedadModificada = nombresDePropiedadesModificada;
            TipoDeObjetoModificado = tipoDeObjetoModificado;
            ValorAnterior = valorAnterior;
            NuevoValor = nuevoValor;
        }
    }
}
