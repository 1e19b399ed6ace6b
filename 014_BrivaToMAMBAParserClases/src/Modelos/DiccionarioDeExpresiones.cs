using BrivaTo.MAMBA.Parser.Clases.Base;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    /// <summary>
    /// Diccionario de Expresiones
    /// </summary>

    public class DiccionarioDeExpresiones : IDictionary<string, Expresión>
    {
        /// <summary>
        /// The map sits behind a concurrent dictionary, so single calls may come from several
        /// threads. The field is not readonly because Cargar swaps in the loaded instance. Both Add
        /// overloads go through TryAdd: a duplicate key keeps the expression already stored and
        /// nothing is thrown, so replacing an entry needs the indexer. Contains and Remove that
        /// take a pair look only at the key, and the value in the pair is never compared.
        /// </summary>
        private ConcurrentDictionary<string, Expresión> ParesClaveValor;

        /// <summary>
        /// Crea un diccionario de expresiones vacío.
        /// </summary>
        public DiccionarioDeExpresiones()
        {
            ParesClaveValor = new ConcurrentDictionary<string, Expresión>();
        }

        /// <summary>
        /// Obtiene el número de elementos que contiene el Diccionario de expresiones.
        /// </summary>
        /// <returns>El número de elementos que contiene el System.Collections.Generic.Dictionary.</returns>

        public int Count
        {
            // Reading Count gives an exact figure at that instant, and it can change right after
            // when other threads write.
            get { return ParesClaveValor.Count; }
        }

        /// <summary>
        /// Obtiene un valor que indica si Diccionario de expresiones es de solo lectura.
        /// </summary>
        /// <returns> true si Diccionario es de solo lectura; de lo contrario, false.</returns>
        public bool IsReadOnly
        {
            // Always false. Every mutating member is supported, and Cargar can replace the whole
            // content.
            get { return false; }
        }

        /// <summary>
        /// Obtiene una colección que contiene las claves del Diccionario de expresiones.
        /// </summary>

        public ICollection<string> Keys
        {
            // The concurrent dictionary returns a copy of the keys taken at the moment of the
            // call. Keys added or removed later do not show up in it, and it cannot be used to
            // edit the map.
            get { return ParesClaveValor.Keys; }
        }

        /// <summary>
        /// Obtiene una colección que contiene los valores del Diccionario de expresiones.
        /// </summary>

        public ICollection<Expresión> Values
        {
            // This is a copy of the values taken at the moment of the call, with the same rules as
            // Keys.
            get { return ParesClaveValor.Values; }
        }

        /// <summary>
        /// Obtiene o establece el elemento con la clave especificada.
        /// </summary>
        /// <param name="clave">La clave del elemento que se va a obtener o establecer.</param>
        /// <returns>El elemento Expresión al que se desea obtener o establecer.</returns>
        public Expresión this[string clave]
        {
            // Reading a missing key throws KeyNotFoundException, so use TryGetValue or ContainsKey
            // when the key may be absent.
            get { return ParesClaveValor[clave]; }
            // Unlike Add, assigning through the indexer inserts or overwrites, so it is the way to
            // replace a cached expression.
            set { ParesClaveValor[clave] = value; }
        }
        /// <summary>
        /// Guarda la serialización del diccionario de expresiones.
        /// </summary>
        /// <param name="flujo">Flujo donde se escribirá la clase serializada.</param>
        public void Guardar(Stream flujo)
        {
            var flujobin = new BinaryFormatter();
            // Only the inner concurrent dictionary is written, not this wrapper, so Cargar must
            // read back exactly that type. Every stored Expresión, and everything it references,
            // must be serializable or Serialize throws.
            flujobin.Serialize(flujo, ParesClaveValor);
        }

        /// <summary>
        /// Carga la serialización del diccionario de expresiones y lo remplaza con el antiguo.
        /// </summary>
        /// <param name="flujo">Flujo donde se encuentra la clase serializada.</param>
        public void Cargar(Stream flujo)
        {
            var flujobin = new BinaryFormatter();
            // Each type name read from the stream is resolved through Expresión.VinculadorDeNodos,
            // which decides what type it maps to.
            flujobin.Binder = new Expresión.VinculadorDeNodos();
            // Reads one object from the current position of the stream. The stream is not rewound,
            // so the caller must position it first.
            var objeto = flujobin.Deserialize(flujo);
            // If the stream holds anything other than a concurrent dictionary of expressions, the
            // call returns without error and the current content stays as it was.
            if (objeto is ConcurrentDictionary<string, Expresión>)
            {
                // The loaded map replaces the old one whole instead of being merged. Enumerators
                // opened earlier keep walking the old map.
                ParesClaveValor = objeto as ConcurrentDictionary<string, Expresión>;
            }
        }

        /// <summary>
        /// Agrega la variable y expresión especificadas al diccionario
        /// </summary>
        /// <param name="clave">La clave del elemento que se va a agregar al diccionario</param>
        /// <param name="expresión">El objeto Expresión que va a agregar al diccionario.</param>
        public void Add(string clave, Expresión expresión) => ParesClaveValor.TryAdd(clave, expresión);

        /// <summary>
        /// Determina si el diccionario contiene una clave especificada.
        /// </summary>
        /// <param name="clave">La clave que se debe buscar.</param>
        /// <returns></returns>
        public bool ContainsKey(string clave) => ParesClaveValor.ContainsKey(clave);

        /// <summary>
        /// Quita la variable con el valor de la clave especificada del Diccionario
        /// </summary>
        /// <param name="clave">La clave del elemento que se va quitar.</param>
        /// <returns></returns>
        public bool Remove(string clave) => ParesClaveValor.TryRemove(clave, out Expresión expresión);

        /// <summary>
        /// Obtiene el valor asociado a la clave especificada.
        /// </summary>
        /// <param name="clave">La clave cuyo valor se desea obtener.</param>
        /// <param name="expresión"> Cuando este método vuelve, contiene el valor asociado con la clave especificada, si la clave se encuentra;De lo contrario, contiene value.</param>
        /// <returns></returns>
        public bool TryGetValue(string clave, out Expresión expresión) => ParesClaveValor.TryGetValue(key: clave, value: out expresión);

        //Interfaz de IDictonary<,>
        /// <summary>
        /// Agrega el elemento especificado a System.Collections.Generic.ICollection<T>.
        /// </summary>
        /// <param name="ítem">Objeto que se va agregar a la ICollection<T>.</param>
        public void Add(KeyValuePair<string, Expresión> ítem) => ParesClaveValor.TryAdd(ítem.Key, ítem.Value);

        /// <summary>
        /// Elimina todos los elementos de System.Collections.Generic.ICollection<T>.
        /// </summary>
        public void Clear() => ParesClaveValor.Clear();

        /// <summary>
        /// Determina si System.Collections.Generic.ICollection<T> contiene un valor específico.
        /// </summary>
        /// <param name="ítem">Objeto que se va buscar en el  System.Collections.Generic.ICollection<T>.</param>
        /// <returns></returns>
        public bool Contains(KeyValuePair<string, Expresión> ítem) => ParesClaveValor.ContainsKey(ítem.Key);

        /// <summary>
        /// Copia los elementos de System.Collections.Generic.ICollection<T> a una matriz
        /// </summary>
        /// <param name="paresDeValoresClave">Matriz unidimensional que es el destino de los elementos copiados desde System.Collections.Generic.ICollection<T>. La matriz debe tener una indexación de base cero.</param>
        /// <param name="índiceDeMatriz">Índice de base cero en la matriz en el que empieza la copia.</param>
        public void CopyTo(KeyValuePair<string, Expresión>[] paresDeValoresClave, int índiceDeMatriz)
        {
            (from cualquierPar in ParesClaveValor
             select cualquierPar).ToArray().CopyTo(paresDeValoresClave, índiceDeMatriz);
        }

        /// <summary>
        /// Quita la primera aparición de un objeto específico de System.Collections.Generic.ICollection<T>.
        /// </summary>
        /// <param name="ítem">Objeto que se va quitar del System.Collections.Generic.ICollection<T>.</param>
        /// <returns></returns>
        public bool Remove(KeyValuePair<string, Expresión> ítem) => ParesClaveValor.TryRemove(ítem.Key, out Expresión expresión);

        /// <summary>
        /// Devuelve un enumerador que recorre la colección System.Collections.Generic.ICollection<T> .
        /// </summary>
        /// <returns> Un System.Collections.Generic.IEnumerator<T>  que se puede usar para recorrer la colección.</returns>
        public IEnumerator<KeyValuePair<string, Expresión>> GetEnumerator() => ParesClaveValor.GetEnumerator();

        /// <summary>
        /// Devuelve un enumerador que itera en una colección.
        /// </summary>
        /// <returns> Un System.Collections.IEnumerator que se puede usar para recorrer la colección.</returns>
        IEnumerator IEnumerable.GetEnumerator() => ParesClaveValor.GetEnumerator();
    }

    /// <summary>
    /// Diccionario de variables.
    /// </summary>
    public class DiccionarioDeValores : IDictionary<string, Valor>
    {
        /// <summary>
        /// Backed by a plain Dictionary, so it has no thread safety of its own and keeps the usual
        /// Dictionary rules. Add with a key already present throws. Contains or Remove with a pair
        /// match both key and value, using the default comparer for Valor. The Add overloads that
        /// take a string or a decimal wrap the value in ValorDeCadena or ValorNuméricoDecimal
        /// before storing it.
        /// </summary>
        private readonly IDictionary<string, Valor> ParesClaveValor;

        /// <summary>
        /// Crea un diccionario de variables vacío.
        /// </summary>
        public DiccionarioDeValores()
        {
            ParesClaveValor = new Dictionary<string, Valor>();
        }

        /// <summary>
        /// Obtiene el número de elementos que contiene el Diccionario de variables.
        /// </summary>
        /// <returns>El número de elementos que contiene el System.Collections.Generic.Dictionary.</returns>

        public int Count
        {
            get { return ParesClaveValor.Count; }
        }

        /// <summary>
        /// Obtiene un valor que indica si Diccionario de variables es de solo lectura.
        /// </summary>
        /// <returns> true si Diccionario es de solo lectura; de lo contrario, false.</returns>
        public bool IsReadOnly
        {
            // A Dictionary always answers false here.
            get { return ParesClaveValor.IsReadOnly; }
        }

        /// <summary>
        /// Obtiene una colección que contiene las claves del Diccionario de variables.
        /// </summary>
        public ICollection<string> Keys
        {
            get { return ParesClaveValor.Keys; }
        }

        /// <summary>
        /// Obtiene una colección que contiene los valores del Diccionario de variables.
        /// </summary>

        public ICollection<Valor> Values
        {
            get { return ParesClaveValor.Values; }
        }

        /// <summary>
        /// Obtiene o establece el elemento con la clave especificada.
        /// </summary>
        /// <param name="clave">La clave del elemento que se va a obtener o establecer.</param>
        /// <returns>El elemento Valor al que se desea obtener o establecer.</returns>
        public Valor this[string clave]
        {
            get
            {
                // A missing key throws KeyNotFoundException.
                return ParesClaveValor[clave];
            }
            set
            {
                // Assigning null removes the key instead of storing null. Removing a key that is
                // not present is silently ignored.
                if (value is null)
                {
                    Remove(clave);

                }
                else
                {
                    // Inserts or overwrites, so unlike Add, a key already present is not an error.
                    ParesClaveValor[clave] = value;
                }
            }
        }

        /// <summary>
        /// Agrega la variable y valor especificados al diccionario
        /// </summary>
        /// <param name="variable">La clave del elemento que se va a agregar al diccionario</param>
        /// <param name="valor">El objeto Valor que va a agregar al diccionario.</param>
        public void Add(string variable, string valor) => Add(variable, new ValorDeCadena { Valor = valor });

        /// <summary>
        /// Agrega la variable y valor especificados al diccionario
        /// </summary>
        /// <param name="variable">La clave del elemento que se va a agregar al diccionario</param>
        /// <param name="valor">El objeto Valor que va a agregar al diccionario.</param>
        public void Add(string variable, decimal valor) => Add(variable, new ValorNuméricoDecimal { Valor = valor });

        /// <summary>
        /// Agrega la variable y valor especificados al diccionario
        /// </summary>
        /// <param name="variable">La clave del elemento que se va a agregar al diccionario</param>
        /// <param name="value">El objeto Valor que va a agregar al diccionario.</param>
        public void Add(string variable, Valor value) => ParesClaveValor.Add(variable, value);

        /// <summary>
        /// Determina si el diccionario contiene una clave especificada.
        /// </summary>
        /// <param name="clave">La clave que se debe buscar.</param>
        /// <returns></returns>
        public bool ContainsKey(string clave) => ParesClaveValor.ContainsKey(clave);

        /// <summary>
        /// Quita la variable con el valor de la clave especificada del Diccionario
        /// </summary>
        /// <param name="clave">La clave del elemento que se va quitar.</param>
        /// <returns></returns>
        public bool Remove(string clave) => ParesClaveValor.Remove(clave);

        /// <summary>
        /// Obtiene el valor asociado a la clave especificada.
        /// </summary>
        /// <param name="clave">La clave cuyo valor se desea obtener.</param>
        /// <param name="valor"> Cuando este método vuelve, contiene el valor asociado con la clave especificada, si la clave se encuentra;De lo contrario, contiene value.</param>
        /// <returns></returns>
        public bool TryGetValue(string clave, out Valor valor) => ParesClaveValor.TryGetValue(clave, out valor);

        //Interfaz de IDictonary<,>
        /// <summary>
        /// Agrega el elemento especificado a System.Collections.Generic.ICollection<T>.
        /// </summary>
        /// <param name="ítem">Objeto que se va agregar a la ICollection<T>.</param>
        public void Add(KeyValuePair<string, Valor> ítem) => ParesClaveValor.Add(ítem);

        /// <summary>
        /// Elimina todos los elementos de System.Collections.Generic.ICollection<T>.
        /// </summary>
        public void Clear() => ParesClaveValor.Clear();

        /// <summary>
        /// Determina si System.Collections.Generic.ICollection<T> contiene un valor específico.
        /// </summary>
        /// <param name="ítem">Objeto que se va buscar en el  System.Collections.Generic.ICollection<T>.</param>
        /// <returns></returns>
        public bool Contains(KeyValuePair<string, Valor> ítem) => ParesClaveValor.Contains(ítem);

        /// <summary>
        /// Copia los elementos de System.Collections.Generic.ICollection<T> a una matriz
        /// </summary>
        /// <param name="paresDeValoresClave">Matriz unidimensional que es el destino de los elementos copiados desde System.Collections.Generic.ICollection<T>. La matriz debe tener una indexación de base cero.</param>
        /// <param name="índiceDeMatriz">Índice de base cero en la matriz en el que empieza la copia.</param>
        public void CopyTo(KeyValuePair<string, Valor>[] paresDeValoresClave, int índiceDeMatriz) => ParesClaveValor.CopyTo(paresDeValoresClave, índiceDeMatriz);

        /// <summary>
        /// Quita la primera aparición de un objeto específico de System.Collections.Generic.ICollection<T>.
        /// </summary>
        /// <param name="ítem">Objeto que se va quitar del System.Collections.Generic.ICollection<T>.</param>
        /// <returns></returns>
        public bool Remove(KeyValuePair<string, Valor> ítem) => ParesClaveValor.Remove(ítem);

        /// <summary>
        /// Devuelve un enumerador que recorre la colección System.Collections.Generic.ICollection<T> .
        /// </summary>
        /// <returns> Un System.Collections.Generic.IEnumerator<T>  que se puede usar para recorrer la colección.</returns>
        public IEnumerator<KeyValuePair<string, Valor>> GetEnumerator() => ParesClaveValor.GetEnumerator();
        
        /// <summary>
        /// Devuelve un enumerador que itera en una colección.
        /// </summary>
        /// <returns> Un System.Collections.IEnumerator que se puede usar para recorrer la colección.</returns>
        IEnumerator IEnumerable.GetEnumerator() => ParesClaveValor.GetEnumerator();
    }
}
