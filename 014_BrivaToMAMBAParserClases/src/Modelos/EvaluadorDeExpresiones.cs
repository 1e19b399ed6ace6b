/*
 * Evaluates text expressions to decimal results and caches each parsed tree in an expression
 * dictionary keyed by its exact source text. Evaluar(string) checks that cache first, and on a
 * miss asks EvaluadorDeÁrbol to parse the text. It then walks the tree with the internal
 * Evaluar(Nodo), which returns value nodes directly, resolves variables through
 * DiccionarioDeValores, and hands every other node to its operator's delegate, which calls back
 * into this evaluator for the children. A variable whose value is text is treated as a nested
 * expression that is parsed, cached and evaluated in turn. The constructor must create
 * EvaluadorÁrbol before it assigns Cultura, because the Cultura setter writes through to it.
 */
using BrivaTo.MAMBA.Parser.Clases.Base;
using BrivaTo.MAMBA.Parser.Clases.Modelos;
using BrivaTo.MAMBA.Parser.Recursos;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{

    /// <summary>
    /// Evaluador de expresiones en tiempo real.
    /// </summary>
    public class EvaluadorDeExpresiones
    {
        /// <summary>
        /// Parser that turns text into Expresión trees; the RequiereParéntesis,
        /// MultiplicaciónImplícita and Cultura settings are forwarded to it.
        /// </summary>
        private readonly EvaluadorDeÁrbol EvaluadorÁrbol;
        private readonly IDictionary<string, Operador> TablaDeOperadores;
        private readonly IDictionary<string, decimal> TablaDeConstantes;
        /// <summary>
        /// Length of the longest operator symbol, computed in the constructor; for example, a
        /// one-character symbol and a two-character symbol give 2.
        /// </summary>
        private readonly int MáximaLongitudCadenaOperador;
        private readonly DiccionarioDeValores diccionarioDeValores;
        private readonly DiccionarioDeExpresiones DiccionarioDeEcuacionesAlmacenadas;

        /// <summary>
        /// Assigned only through the Cultura setter, so it always holds a culture that passed the
        /// separator checks.
        /// </summary>
        private CultureInfo cultura;

        /// <summary>
        /// Patrón de expresión regular que reconoce un operador general (aritmético, de comparación o lógico).
        /// </summary>
        public const string PatrónDeOperadoresGeneral = @"[-+*/^=≠≤≥&|]";

        /// <summary>
        /// Uso de paréntesis obligatorios.
        /// </summary>
        /// <remarks> Por defecto es true.</remarks>
        public bool RequiereParéntesis
        {
            get { return EvaluadorÁrbol.RequiereParéntesis; }
            set { EvaluadorÁrbol.RequiereParéntesis = value; }
        }

        /// <summary>
        /// Multiplicación implícita.
        /// </summary>
        /// <remarks> Por defecto es true.</remarks>
        public bool MultiplicaciónImplícita
        {
            get { return EvaluadorÁrbol.MultiplicaciónImplícita; }
            set { EvaluadorÁrbol.MultiplicaciónImplícita = value; }
        }

        /// <summary>
        /// Obtiene el diccionario de variables
        /// </summary>
        public DiccionarioDeValores DiccionarioDeValores
        {
            get { return diccionarioDeValores; }
        }

        /// <summary>
        /// Obtiene el diccionario de expresiones en caché.
        /// </summary>
        public DiccionarioDeExpresiones ExpresionesEnCaché { get { return DiccionarioDeEcuacionesAlmacenadas; } }

        /// <summary>
        /// Cultura propia de la expresión.
        /// </summary>
        public CultureInfo Cultura
        {
            get
            {
                return cultura;
            }
            set
            {
                // Rejects null, an empty decimal separator, and a CurrencyGroupSeparator equal to
                // NumberDecimalSeparator; any of these would leave number text ambiguous to parse.
                if (value is null)
                    throw new ArgumentNullException(Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_CulturaNula);
                if (value.NumberFormat.NumberDecimalSeparator == "")
                    throw new ArgumentOutOfRangeException(string.Format(Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_SeparadorDecimalNoSoportado,
                        value.Name));
                if (value.NumberFormat.CurrencyGroupSeparator == value.NumberFormat.NumberDecimalSeparator)
                    throw new ArgumentOutOfRangeException(string.Format(Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_MismoSeparadorEnDecimalesYMillares,
                        value.Name));
                cultura = value;
                // Keeps the parser and the evaluator on the same culture, so numbers are read and
                // converted the same way.
                EvaluadorÁrbol.Cultura = cultura;
            }
        }

        /// <summary>
        /// Método interno de evaluación de árboles.
        /// </summary>
        /// <param name="árbolDeExpresión"></param>
        /// <returns></returns>
        internal decimal Evaluar(Nodo árbolDeExpresión)
        {
            switch (árbolDeExpresión.NodoTipo)
            {
                case TipoDeNodo.Value:
                    // A literal converts without a culture argument, unlike variable values, which
                    // use cultura.
                    return árbolDeExpresión.Valor.ToDecimal();
                case TipoDeNodo.Variable:
                    Valor obtenerValor = ObtenerValorDeVariable(árbolDeExpresión);
                    {
                        // If the variable's text is already a cache key, the cached tree is
                        // evaluated and the store and parse steps below are skipped.
                        if (obtenerValor.Tipos == TiposDeValor.Cadena && this.ExpresionesEnCaché.ContainsKey(obtenerValor.ToString(cultura))) return EvaluarExpresión(this.ExpresionesEnCaché[obtenerValor.ToString(cultura)]);
                    }
                    if (obtenerValor.Tipos == TiposDeValor.Constante) return obtenerValor.ToDecimal(cultura);
                    // Any non-constant value is written back under the variable name in its string
                    // form, replacing the Valor that was stored there.
                    DiccionarioDeValores[árbolDeExpresión.Porción] = new ValorDeCadena { Valor = obtenerValor.ToString(cultura) };
                    string parámetroDeVariable = obtenerValor.ToString(cultura);
                    var evaluadorÁrbol = EvaluadorÁrbol.Evaluar(parámetroDeVariable);
                    // The add is a TryAdd, so if the key already exists the cached tree is kept.
                    ExpresionesEnCaché.Add(parámetroDeVariable, evaluadorÁrbol);
                    return EvaluarExpresión(evaluadorÁrbol);
            }

            // Any node that is neither a value nor a variable is taken as an operator; its
            // delegate receives this evaluator and both child nodes, so recursion flows back
            // through this method.
            return árbolDeExpresión.Operador.Evaluación.Invoke(this, árbolDeExpresión.Nodo1, árbolDeExpresión.Nodo2);
        }

        private Valor ObtenerValorDeVariable(Nodo nodo)
        {
            Valor guardarValor;
            // A valid Valor already on the node is returned without a lookup. Otherwise the name
            // in Porción must exist in DiccionarioDeValores, or an evaluator exception naming it
            // is thrown.
            if ((nodo.Valor is null) || (nodo.Valor.Tipos == TiposDeValor.Inválido))
            {
                if (!DiccionarioDeValores.TryGetValue(nodo.Porción, out guardarValor))
                {
                    throw new ExcepcionesDelEvaluador(string.Format(Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_SinValorAsignado, nodo.Porción));
                }
                // The value is cached on the node, so later walks of this same tree reuse it
                // instead of reading the dictionary again.
                nodo.Valor = guardarValor;
            }

            else guardarValor = nodo.Valor;
            return guardarValor;
        }

        /// <summary>
        /// Evalúa una ecuación parámetrada
        /// </summary>
        /// <param name="cadena">Ecuación por procesar</param>
        /// <returns>Devuelve el resultado de la evualación</returns>
        public decimal Evaluar(string cadena)
        {

            if (string.IsNullOrWhiteSpace(cadena))
                throw new ExcepcionesDelEvaluador(Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ArgumentoNuloOVacío);

            try
            {
                decimal resultado;
                // Cache keys are the exact input text, so "a+b" and "a + b" are stored as separate
                // entries.
                if (this.ExpresionesEnCaché.TryGetValue(cadena, out var expresión))
                {

                    resultado = EvaluarExpresión(expresión);
                }
                else
                {
                    expresión = EvaluadorÁrbol.Evaluar(cadena);
                    resultado = EvaluarExpresión(expresión);
                    // The tree is cached only after evaluation succeeds; if parsing or evaluation
                    // throws, nothing is stored.
                    ExpresionesEnCaché.Add(cadena, expresión);
                }
                return resultado;

            }
            catch (Exception e)
            {

                // Every failure, including parse errors and missing variables, is rethrown as
                // ExcepcionesDelEvaluador carrying only the original message.
                throw new ExcepcionesDelEvaluador(e.Message);
            }

        }

        /// <summary>
        /// Evalúa la expresión proporcionada por la expresión como parámetro.
        /// </summary>
        /// <param name="expresión"></param>
        /// <returns></returns>
        public decimal EvaluarExpresión(Expresión expresión)
        {
            return Evaluar(expresión.ÁrbolDeExpresión);
        }

        /// <summary>
        /// Evaluador predeterminado.
        /// </summary>
        public EvaluadorDeExpresiones()
        {
            Operadores OperadoresPropios = new Operadores();
            this.diccionarioDeValores = new DiccionarioDeValores();
            this.DiccionarioDeEcuacionesAlmacenadas = new DiccionarioDeExpresiones();
            TablaDeOperadores = new Dictionary<string, Operador>();
            // Named constants handed to the parser; "True" and "False" map to 1 and 0.
            TablaDeConstantes = new Dictionary<string, decimal>() {
                { "Euler", 2.71828182845904m },
                { "Pi", (decimal)Math.PI },
                { "NaN", decimal.MaxValue },
                { "True", decimal.One },
                { "False", decimal.Zero }
            };
            // Each symbol indexes its operator, so a later operator with the same symbol
            // overwrites an earlier one.
            foreach (Operador operador in OperadoresPropios.TodosLosOperadores)
            {
                string cadena = operador.Símbolo;
                if (cadena.Length > MáximaLongitudCadenaOperador)
                    MáximaLongitudCadenaOperador = cadena.Length;
                TablaDeOperadores[cadena] = operador;
            }
            EvaluadorÁrbol = new EvaluadorDeÁrbol(TablaDeOperadores, TablaDeConstantes)
            {
                MultiplicaciónImplícita = true,
                RequiereParéntesis = true
            };
            // Routing through the property runs the separator checks and also sets the parser's
            // culture.
            Cultura = CultureInfo.InvariantCulture;
        }
    }
}
