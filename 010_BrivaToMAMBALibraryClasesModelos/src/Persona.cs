using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que representa a una persona que forma parte de una empresa filial de una certificación en el mercado.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Persona_NombreDeClaseTexto))]
    public class Persona : NotificaciónAVistas
    {
        #region Atributos
        #region Atributos privados
        /// <summary>
        /// Atributo privado que le da valor a la propiedad <see cref="Ancestro"/>.
        /// </summary>
        private IAncestroDePersona ancestro;

        /// <summary>
        /// Atributo privado que le da valor a la propiedad <see cref="NombreYApellidos"/>.
        /// </summary>
        [JsonProperty("nombreYApellidos")]
        private string nombreYApellidos;
        #endregion

        #region Propiedades
        /// <summary>
        /// Propiedad que le da o devuelve el valor al atributo <see cref="ancestro"/>.
        /// </summary>
        [JsonProperty("Ancestro")]
        public IAncestroDePersona Ancestro { get => ancestro; private set => ancestro = value; }

        /// <summary>
        /// Propiedad que le da o devuelve el valor al atributo <see cref="nombreYApellidos"/>.
        /// </summary>
        /// <remarks>
        /// Aquí se indica si se comporta como un campo a mostrar mediante la aplicación de <see langword="public"/> a <see langword="get"/>;  y no se comporta como tal, mediante la aplicación de <see langword="private"/> a <see langword="get"/>.
        /// Además, también se declaran los atributos de pertenencia a la categoría de <see cref="NombreAMostrar"/>, <see cref="CategoríaAMostrar"/>, <see cref="DescripciónAMostrar"/>, <see cref="DisponibilidadEnExportación"/>; y <see cref="Browsable"/> (para especificar si se muestra en el PropertyGrid (Atributo oficial de .NET Framework) ) y <see cref="JsonIgnoreAttribute"/> (para ignorarlo a la hora de ser serializado por <see cref="Newtonsoft.Json"/> en un archivo MAMBA  [JSON]).
        /// </remarks>
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Persona_NombreYApellidosCategoría))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Persona_NombreYApellidosDescripción))]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Persona_NombreYApellidosTexto))]
        [JsonIgnore]
        [Browsable(true)]
        public string NombreYApellidos
        {
            // The getter has no side effects, so the undo manager and the views can read it at any
            // time, including while a change is being recorded.
            get => nombreYApellidos;
            // The order matters: the undo record first, then the field, then the modified flag,
            // then the view notice. If the field were written earlier, the recorded value and the
            // message would show the new name twice.
            set
            {
                //Solo se permitirá aplicar el 'set', cuando el nuevo valor sea diferente al valor previo
                if (this.nombreYApellidos != value)
                {
                    /**
                     * Enviándole al gestor de deshacer/rehacer el nuevo valor. Esto es antes de aplicar el valor
                     * inmediatamente después para que el uso del caller devuelva el valor previo y no el valor actual
                     * ya aplicado.
                     */
                    Ancestro.Documento.DeshacerRehacer.PropiedadModificada(this, () => NombreYApellidos,
                         string.Format(Resources.MAMBAlibrary_Mementor_Persona_NombreYApellidosCambiado,
                             Ancestro is Filial ?
                                 Resources.MAMBAlibrary_Atributos_Filial_NombreDeClaseTexto.ToLower() :
                                 Resources.MAMBAlibrary_Atributos_Certificación_NombreDeClaseTexto.ToLower(),
                             Ancestro.Código, nombreYApellidos, value));

                    //Se le asigna el nuevo valor al atributo para económizar memoria y acceder más rapidamente al mismo frente a una variable nueva como podría ser por ejemplo el atributo 'valorNuevo' ya asignado mediante el 'set'
                    nombreYApellidos = value;

                    //Se le indica al documento que se ha modificado algo en su interior
                    Ancestro.Documento.SeHaModificado = true;

                    //Se le indica a la vista que el valor ha sido modificado
                    NotificarAVistaCambioEnLaPropiedad(nameof(NombreYApellidos));
                }
            }
        }
        #endregion
        #endregion

        #region Métodos
        #region Métodos públicos
        /// <summary>
        /// Método que clona una instancia de la propia clase.
        /// </summary>
        /// <param name="ancestroAsociado">Atributo opcional que especifica un ancestro distinto al actual para el objeto a clonar.</param>
        /// <returns>Clon objeto que ha invocado este método hacia una nueva instancia de la propia clase.</returns>
        public Persona Clonar(IAncestroDePersona ancestroAsociado = null) =>
            new Persona(ancestroAsociado ?? Ancestro, nombreYApellidos?.ToString());
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor principal.
        /// </summary>
        /// <param name="ancestro">Objeto que hace referencia al ancestro al cual esta persona pertenece.</param>
        /// <param name="nombreYApellidos">Nombre y apellido de la persona.</param>
        public Persona(IAncestroDePersona ancestro, string nombreYApellidos)
        {
            // The constructor does not go through the property setter, so building a person
            // records no undo step, leaves the document unmodified and sends no view notice.
            Ancestro = ancestro;
            // A null name is stored as given. Setting a null later over an existing name still
            // counts as a change, because string inequality treats null as different.
            this.nombreYApellidos = nombreYApellidos;
        }
        #endregion
        #endregion
    }
}
