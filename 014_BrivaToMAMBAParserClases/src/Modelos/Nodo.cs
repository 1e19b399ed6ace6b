using BrivaTo.MAMBA.Parser.Clases.Base;
using System;
using System.Runtime.Serialization;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    /// <summary>
    /// Clase que representa un nódo dentro del árbol utilizado para evaluar una expresión.
    /// </summary>
    [Serializable]
    public class Nodo
    {
        /// <summary>
        /// Referencia al operador que puede contener este nodo.
        /// </summary>
        private readonly Operador _operador;
        /// <summary>
        /// Referencia al primer nodo.
        /// </summary>
        private readonly Nodo _nodo1;
        /// <summary>
        /// Referencia al segundo nodo.
        /// </summary>
        private readonly Nodo _nodo2;
        /// <summary>
        /// Contiene el tamaño actual del nodo, en otras palabras, la cantidad de argumentos de este.
        /// </summary>
        private readonly int _tamaño;
        /// <summary>
        /// Contiene la "clasificación" o rol que un nodo desempeña en el árbol de expresión.
        /// </summary>
        private readonly TipoDeNodo _nodoTipo;
        /// <summary>
        /// Reverencia al objeto que contiene el valor resultante actual del nodo.
        /// </summary>
        [NonSerialized]
        private Valor _valor;
        /// <summary>
        /// Valor constante de un nodo con tipo <see cref="TipoDeNodo.Value"/>.
        /// </summary>
        [OptionalField]
        private readonly decimal _constante;
        /// <summary>
        /// Referencia a una variable u operador que representa parte de un nodo.
        /// </summary>
        private readonly string _porción;

        /// <summary>
        /// Constructor para nodos que cuenta con operador de dos argumentos.
        /// </summary>
        /// <param name="op">Operador que indica que tipo de acción realizará el nodo</param>
        /// <param name="arg1">Primer Nodo que se usará en el cálculo</param>
        /// <param name="arg2">Segundo Nodo que se usará en el cálculo</param>
        internal Nodo(Operador op, Nodo arg1, Nodo arg2)
        {
            // Binary node: both children are stored as given, without null checks, and the size is
            // fixed at 2 whatever Argumentos the operator declares.
            _nodo2 = arg2;
            _nodo1 = arg1;
            _operador = op;
            _tamaño = 2;
            _nodoTipo = TipoDeNodo.Expression;
        }

        /// <summary>
        /// Constructor para nodos que cuenta con operador de un argumento.
        /// </summary>
        /// <param name="op">Operador que indica que tipo de acción realizará el nodo.</param>
        /// <param name="arg1">Nodo que se usará en el cálculo.</param>
        internal Nodo(Operador op, Nodo arg1)
        {
            // Unary node: the second child stays null and the size is 1, so code reading Nodo2
            // must check Tamaño first.
            _nodo1 = arg1;
            _operador = op;
            _tamaño = 1;
            _nodoTipo = TipoDeNodo.Expression;
        }

        /// <summary>
        /// Constructor para un nodo con tipo <see cref="TipoDeNodo.Variable"/>/>.
        /// </summary>
        /// <param name="variable">La cadena que incluye a la variable.</param>
        internal Nodo(string variable)
        {
            // Variable node: the operator, both children and the value stay null, and the size
            // stays 0.
            _porción = variable;
            _nodoTipo = TipoDeNodo.Variable;
        }

        /// <summary>
        /// Constructor para un nodo con tipo <see cref="TipoDeNodo.Value"/>.
        /// </summary>
        /// <param name="value">El valor del nodo.</param>
        internal Nodo(decimal value)
        {
            // The constant is kept twice: _valor is skipped by serialization, so _constante is the
            // copy that survives it and is used to rebuild _valor.
            _valor = new ValorNuméricoDecimal() {Valor = value};
            _constante = value;
            _nodoTipo = TipoDeNodo.Value;
        }

        /// <summary>
        /// Runs after deserialization because _valor comes back null. Only Value nodes get it
        /// rebuilt from _constante; Variable and Expression nodes keep a null value until something
        /// assigns one. If the stream has no _constante, it is read as 0.
        /// </summary>
        [OnDeserialized]
        private void AlDeserializar(StreamingContext contexto)
        {
            // For example, a node built with 3.5 comes back with a new ValorNuméricoDecimal
            // holding 3.5, not the object it had before.
            if (_nodoTipo == TipoDeNodo.Value)
                _valor = new ValorNuméricoDecimal() {Valor = _constante};
        }

        /// <summary>
        /// Propiedad que devuelve la referencia al operador asociado al nodo.
        /// </summary>
        internal Operador Operador => _operador;

        /// <summary>
        /// Propiedad para obtener o modificar el valor del nodo.
        /// </summary>
        internal Valor Valor
        {
            // The setter can replace the value of a Value node too, but _constante does not
            // change, so after a round trip through serialization the node holds its original
            // constant again.
            get => _valor;
            set => _valor = value;
        }

        /// <summary>
        /// Propiedad para obtener la porción de hilera que contiene el nodo.
        /// </summary>
        internal string Porción => _porción;

        /// <summary>
        /// Propiedad para obtener el tamaño del nodo.
        /// </summary>
        internal int Tamaño => _tamaño;

        /// <summary>
        /// Propiedad para obtener el tipo de nodo.
        /// </summary>
        internal TipoDeNodo NodoTipo => _nodoTipo;

        /// <summary>
        /// Propiedad para obtener el nodo que es el primer argumento del mismo.
        /// </summary>
        internal Nodo Nodo1 => _nodo1;

        /// <summary>
        /// Propiedad para obtener el nodo que es el segundo argumento del mismo.
        /// </summary>
        internal Nodo Nodo2 => _nodo2;
    }
}
