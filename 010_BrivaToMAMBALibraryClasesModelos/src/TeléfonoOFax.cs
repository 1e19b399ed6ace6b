using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que representa tanto un número de teléfono como un número de fax en el Mercado.
    /// </summary>
    [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_TeléfonoOFax_NombreDeClaseTexto))]
    public class TeléfonoOFax : NotificaciónAVistas
    {
        #region Atributos
        #region Atributos privados
        /// <summary>
        /// Both fields are read by the clone without going through the properties, so a clone never
        /// triggers undo, modified-flag or view side effects.
        /// </summary>
        private Filial filial;
        /// <summary>
        /// Only this private field is serialized under this key. The public property is ignored by
        /// Json, so loading a file fills the field without creating undo entries.
        /// </summary>
        [JsonProperty("númeroTelefónico")]
        private string númeroTelefónico;
        #endregion

        #region Propiedades
        /// <summary>
        /// Propiedad que hace referencia al objeto que hace de filial, a la que este número de teléfono o de fax pertenece.
        /// </summary>
        [JsonProperty("Filial")]
        [Browsable(false)]
        public Filial Filial { get => filial; private set => filial = value; }

        /// <summary>
        /// Propiedad que da o recibe el número de teléfono o de fax de la filial.
        /// </summary>
        /// <remarks>
        /// Aquí se indica si se comporta como un campo a mostrar mediante la aplicación de <see langword="public"/> a <see langword="get"/>;  y no se comporta como tal, mediante la aplicación de <see langword="private"/> a <see langword="get"/>.
        /// Además, también se declaran los atributos de pertenencia a la categoría de <see cref="NombreAMostrar"/>, <see cref="CategoríaAMostrar"/>, <see cref="DescripciónAMostrar"/>, <see cref="DisponibilidadEnExportación"/>; y <see cref="Browsable"/> (para especificar si se muestra en el PropertyGrid (Atributo oficial de .NET Framework) ) y <see cref="JsonIgnoreAttribute"/> (para ignorarlo a la hora de ser serializado por <see cref="Newtonsoft.Json"/> en un archivo MAMBA  [JSON]).
        /// </remarks>
        [CategoríaAMostrar(nameof(Resources.MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoCategoría))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [DescripciónAMostrar(nameof(Resources.MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoDescripción))]
        [JsonIgnore]
        [Browsable(true)]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_TeléfonoOFax_NúmeroTelefónicoTexto))]
        public string NúmeroTelefónico
        {
            // The getter reads the field directly and never touches the parent branch, so it works
            // even while no branch is set.
            get => númeroTelefónico;
            // The setter needs a branch that has an owning entity with a document. With a null
            // branch it throws before anything is changed.
            set
            {
                //Solo se permitirá aplicar el 'set', cuando el nuevo valor sea diferente al valor previo
                if (númeroTelefónico != value)
                {
                    /**
                     * Enviándole al gestor de deshacer/rehacer el nuevo valor. Esto es antes de aplicar el valor
                     * inmediatamente después para que el uso del caller devuelva el valor previo y no el valor actual
                     * ya aplicado.
                     */
                    Filial.EntidadAQuePertenece.Documento.DeshacerRehacer.PropiedadModificada(this, () => NúmeroTelefónico,
                         string.Format(Resources.MAMBAlibrary_Mementor_TeléfonoOFax_NúmeroTeléfonicoCambiado,
                             Filial.Teléfonos.Contains(this) ?
                                 Resources.MAMBAlibrary_General_CualquierClase_Teléfono :
                                 Resources.MAMBAlibrary_General_CualquierClase_Fax, Filial.Subnombre,
                             númeroTelefónico, value));

                    //Se le asigna el nuevo valor al atributo para económizar memoria y acceder más rapidamente al mismo frente a una variable nueva como podría ser por ejemplo el atributo 'valorNuevo' ya asignado mediante el 'set'
                    númeroTelefónico = value;

                    //Se le indica al documento que se ha modificado algo en su interior
                    Filial.EntidadAQuePertenece.Documento.SeHaModificado = true;

                    //Se le indica a la vista que el valor ha sido modificado
                    NotificarAVistaCambioEnLaPropiedad(nameof(NúmeroTelefónico));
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
        /// <param name="filialAsociada">Atributo opcional que especifica una filial distinta a la actual para el objeto a clonar.</param>
        /// <returns>Clon objeto que ha invocado este método hacia una nueva instancia de la propia clase.</returns>
        public TeléfonoOFax Clonar(Filial filialAsociada = null) =>
            new TeléfonoOFax(filialAsociada ?? Filial, númeroTelefónico?.ToString());
        #endregion

        #region Constructores
        /// <summary>
        /// Constructor principal.
        /// </summary>
        /// <param name="filial">Objeto Filial al cual va a pertenecer este número, teléfono o fax</param>
        /// <param name="valor">Número de teléfono o de fax.</param>
        public TeléfonoOFax(Filial filial, string valor)
        {
            // The number is not added to the branch's phone list here. The setter uses that list
            // to tell phone from fax, so a number that is not in the list is reported as a fax.
            this.Filial = filial;
            // Writing the field directly means constructing or cloning a number never counts as a
            // document change.
            this.númeroTelefónico = valor;
        }
        #endregion
        #endregion
    }
}
