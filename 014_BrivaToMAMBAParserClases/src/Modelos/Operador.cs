using System;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    /// <summary>
    /// Clase que contiene la información necesaria para el uso de un operador dentro de la evaluación de expresiones matemáticas.
    /// </summary>
    [Serializable]
    public class Operador
    {
        /// <summary>
        /// Delegado para el empleo del operador y su uso en el evaluador.
        /// </summary>
        public delegate decimal Evaluador(EvaluadorDeExpresiones evaluador, Nodo argumento1, Nodo argumento2);

        /// <summary>
        /// Referencia a la implementación actual del operador.
        /// </summary>
        private readonly Evaluador _evaluación;
        /// <summary>
        /// Contiene el orden de precedencia relacionado con el operador.
        /// </summary>
        private readonly int _precedencia;
        /// <summary>
        /// Contiene la cadena o símbolo relacionado con el operador.
        /// </summary>
        private readonly string _símbolo;
        /// <summary>
        /// Contiene la cantidad de argumentos usados por el operador.
        /// </summary>
        private readonly int _argumentos;


        /// <summary>
        /// Delegado que indica el tipo de evaluador de este operador.
        /// </summary>
        public Evaluador Evaluación
        {
           // May be null if a null delegate was passed to the constructor.
           get { return _evaluación; }
        }

        /// <summary>
        /// Contiene el orden de precedencia relacionado con el operador.
        /// </summary>
        public int Precedencia
        {
            get { return _precedencia; }
        }

        /// <summary>
        /// Contiene la cadena o símbolo relacionado con el operador.
        /// </summary>
        public string Símbolo
        {
            get { return _símbolo; }
        }

        /// <summary>
        /// Contiene la cantidad de argumentos usados por el operador.
        /// </summary>
        public int Argumentos
        {
            get { return _argumentos; }
        }

        /// <summary>
        /// Constructor de la clase que precisa de 4 argumentos para construir un objeto utilizable.
        /// </summary>
        /// <param name="operador">Cadena que representa el operador.</param>
        /// <param name="argumentos">Cantidad de argumentos del operador.</param>
        /// <param name="precedencia">Nivel de precedencia del operador.</param>
        /// <param name="evaluador">Delegado que representa la implementación del operador.</param>
        public Operador(string operador, int argumentos, int precedencia, Evaluador evaluador)
        {
            // The fields end up with the constructor arguments exactly as passed; nothing is
            // validated, so a null symbol or delegate is stored as is.
            _precedencia = Int32.MaxValue;
            _símbolo = string.Empty;
            _símbolo = operador;
            _argumentos = argumentos;
            _precedencia = precedencia;
            _evaluación = evaluador;
        }
    }
}
