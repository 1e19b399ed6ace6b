using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Memento.Recursos;
using System;

namespace BrivaTo.MAMBA.Memento.Clases.Modelos
{
    /// <summary>
    /// Operación usada al cambiar el valor de alguna propiedad de un objeto
    /// </summary>
    public sealed class OperaciónDeCambioDePropiedad : EventoBase
    {
        /// <summary>
        /// Shared per-class logger; all instances write to the same NLog target.
        /// </summary>
        private static readonly NLog.Logger Registrador = NLog.LogManager.GetCurrentClassLogger();

        #region Propiedades

        /// <summary>
        /// Objeto que fue modificado
        /// </summary>
        public object ObjetoModificado { get; private set; }

        /// <summary>
        /// Nombre de las propiedad que quedó modificada en el <see cref="ObjetoModificado"/>
        /// </summary>
        public string NombreDeLaPropiedad { get; private set; }

        /// <summary>
        /// Valor que existía en la propiedad indicada por <see cref="NombreDeLaPropiedad"/> en el <see cref="ObjetoModificado"/>.
        /// Este valor se usa para restaurar la propiedad al valor válido anterior a la modificación
        /// </summary>
        public object ValorDeLaPropiedad { get; private set; }

        #endregion

        #region Métodos y funciones

        /// <summary>
        /// Método para deshacer una operación
        /// </summary>
        /// <param name="actualizaciónDeProgreso">Delegado para aplicar en la actualización del progreso</param>
        /// <param name="deshaciendo"><c>True</c> si se está deshaciendo una operación y <c>False</c> si es rehacer</param>
        /// <returns>Operación contraria a la realizada para que pueda ser revertida si es necesario</returns>
        protected internal override EventoBase Deshacer(DelegadoDeInformaciónDeProgreso actualizaciónDeProgreso, bool deshaciendo)
        {
            // Se usa este procedimiento para poder poner el valor de la propiedad a su valor anterior
            // y al mismo tiempo poder preservar la operación como reversible con el nuevo valor
            var operaciónInversa = new OperaciónDeCambioDePropiedad(
                ObjetoModificado, NombreDeLaPropiedad,
                 DescripciónDelEvento, RutaDelIcono);

            // Hallar elementos de reflection
            try
            {
                // Obtener información de la propiedad mediante reflection
                var propiedad = ObjetoModificado.GetType().GetProperty(NombreDeLaPropiedad, System.Reflection.BindingFlags.Public |
                                                                        System.Reflection.BindingFlags.NonPublic |
                                                                        System.Reflection.BindingFlags.Instance);

                // Revisar si se existe una propiedad normal
                if (propiedad != null)
                {
                    // Cambiar el valor de la propiedad normal
                    propiedad.SetValue(ObjetoModificado, ValorDeLaPropiedad);
                }
                else
                {
                    // Revisar si es una propiedad externa
                    var propiedadExterna = System.ComponentModel.TypeDescriptor.GetProperties(ObjetoModificado).Find(NombreDeLaPropiedad, false);

                    // Cambiar el valor de la propiedad externa
                    propiedadExterna.SetValue(ObjetoModificado, ValorDeLaPropiedad);
                }
            }
            catch (Exception e)
            {
                // Exceptions from reflection or the setter, including a NullReferenceException
                // when no property by that name exists anywhere, end here and are only logged.
                Registrador.Error(new NLog.LogEventInfo { Message = string.Format(Resources.MAMBAmementor_Excepciones_Mementor_ErrorEnMétodo, nameof(Deshacer)),
                 Properties = { { nameof(e), e } } });
            }

            // Returned even after a logged failure, so the redo entry exists whether or not the
            // property was restored.
            return operaciónInversa;
        }

        #endregion

        #region Constructor(es)
        
        /// <summary>
        /// Constructor, por defecto, de la clase
        /// </summary>
        /// <param name="objetoModificado">Objeto que fue modificado</param>
        /// <param name="nombresDePropiedades">Nombre de las propiedad que quedó modificada en el <paramref name="objetoModificado"/></param>
        /// <param name="descripción">Descripción de la operación que será ejecutada por la clase</param>
        /// <param name="rutaDelIcono">Ruta del archivo que contiene el icono usado para representar la operación en una interfaz gráfica de usuario o una vista correspondiente</param>
        /// <param name="valorDeLaPropiedad">Valor que existía en la propiedad indicada por <paramref name="nombresDePropiedades"/> en el <paramref name="objetoModificado"/>.
        /// Si este valor es <c>null</c> entonces se determina automáticamente cuál era su valor anterior para poder restaurar la propiedad a ese valor.
        /// Por lo demás, este valor solo debería ser suministrado si se desea controlar el valor al que se desea restaurar la propiedad</param>
        public OperaciónDeCambioDePropiedad(object objetoModificado,
            string nombresDePropiedades, string descripción,
             string rutaDelIcono, object valorDeLaPropiedad = null)
        {
            // Validaciones
            ObjetoModificado = objetoModificado ?? throw new ArgumentNullException(nameof(objetoModificado));
            // The name is matched case-sensitively in both lookups: GetProperty with these flags,
            // and Find with ignoreCase false.
            NombreDeLaPropiedad = nombresDePropiedades ?? throw new ArgumentNullException(nameof(nombresDePropiedades));
            // Assigned through EventoBase setters, which raise change notifications only when the
            // value differs.
            DescripciónDelEvento = descripción;
            RutaDelIcono = rutaDelIcono;

            // El valor anterior es el mismo que fue suministrado si no se suministró ninguno
            var valorAnteriorDeLaPropiedad = valorDeLaPropiedad;

            // A null value means "read the current one", so a property whose earlier value really
            // was null cannot be passed explicitly; it is read from the object instead. The
            // inverse built in Deshacer relies on this, capturing the value present just before
            // the restore.
            if (valorDeLaPropiedad == null)
            {
                // Obtener información de la propiedad mediante reflection
                var propiedad = objetoModificado.GetType().GetProperty(NombreDeLaPropiedad, System.Reflection.BindingFlags.Public |
                                                                        System.Reflection.BindingFlags.NonPublic |
                                                                        System.Reflection.BindingFlags.Instance);

                // Revisar si se existe una propiedad normal
                if (propiedad != null)
                {
                    // Obtener su valor normalmente
                    valorAnteriorDeLaPropiedad = propiedad.GetValue(objetoModificado);
                }
                else
                {
                    // Revisar si es una propiedad externa
                    var propiedadExterna = System.ComponentModel.TypeDescriptor.GetProperties(objetoModificado).Find(NombreDeLaPropiedad, false);

                    // Obtener su valor con propiedades externas
                    valorAnteriorDeLaPropiedad = propiedadExterna.GetValue(objetoModificado);
                }
            }

            // Guardar el valor anterior de la propiedad
            ValorDeLaPropiedad = valorAnteriorDeLaPropiedad;
        }

        #endregion
    }
}
