using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    /// <summary>
    /// Clase que encapsula el árbol de nodos generado mediante el interprete.
    /// </summary>
    public class Expresión
    {
        /// <summary>
        /// Referencia a la raíz del árbol de evaluación.
        /// </summary>
        private Nodo _árbolDeExpresión;
        /// <summary>
        /// Contiene una referencia a la raíz del árbol.
        /// </summary>
        public Nodo ÁrbolDeExpresión
        {
            get { return _árbolDeExpresión; }
            set { _árbolDeExpresión = value; }
        }

        /// <summary>
        /// Realiza la serialización de la expresión activa.
        /// </summary>
        /// <param name="flujo">Flujo de salida en el que se guardará la expresión.</param>
        public void Save(Stream flujo)
        {
            BinaryFormatter binary = new BinaryFormatter();
            binary.Serialize(flujo, ÁrbolDeExpresión);
        }

        /// <summary>
        /// Reconstruye la serialización de la expresión indica en el <see cref="Stream"/>.
        /// </summary>
        /// <param name="flujo">El stream donde se encuentra la serialización de la expresión.</param>
        public void Load(Stream flujo)
        {
            BinaryFormatter binary = new BinaryFormatter();
            binary.Binder = new VinculadorDeNodos();
            if (binary.Deserialize(flujo) is Nodo expresiónSerializada)
            {
                ÁrbolDeExpresión = expresiónSerializada;
            }
        }

        /// <summary>
        /// Representación de la clase en un objeto que no esta asociado a un árbol de expresiones.
        /// </summary>
        public Expresión() { }

        /// <summary>
        /// Representación de la clase con un árbol.
        /// </summary>
        /// <param name="árbol">Árbol que deseas encapsular en la clase.</param>
        public Expresión(Nodo árbol)
        {
            ÁrbolDeExpresión = árbol;
        }

        /// <summary>
        /// Limita los tipos que se pueden reconstruir a los propios del árbol de expresiones.
        /// </summary>
        internal sealed class VinculadorDeNodos : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type tipo = Type.GetType(typeName + ", " + assemblyName, false);
                if (tipo == null || !EsPermitido(tipo))
                    throw new SerializationException("Tipo no permitido: " + typeName);
                return tipo;
            }

            private static bool EsPermitido(Type tipo)
            {
                if (tipo.IsArray) return EsPermitido(tipo.GetElementType());
                if (tipo.IsPrimitive || tipo == typeof(string) || tipo == typeof(decimal)) return true;
                bool espacioPermitido = tipo.Assembly == typeof(Nodo).Assembly
                    || (tipo.IsGenericType && tipo.Namespace == "System.Collections.Generic");
                if (!espacioPermitido) return false;
                return !tipo.IsGenericType || tipo.GetGenericArguments().All(EsPermitido);
            }
        }
    }
}
