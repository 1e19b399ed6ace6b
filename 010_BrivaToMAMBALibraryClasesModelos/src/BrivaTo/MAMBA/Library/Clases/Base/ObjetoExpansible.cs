using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using BrivaTo.MAMBA.Library.Clases.Modelos;

namespace BrivaTo.MAMBA.Library.Clases.Base
{
    /// <summary>
    /// Representa un objeto que permite expandirse dinámicamente
    /// </summary>
    public class ObjetoExpansible : DynamicObject, IDictionary<string, object>, INotifyPropertyChanged, INotifyCollectionChanged
    {
        /// <summary>
        /// Define el evento que se produce cuando el valor de una propiedad cambia
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Define el evento que se produce cuando una colección de contenido del objeto cambia
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Define la colección que guarda los valores de las propiedades que va expandiéndose dinámicamente
        /// </summary>
        private readonly IDictionary<string, object> propiedades;


        #region Implementación de IDictionary
        /// <summary>
        /// Obtiene o establece el valor encasillado en la clave especificada
        /// </summary>
        /// <param name="clave">Clave para obtener o establecer un valor</param>
        /// <returns>Valor insertado en la clave especificada</returns>
        public object this[string clave]
        {
            get
            {
                // A key that exists but holds null, or a ValorDinámico whose value is null, reads
                // as null, exactly like a missing key.
                if (!TryGetValue(clave, out var resultado))
                    return null;

                return resultado;
            }
            set
            {
                // Only a change to an existing key raises PropertyChanged; a first assignment adds
                // the key silently, with neither PropertyChanged nor CollectionChanged.
                if (propiedades.ContainsKey(clave))
                {
                    // An editable ValorDinámico is updated in place, so the stored wrapper object
                    // stays the same; any other stored value, including a non-editable
                    // ValorDinámico, is replaced whole.
                    if (propiedades[clave] is ValorDinámico valor && valor.Editable)
                        valor.AsignarValor(value);
                    else
                        propiedades[clave] = value;

                    NotificarCambios(clave);
                }
                else
                {
                    propiedades.Add(clave, value);
                }
            }
        }

        /// <summary>
        /// Obtiene una colección que contiene todas las claves del objeto
        /// </summary>
        public ICollection<string> Keys => propiedades.Keys;

        /// <summary>
        /// Obtiene una colección que contiene los valores encapsulados de cada clave del objeto
        /// </summary>
        public ICollection<object> Values => propiedades.Values;

        /// <summary>
        /// Obtiene la cantidad de propiedades o claves del objeto
        /// </summary>
        public int Count => propiedades.Count;

        /// <summary>
        /// Determina si el objeto es de solo lectura o no
        /// </summary>
        public bool IsReadOnly => false;

        /// <summary>
        /// Añade una nueva propiedad al objeto especificancdo la clave que contendrá su respectivo valor
        /// </summary>
        /// <param name="clave">Clave para obtener o establecer el valor contenido en esa clave</param>
        /// <param name="valor">Valor encapsulado en la clave</param>
        public void Add(string clave, object valor)
        {
            var claveNueva = clave;

            // Add on an existing key overwrites the stored value directly, so an editable
            // ValorDinámico is replaced rather than updated, and no event is raised at all.
            if (propiedades.ContainsKey(claveNueva))
            {
                propiedades[claveNueva] = valor;
                return;
            }

            propiedades.Add(claveNueva, valor);

            // The new item is passed as a one-element list holding the key/value pair just
            // inserted, so handlers receive the pair rather than only the value.
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, propiedades.Where(cualquierPar => cualquierPar.Key == claveNueva).ToList()));
        }

        /// <summary>
        /// Añade un nuevo elemento de tipo <see cref="KeyValuePair{T1, T2}"/> donde T1 representa el tipo asociado a la clave y T2 representa el valor o elemento asociado a la clave
        /// </summary>
        /// <param name="item">Propiedad que será añadida al objeto</param>
        public void Add(KeyValuePair<string, object> item) => Add(item.Key, item.Value);

        /// <summary>
        /// Borra todas las propiedades contenidas en el objeto expansible
        /// </summary>
        public void Clear()
        {
            // The Reset notification carries no items.
            propiedades.Clear();

            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Determina si un elemento de tipo <see cref="KeyValuePair{T1, T2}"/> existe dentro del objeto 
        /// </summary>
        /// <param name="item">Elemento que contiene o no el objeto</param>
        /// <returns>Si el elemento especificado existe o no en el objeto expansible</returns>
        public bool Contains(KeyValuePair<string, object> item) => propiedades.Contains(item);

        /// <summary>
        /// Determina si una clave existe o no en el objeto expansible
        /// </summary>
        /// <param name="clave">Clave que será usada para establecer si existe o no en el objeto</param>
        /// <returns>Si la clave especificada existe o no en el objeto expansible</returns>
        public bool ContainsKey(string clave) => propiedades.ContainsKey(clave);

        /// <summary>
        /// Copia las propiedades del objeto a la matriz dada desde el índice especificado
        /// </summary>
        /// <param name="matriz">Matriz de destino</param>
        /// <param name="índice">Índice de la matriz donde empezar a copiar</param>
        public void CopyTo(KeyValuePair<string, object>[] matriz, int índice) => propiedades.CopyTo(matriz, índice);

        /// <summary>
        /// Devuelve un enumerador por toda la colección de propiedades del objeto expansible
        /// </summary>
        /// <returns>Un nuevo enumerador que itera hacia cada propiedad de la colección</returns>
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => propiedades.GetEnumerator();

        /// <summary>
        /// Devuelve un enumerador por toda la colección de propiedades del objeto expansible
        /// </summary>
        /// <returns>Un nuevo enumerador que itera hacia cada propiedad de la colección</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => propiedades.GetEnumerator();

        /// <summary>
        /// Remueve la propiedad que contiene la clave especificada del objeto expansible
        /// </summary>
        /// <param name="clave">Clave de la propiedad a remover</param>
        /// <returns>Si la operación se ha producido exitosamente o no</returns>
        public bool Remove(string clave)
        {
            // CollectionChanged is raised before the key is removed, so handlers still see the key
            // present; a missing key still raises Remove, with an empty list.
            var elementosRemovidos = propiedades.Where(cualquierPar => cualquierPar.Key == clave).ToList();
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, elementosRemovidos));

            return propiedades.Remove(clave);
        }

        /// <summary>
        /// Remueve la propiedad especificada del objeto expansible
        /// </summary>
        /// <param name="item">Propiedad a remover</param>
        /// <returns>Si la operación se ha producido exitosamente o no</returns>
        public bool Remove(KeyValuePair<string, object> item) => Remove(item.Key);

        /// <summary>
        /// Cambia una clave de una propiedad a otra especificada
        /// </summary>
        /// <param name="claveAnterior">Clave que será cambiada</param>
        /// <param name="nuevaClave">Clave que será añadida</param>
        public void UpdateKey(string claveAnterior, string nuevaClave)
        {
            // The new key is added before the old one is removed; if nuevaClave already exists,
            // Add throws and the old key is left untouched. No change event is raised.
            if (propiedades.ContainsKey(claveAnterior))
            {
                propiedades.Add(nuevaClave, propiedades[claveAnterior]);
                propiedades.Remove(claveAnterior);
            }
        }

        /// <summary>
        /// Determina si un valor existe o no dentro de la clave especificada
        /// </summary>
        /// <param name="clave">Clave que buscará la existencia del valor</param>
        /// <param name="resultado">Valor en caso haber sido encontrado</param>
        /// <returns>Si existe o no el valor en la clave especificada</returns>
        public bool TryGetValue(string clave, out object resultado)
        {
            var seObtuvoValor = propiedades.TryGetValue(clave, out var valor);
            // The value is unwrapped here, so readers get the inner value of a ValorDinámico and
            // never the wrapper itself.
            resultado = seObtuvoValor ? (valor is ValorDinámico valorDinámico ? valorDinámico.ObtenerValor() : propiedades[clave]) : null;

            // Success means a non-null result, not that the key exists; a key holding null returns
            // false.
            return resultado != null;
        }
        #endregion


        /// <summary>
        /// Obtiene un evento relacionado a una consulta de las propiedades del objeto
        /// </summary>
        /// <param name="miembro">Evento relacionado a la consulta de las propiedades</param>
        /// <param name="resultado">Resultado de la operación</param>
        /// <returns>Si la operación se ha producido exitosamente o no</returns>
        public override bool TryGetMember(GetMemberBinder miembro, out object resultado)
        {
            // TryGetValue returns false for null values, so an existing key holding null is found
            // through ContainsKey: reading it gives null, and only an unknown member fails.
            return TryGetValue(miembro.Name, out resultado) || propiedades.ContainsKey(miembro.Name);
        }

        /// <summary>
        /// Obtiene un evento relacionado a la escritura de propiedades en el objeto
        /// </summary>
        /// <param name="miembro">Evento relacionado a la escritura de una propiedad</param>
        /// <param name="valor">Valor que será asignado por el evento</param>
        /// <returns>Si la operación se ha producido exitosamente o no</returns>
        public override bool TrySetMember(SetMemberBinder miembro, object valor)
        {
            // Always returns true, so assigning any member name through dynamic access creates or
            // updates that key.
            this[miembro.Name] = valor;
            return true;
        }

        /// <summary>
        /// Notifica cualquier cambio en las propiedades del objeto
        /// </summary>
        /// <param name="nombresDePropiedades">Nombre de las propiedades que han sido cambiadas</param>
        public void NotificarCambios(params string[] nombresDePropiedades)
        {
            // Each name raises its own PropertyChanged event; an empty array raises none.
            foreach (var nombre in nombresDePropiedades)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nombre));
        }

        /// <summary>
        /// Inicializa una instancia de la clase <see cref="ObjetoExpansible"/>
        /// </summary>
        public ObjetoExpansible()
        {
            // Keys use the default string comparer, so they are case-sensitive: "Nombre" and
            // "nombre" are separate properties.
            propiedades = new Dictionary<string, object>();
        }
    }
}
