namespace BrivaTo.MAMBA.Library.Clases.Modelos.Atributos
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Descriptor de propiedad personalizado, usado para asignar atributos a una propiedad
    /// de manera dinámica.
    /// </summary>
    /// <seealso cref="System.ComponentModel.PropertyDescriptor" />
    /// <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
    public class DescriptorDePropiedadPersonalizado
        : PropertyDescriptor
        , INotifyPropertyChanged
    {
        /// <summary>
        /// Evento que indica cuando alguna propiedad ha cambiado de valor.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Objeto sobre el cual actúa la propiedad.
        /// </summary>
        public INotifyPropertyChanged ObjetoSubyacente { get; private set; }
        /// <summary>
        /// These fields are fixed in the constructor. Only the value type can change later, in
        /// SetValue, so the grid sees the runtime type of the latest assigned value.
        /// </summary>
        private readonly string _nombreAMostrar;
        private readonly string _descripción;
        private readonly string _categoría;
        private readonly bool _visible;
        /// <summary>
        /// This holds the inverse of the editable flag, so IsReadOnly and CanWrite always disagree.
        /// </summary>
        private readonly bool _ergonómico;
        private readonly bool _editable;
        private Type _tipoDeValorDeLaPropiedad;
        private readonly ValorDinámico _valorDinámico;

        /// <summary>
        /// Tipo al que pertenece la propiedad.
        /// </summary>
        public override Type PropertyType => this._tipoDeValorDeLaPropiedad;

        /// <summary>
        /// Tipo al que pertenece el componente.
        /// </summary>
        public override Type ComponentType => ObjetoSubyacente?.GetType();

        /// <summary>
        /// Nombre a mostrar en la vista.
        /// </summary>
        public override string DisplayName => this._nombreAMostrar;

        /// <summary>
        /// Descripción de la propiedad.
        /// </summary>
        public override string Description => this._descripción;

        /// <summary>
        /// Categoría en la que se mostrará la propiedad.
        /// </summary>
        public override string Category => this._categoría;

        /// <summary>
        /// Indica si la propiedad es visible o no en la vista.
        /// </summary>
        public override bool IsBrowsable => this._visible;

        /// <summary>
        /// Indica si la propiedad es de sólo lectura o no.
        /// </summary>
        public override bool IsReadOnly => this._ergonómico;

        /// <summary>
        /// Indica si el valor de la propiedad se puede escribir en la vista o no.
        /// </summary>
        public bool CanWrite => this._editable;

        /// <summary>
        /// Propiedad personalizada.
        /// </summary>
        public object Value
        {
            // Both accessors go through GetValue and SetValue, so a dynamic value takes priority
            // over the underlying object's property. Each write also raises a change notification.
            get => this.GetValue(this.ObjetoSubyacente);
            set => this.SetValue(this.ObjetoSubyacente, value);
        }

        /// <summary>
        /// Constructor del <see cref="DescriptorDePropiedadPersonalizado"/>.
        /// </summary>
        /// <remarks>
        /// El valor dinámico es un valor que se asigna a la propiedad cada vez que el consumidor interactúa con ella. El valor es calculado usando la función asignada
        /// por el objeto creador del descriptor de propiedades personalizado.
        /// </remarks>
        /// <param name="objetoSubyacente">Objeto sobre el que actúa la propiedad.</param>
        /// <param name="nombreDePropiedad">Nombre interno de la propiedad.</param>
        /// <param name="nombreAMostrar">Nombre a mostrar en la vista.</param>
        /// <param name="descripción">Descripción de la propiedad.</param>
        /// <param name="categoría">Categoría en la que se mostrará la propiedad.</param>
        /// <param name="visible">Indica si la propiedad es visible en la vista o no.</param>
        /// <param name="editable">Indica si el valor de la propiedad se puede editar o no.</param>
        /// <param name="orden">Indica la posición en la que aparecerá la propiedad.</param>
        /// <param name="tipoDeValorDeLaPropiedad">Tipo de valor de la propiedad.</param>
        /// <param name="alturaVariable">Indica si la propiedad es de altura variable o no.</param>
        /// <param name="atributoDeDisponibilidadEnExportación">Atributo de disponibilidad en exportación.</param>
        /// <param name="valorDinámico">Objeto que se asocia a la propiedad para que su valor sea dinámico cada vez que suceda un evento.</param>
        public DescriptorDePropiedadPersonalizado(
            INotifyPropertyChanged objetoSubyacente,
            string nombreDePropiedad,
            string nombreAMostrar,
            string descripción,
            string categoría,
            bool visible,
            bool editable,
            int orden,
            Type tipoDeValorDeLaPropiedad,
            bool alturaVariable,
            DisponibilidadEnExportaciónAttribute atributoDeDisponibilidadEnExportación,
            ValorDinámico valorDinámico = null)
            : base(nombreDePropiedad, null)
        {
            // The underlying object may be null. In that case ComponentType is null, no change
            // subscription is made, and the GetValue and SetValue overrides throw if they are
            // called with that null object.
            this.ObjetoSubyacente = objetoSubyacente;
            this._tipoDeValorDeLaPropiedad = tipoDeValorDeLaPropiedad;
            this._nombreAMostrar = nombreAMostrar;
            this._descripción = descripción;
            this._categoría = categoría;
            this._visible = visible;
            // Read-only is derived from the editable flag rather than passed in separately. For
            // example, editable false gives IsReadOnly true and CanWrite false.
            this._ergonómico = !editable;
            this._editable = editable;
            this._valorDinámico = valorDinámico;

            // AttributeArray is replaced with this explicit set, so none of the attributes
            // declared on the real property are exposed. The export-availability attribute is
            // appended only when one is given. DisplayAttribute.Order carries the position.
            this.AttributeArray = atributoDeDisponibilidadEnExportación != null ?
                    new Attribute[]
                    {
                        new DisplayNameAttribute(this.DisplayName),
                        new DescriptionAttribute(this.Description),
                        new CategoryAttribute(this.Category),
                        new BrowsableAttribute(this.IsBrowsable),
                        new System.ComponentModel.DataAnnotations.DisplayAttribute{Order = orden},
                        new AlturaVariableAttribute(alturaVariable),
                        atributoDeDisponibilidadEnExportación
                    } :
                    new Attribute[]
                    {
                        new DisplayNameAttribute(this.DisplayName),
                        new DescriptionAttribute(this.Description),
                        new CategoryAttribute(this.Category),
                        new BrowsableAttribute(this.IsBrowsable),
                        new System.ComponentModel.DataAnnotations.DisplayAttribute{Order = orden},
                        new AlturaVariableAttribute(alturaVariable),
                    };

            // Relaying the underlying object's PropertyChanged lets a grid bound to this
            // descriptor's Value refresh when the source property changes.
            if (this.ObjetoSubyacente != null)
            {
                // The handler captures this descriptor, so the descriptor lives as long as the
                // underlying object does. It is never unsubscribed.
                this.ObjetoSubyacente.PropertyChanged += (c, d) =>
                {
                    // Only changes to the property this descriptor wraps are forwarded;
                    // notifications for other properties are ignored. The comparison is exact and
                    // case-sensitive.
                    if (this.Name.Equals(d.PropertyName))
                    {
                        // The forwarded notification is always for Value, whatever the source
                        // property is called, because that is the member the view binds to.
                        this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Value));
                    }
                };
            }
        }

        /// <summary>
        /// Notifica a la vista cuando una propiedad ha cambiado de valor.
        /// </summary>
        /// <param name="propiedades">
        /// Nombre de la propiedad que fue cambiada.
        /// </param>
        public void NotificarAVistaCambioEnLaPropiedad(params string[] propiedades)
        {
            // With no names passed, no event is raised.
            foreach (string unaPropiedad in propiedades)
            {
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(unaPropiedad));
            }
        }

        /// <summary>
        /// Retorna un string que representa a la actual propiedad personalizada.
        /// </summary>
        /// <returns>
        /// Un string que representa la propiedad personalizada.
        /// </returns>
        public override string ToString() => $"{this.Name} / {this.DisplayName} {this.Value}";

        #region Métodos abstractos
        /// <summary>
        /// Returns whether resetting an object changes its value.
        /// </summary>
        /// <param name="c">The object to test for reset capability.</param>
        /// <returns>
        /// El valor de <see cref="CanWrite"/>, ya que un valor podrá cambiar sólo si es de escritura.
        /// </returns>
        public override bool CanResetValue(object c) => this.CanWrite;

        /// <summary>
        /// Gets the current value of the property on a component.
        /// </summary>
        /// <param name="objeto"> The component with the property for which to retrieve the value.</param>
        /// <returns> The value of a property for a given component.</returns>
        public override object GetValue(object objeto) => this._valorDinámico == null ? objeto.GetType().GetProperty(this.Name)?.GetValue(objeto) : this._valorDinámico.ObtenerValor();

        /// <summary>
        /// Resets the value for this property of the component to the default value.
        /// </summary>
        /// <param name="objeto"> The component with the property value that is to be reset to the default value.</param>
        public override void ResetValue(object objeto)
        {
            // A dynamic value, when present, replaces reflection entirely, so reset clears the
            // dynamic value and leaves the object's property untouched.
            if (this._valorDinámico != null)
            {
                this._valorDinámico.AsignarValor(null);
            }
            else
            {
                // A name that does not match a public property is silently skipped by the
                // null-conditional call. A null written into a non-nullable value-type property
                // makes reflection throw.
                objeto.GetType().GetProperty(this.Name)?.SetValue(objeto, null);
            }

            // The view is notified even when no property was found to reset.
            this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Value));
        }

        /// <summary>
        /// Sets the value of the component to a different value.
        /// </summary>
        /// <param name="objeto"> The component with the property.</param>
        /// <param name="value"> The new value.</param>
        public override void SetValue(object objeto, object value)
        {
            // A null value keeps the previous type, because there is nothing to infer from. For
            // example, assigning an int to a descriptor created for object changes PropertyType to
            // int.
            if (value != null && this._tipoDeValorDeLaPropiedad != value.GetType())
                this._tipoDeValorDeLaPropiedad = value.GetType();

            // The branch mirrors ResetValue: the dynamic value is used when present, otherwise the
            // property is set by reflection.
            if (this._valorDinámico != null)
            {
                this._valorDinámico.AsignarValor(value);
            }
            else
            {
                objeto.GetType().GetProperty(this.Name)?.SetValue(objeto, value);
            }

            // The notification is raised after every write, even when the value did not change or
            // no property matched.
            this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Value));
        }

        /// <summary>
        /// Indica si el valor de la propiedad debe ser serializado.
        /// </summary>
        /// <returns>
        /// Siempre <code>false</code>.
        /// </returns>
        public override bool ShouldSerializeValue(object c) => false;
        #endregion
    }
}
