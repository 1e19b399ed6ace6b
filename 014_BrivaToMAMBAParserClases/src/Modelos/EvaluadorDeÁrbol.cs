using NLog;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Parser.Clases.Modelos
{
    /// <summary>
    /// Clase que evalua expresiones en base a un <see cref="ÁrbolDeExpresión"/> el cual es una construcción de nodos <see cref="Nodo"/> 
    /// que poseen una jerarquía descendente de precedencia
    /// </summary>
	public class EvaluadorDeÁrbol
    {
		/// <summary>
		/// Logger para la trazabilidad de errores
		/// </summary>
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Diccionario de operadores
		/// </summary>
		private readonly IDictionary<string, Operador> _operadores;
		/// <summary>
		/// Diccionario de constantes
		/// </summary>
		private readonly IDictionary<string, decimal> _constantes;
		/// <summary>
		/// Tamaño del mas grande operador
		/// </summary>
		private readonly int _tamañoMaximo;

        /// <summary>
        /// Activa/Desactiva la obligatoriedad de la existencia de paréntesis para delimitar un argumento después de un operador.
        /// </summary>
		public bool RequiereParéntesis
		{
			get { return _requiereParéntesis; }
			set { _requiereParéntesis = value; }
		}
		/// <summary>
		/// Contiene el valor que indica si el evaluador exige paréntesis después de un operador.<para>El valor predeterminado es <see langword="false"/>.</para>
		/// </summary>
		private bool _requiereParéntesis;
		/// <summary>
        /// Activa/Desactiva la multiplicación implícita.
        /// </summary>
		public bool MultiplicaciónImplícita
		{
			get { return _multiplicaciónImplícita; }
			set { _multiplicaciónImplícita = value; }
		}
		/// <summary>
		/// Contiene el valor que indica si no se considera multiplicación implícita, es decir, sin operador de multiplicación "*", ejemplo: "2(3)" es evaluado como "2*(3)".<para>El valor predeterminado es <see langword="false"/>.</para>
		/// </summary>
		private bool _multiplicaciónImplícita;

		/// <summary>
		/// Contiene una referencia de <see cref="CultureInfo"/> que se emplea para los cálculos.
		/// </summary>
		private CultureInfo _cultura;
		/// <summary>
		/// Contiene una referencia de <see cref="CultureInfo"/> que se emplea para los cálculos.
		/// </summary>
		public CultureInfo Cultura
		{
			get { return _cultura; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_CulturaNula);
				}
								
				if (value.NumberFormat.NumberDecimalSeparator == "")
				{
					throw new ArgumentOutOfRangeException(
					string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_SeparadorDecimalNoSoportado, value.Name));
				}

				if (value.NumberFormat.CurrencyGroupSeparator ==
				    value.NumberFormat.NumberDecimalSeparator)
				{
					throw new ArgumentOutOfRangeException(string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_MismoSeparadorEnDecimalesYMillares, value.Name));
				}
	
				_cultura = value;
			}
		}

		/// <summary>
        /// Valida la sintaxis de la expresión.
        /// </summary>
        /// <param name="expresión">Cadena a evaluar</param>
        /// <exception cref="ExcepcionesDelEvaluador"></exception>
        private void ValidaciónDeExpresión(string expresión)
        {
            int i = 0;
            int longitud = expresión.Length;
            if (!ValidaciónDeParéntesis(expresión))
            {
                throw new ExcepcionesDelEvaluador(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ParéntesisNoCoincidentes);
            }
            while (i < longitud)
            {
                try
                {
                    string token = DetectorDeCoincidencias(expresión, i);
                    if (token != null)
                    {
                        int tamañoActual = token.Length;
                        i += tamañoActual;
                        if (RequiereParéntesis)
                        {
                            if (!esOperadorDeDosArgumentos(token)
                                && !(token == "-") && expresión[i] != '(')
                            {
                                throw new ExcepcionesDelEvaluador(
                                    string.Format(
                                        Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ParéntesisRequeridos,
                                        expresión.Substring(i - tamañoActual)));
                            }
                        }

                        string token2 = DetectorDeCoincidencias(expresión, i);
                        if (token2 != null && esOperadorDeDosArgumentos(token2) && !token2.Equals(",") && !token2.Equals("-"))
                        {
                            throw new ExcepcionesDelEvaluador(
                                string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ErrorDeSintáxis,
                                    expresión.Substring(i - tamañoActual)));
                        }
                    }
                    else
                    {
                        if (!ValidaFormatoID(expresión[i]) && !ValidaFormatoDecimal(expresión[i]) &&
                            !ValidaFormatoCaracteres(expresión[i]))
                        {
                            throw new ExcepcionesDelEvaluador(
                                string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ErrorDeSintáxis,
                                    expresión.Substring(i)));
                        }
                        i++;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    i++;
                }
            }
        }
                
        /// <summary>
        /// Pre-rocesa las expresiones integrando los paréntesis necesarios para una multiplicación implícita.
        /// </summary>
        /// <param name="expresión">Cadena con la expresión que se desea interpretar.</param>
        /// <returns>Cadena con la misma expresión, con los paréntesis necesarios para la multiplicación implícita.</returns>
        private string EvaluaciónImplícita(string expresión)
        {
            if (_multiplicaciónImplícita == false)
            {
                return expresión;
            }

            int i = 0;
            int contadorCorrimientos = 0;
            string coincidencia = null;
            StringBuilder nuevaExpresión = new StringBuilder(expresión);
            int tamañoExpresión = expresión.Length;
            while (i < tamañoExpresión)
            {
                try
                {
                    coincidencia = DetectorDeCoincidencias(expresión, i);
                    if (coincidencia != null && !esOperadorDeDosArgumentos(coincidencia) && i - 1 >= 0
                        && ValidaFormatoID(expresión[i - 1]))
                    {
                        nuevaExpresión.Insert(i + contadorCorrimientos, "*");
                        contadorCorrimientos++;
                    }
                    else if (ValidaFormatoID(expresión[i]) && i - 1 >= 0
                        && ValidaFormatoDecimal(expresión[i - 1]))
                    {
                        nuevaExpresión.Insert(i + contadorCorrimientos, "*");
                        contadorCorrimientos++;
                    }
                    else if (expresión[i] == '(' && i - 1 >= 0
                        && ValidaFormatoDecimal(expresión[i - 1]))
                    {
                        nuevaExpresión.Insert(i + contadorCorrimientos, "*");
                        contadorCorrimientos++;
                    }
                    else if (ValidaFormatoID(expresión[i]) && i - 1 >= 0
                        && expresión[i - 1] == ')')
                    {
                        nuevaExpresión.Insert(i + contadorCorrimientos, "*");
                        contadorCorrimientos++;
                    }
                    else if (expresión[i] == '(' && i - 1 >= 0
                        && expresión[i - 1] == ')')
                    {
                        nuevaExpresión.Insert(i + contadorCorrimientos, "*");
                        contadorCorrimientos++;
                    }
                    else if (expresión[i] == '(' && i - 1 >= 0
                        && ValidaFormatoID(expresión[i - 1]) &&
                            BackTrack(expresión.Substring(0, i)) == null)
                    {
                        nuevaExpresión.Insert(i + contadorCorrimientos, "*");
                        contadorCorrimientos++;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(new LogEventInfo()
                    {
                        Message = string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ErrorEnMétodo, nameof(EvaluaciónImplícita)),
                        Properties ={{nameof(ex) ,ex }}
                    });
                }

                if (coincidencia != null)
                {
                    i += coincidencia.Length;
                }
                else
                {
                    i++;
                }

                coincidencia = null;
            }

            return nuevaExpresión.ToString();
        }

        /// <summary>
        /// Pre-procesa la cadena en busca de la letra "e" utilizada en notación científica, que se reemplaza por una potencia de 10 ("1.5e3" pasa a ser "1.5*10^3").
        /// </summary>
        /// <param name="expresión">Cadena con la expresión que se desea interpretar.</param>
        /// <returns>Cadena con la misma expresión, con la letra "e" de la notación científica reemplazada.</returns>
		private string ParseE(string expresión)
		{
			int i, contadorCorrimientos, longitud;
			StringBuilder nuevaExpresión = new StringBuilder(expresión);
			for (i = contadorCorrimientos = 0, longitud = expresión.Length; i < longitud; i++)
			{
				try
				{
					if (expresión[i] == 'e' && i - 1 >= 0 && char.IsDigit(expresión[i - 1]))
					{
						if ((i + 1 < longitud && char.IsDigit(expresión[i + 1]))
							|| (i + 2 < longitud && (expresión[i + 1] == '-' || expresión[i + 1] == '+') && char.IsDigit(expresión[i + 2])))
						{
							nuevaExpresión[i + contadorCorrimientos] = '*';
							nuevaExpresión.Insert(i + contadorCorrimientos + 1, "10^");
							contadorCorrimientos += 3;
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Error(new LogEventInfo()
					{
						Message = string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ErrorEnMétodo,nameof(ParseE)),
						Properties = { { nameof(ex), ex } }
					}
					);
				}
			}
			return nuevaExpresión.ToString();
		}

		/// <summary>
        /// Realiza la generación del árbol de evaluación con base en una expresión. 
        /// </summary>
        /// <param name="expresión">Cadena con la expresión que se desea evaluar.</param>
        /// <returns>Referencia al nodo raíz.</returns>
        private Nodo ParseInfix(string expresión)
        {
            if (expresión.StartsWith("-"))
                expresión = Regex.Replace(expresión, @"^[-]", "0-");
            int i, contadorParentesis, longitud;
			string operando, resto1, resto2;
            Nodo nodoPivote = null;
			operando = resto1 = resto2 = string.Empty;
            contadorParentesis = i = 0;
            longitud = expresión.Length;
            if (longitud == 0)
            {
                throw new ExcepcionesDelEvaluador(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_NúmeroDeArgumentosIncorrecto);
            }

            if (expresión[0] == '(')
            {
                if ((contadorParentesis = DetectorDeParéntesis(expresión, 0)) == longitud - 1)
                {
                    return ParseInfix(expresión.Substring(1, contadorParentesis - 1));
                }
            }

            if (ValidaVariable(expresión))
            {
                if (!_constantes.ContainsKey(expresión))
                {
                    return new Nodo(expresión);
                }
                return new Nodo(_constantes[expresión]);
            }

			if (ValidaNumero(expresión))
			{
                try
                {
                    return new Nodo(decimal.Parse(expresión, NumberStyles.Any, Cultura));
                }
                catch (FormatException ex)
                {
					Logger.Error(new LogEventInfo()
					{
						Message =
							string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ErrorEnMétodo,
								nameof(ParseInfix)),
						Properties = { { nameof(ex), ex } }
					});
					throw new ExcepcionesDelEvaluador(string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ErrorDeSintáxisPorSeparadorDecimal,expresión));
				}
			}

			while (i < longitud)
            {
                if ((operando = DetectorDeCoincidencias(expresión, i)) == null)
                {
                    resto1 = DetectorDeCarácteresIntermedios(null, expresión, i);
                    operando = DetectorDeCoincidencias(expresión, i + resto1.Length);
                    if (operando == null)
                    {
                        throw new Exception(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_FaltaOperador);
                    }
                    if (esOperadorDeDosArgumentos(operando))
                    {
                        resto2 = DetectorDeCarácteresIntermedios(operando, expresión,
                            i + resto1.Length + operando.Length);
						if (resto2.Equals(string.Empty))
						{
							throw new Exception(string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_NúmeroDeArgumentosIncorrectoDeOperador, operando));
						}
                        nodoPivote = new Nodo(_operadores[operando], ParseInfix(resto1), ParseInfix(resto2));
                        i += resto1.Length + operando.Length + resto2.Length;
                    }
                    else
                    {
						if (resto1.Equals(string.Empty))
						{
							throw new Exception(string.Format(
								Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_NúmeroDeArgumentosIncorrectoDeOperador, operando));
						}
                        nodoPivote = new Nodo(_operadores[operando], ParseInfix(resto1));
                        i += resto1.Length + operando.Length;
                    }
                }
                else
                {
                    if (esOperadorDeDosArgumentos(operando))
                    {
                        resto1 = DetectorDeCarácteresIntermedios(operando, expresión, i + operando.Length);

						if (resto1.Equals(string.Empty))
						{
							throw new Exception(string.Format(
								Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_NúmeroDeArgumentosIncorrectoDeOperador, operando));
						}
                        if (nodoPivote == null)
						{
							if (!operando.Equals("-") && !operando.Equals("-"))
							{
								throw new Exception(string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_NúmeroDeArgumentosIncorrectoDeOperador,operando));
							}
                            nodoPivote = new Nodo(0);
						}

                        nodoPivote = new Nodo(_operadores[operando], nodoPivote, ParseInfix(resto1));
                        i += resto1.Length + operando.Length;
                    }
                    else
                    {
                        resto1 = DetectorDeCarácteresIntermedios(operando, expresión, i + operando.Length);
						if (resto1.Equals(string.Empty))
						{
							throw new Exception(string.Format(
								Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_NúmeroDeArgumentosIncorrectoDeOperador, operando));
						}
						nodoPivote = new Nodo(_operadores[operando], ParseInfix(resto1));
						i += resto1.Length + operando.Length;
                    }
                }
            }
            return nodoPivote;
        }

        /// <summary>
        /// Realiza la preparación de la expresión para los cálculos necesarios y la generación del árbol de evaluación mediante ParseInfix(); para luego obtener el <see cref="Expresión"/>.
        /// </summary>
        /// <param name="expresión">Cadena con la expresión que se desea evaluar.</param>
        /// <returns>Evaluador lógico de la expresión.</returns>
        public Expresión Evaluar(string expresión)
        {
            string cadena = EliminarEspacios(expresión.ToLower());
            ValidaciónDeExpresión(cadena);
            return new Expresión(ParseInfix(EvaluaciónImplícita(ParseE(cadena))));
        }

        /// <summary>
        /// Función que evalua que la relación de paréntesis sea válida en la expresión.
        /// </summary>
        /// <param name="a">Cadena a evaluar</param>
        /// <returns><see langword="true"/> si la relación es válida, <see langword="false"/> en caso contrario.</returns>
        private bool ValidaciónDeParéntesis(string a)
        {
            int parentesis = 0;
            for (int i = 0, r = a.Length; i < r; i++)
            {
                if (a[i] == '(')
                {
                    parentesis++;
                }
                else if (a[i] == ')')
                {
                    parentesis--;
                }
            }
            return parentesis == 0;
        }

        /// <summary>
        /// Evalúa un caracter verificando que sea una letra válida en nomenclatura.
        /// </summary>
        /// <param name="a">Carácter a evaluar</param>
        /// <returns><see langword="true"/> si el carácter es una letra válida, <see langword="false"/> en caso contrario.</returns>
        private bool ValidaFormatoID(char a)
        {
            return (a >= 'a' && a <= 'z') || (a >= 'A' && a <= 'Z');
        }

        /// <summary>
        /// Evalúa un carácter para verificar que corresponda con la nomenclatura válida para un identificador. Incluye valores númericos.
        /// </summary>
        /// <param name="expresión">Cadena que contiene el carácter a evaluar</param>
        /// <returns><see langword="true"/>si el carácter es válido, <see langword="false"/> en caso contrario.</returns>
        private bool ValidaVariable(string expresión)
        {
            int longitud = expresión.Length;
            if (ValidaNumero(expresión))
            {
                return false;
            }
            for (int i = 0; i < longitud; i++)
            {
                if (DetectorDeCoincidencias(expresión, i) != null || ValidaFormatoCaracteres(expresión[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Evalúa un carácter en busca de su naturaleza númerica.
        /// </summary>
        /// <param name="a">Carácter a evaluar</param>
        /// <returns><see langword="true"/>si el carácter es un número, <see langword="false"/> en caso contrario.</returns>
        private bool ValidaFormatoDecimal(char a)
        {
            return char.IsDigit(a);
        }

        /// <summary>
        /// Evalua una cadena en busca de su naturaleza númerica en base a lo descrito por <see cref="Cultura"/>.
        /// </summary>
        /// <param name="expresión">Cadena que se desea evaluar.</param>
        /// <returns><see langword="true"/>si la cadena es número simbólico, <see langword="false"/> en caso contrario.</returns>
        private bool ValidaNumero(string expresión)
        {
            return (Double.TryParse(expresión, NumberStyles.Any, Cultura, out double nan) && !double.IsNaN(nan));
        }

        /// <summary>
        /// Evalua un cadena en busca de su naturaleza de operador.
        /// </summary>
        /// <param name="operador">Cadena que se desea evaluar.</param>
        /// <returns><see langword="true"/>si la cadena es operador, <see langword="false"/> en caso contrario.</returns>
        private bool esOperador(string operador)
        {
            return _operadores.ContainsKey(operador);
        }

        /// <summary>
        /// Evalúa una cadena en busca de su naturaleza de operador binario ( tiene dos argumentos ).
        /// </summary>
        /// <param name="a">Cadena que se desea evaluar.</param>
        /// <returns><see langword="true"/>si la cadena es operador de dos argumentos, <see langword="false"/> en caso contrario.</returns>
        private bool esOperadorDeDosArgumentos(string a)
        {
            return (a != null && _operadores[a] != null && ((Operador)_operadores[a]).Argumentos == 2);
        }

        /// <summary>
        /// Evalúa un carácter caracterizado como coma (,), punto (.), paréntesis izquierdo "(" o derecho ")",
        /// mayor (&gt;), menor (&lt;), "&amp;", igual (=), "|" o un separador de la cultura activa.
        /// </summary>
        /// <param name="a">Carácter que se desea evaluar</param>
        /// <returns><see langword="true"/>si el carácter es uno de los indicados, <see langword="false"/> en caso contrario.</returns>
        private bool ValidaFormatoCaracteres(char a)
        {
            return a == ',' || a == '.' || a == ')'
			       || a == '(' || a == '>' || a == '<' || a == '&' || a == '=' || a == '|' || 
                   _cultura.NumberFormat.CurrencyGroupSeparator.ToCharArray().Contains(a)
                   || _cultura.NumberFormat.CurrencyDecimalSeparator.ToCharArray().Contains(a);
        }

        /// <summary>
        /// Utilidad para eliminar todos los espacios y carácteres blancos de la cadena en cuestión.
        /// </summary>
        /// <param name="a">Cadena a la cual se le desea eliminar todos los espacios en blanco.</param>
        /// <returns>Cadena libre de espacios en blanco.</returns>
        private string EliminarEspacios(string a)
        {
            int i = 0;
            int longitud = a.Length;
            StringBuilder nuevacadena = new StringBuilder(longitud);
            for (; i < longitud; i++)
            {
                if (!char.IsWhiteSpace(a[i]))
                {
                    nuevacadena.Append(a[i]);
                }
            }
            return nuevacadena.ToString();
        }

        /// <summary>
        /// Detecta hasta donde es válido el segmento de la expresión evaluando la relación del par de paréntesis más externos. 
        /// </summary>
        /// <param name="a">Cadena a evaluar.</param>
        /// <param name="b">Índice de inicio de la cadena.</param>
        /// <returns>El índice hasta donde se complementa el par de paréntesis a partir del índice de inicio.</returns>
        private int DetectorDeParéntesis(string a, int b)
        {
            int longitud = a.Length;
            int i = b;
            int contador = 0;
            for (; i < longitud; i++)
            {
                if (a[i] == '(')
                {
                    contador++;
                }
                else if (a[i] == ')')
                {
                    contador--;
                }
                if (contador == 0)
                {
                    return i;
                }
            }
            return b;
        }

        /// <summary>
        /// Detecta operadores dentro de una expresión.
        /// </summary>
        /// <param name="a">Cadena a evaluar.</param>
        /// <param name="b">Posición de inicio para realizar la evaluación de la cadena.</param>
        /// <returns>Cadena detectada, en caso contrario <see langword="null"/>.</returns>
        private string DetectorDeCoincidencias(string a, int b)
        {
            string sub;
            int longitud = a.Length;
            for (int i = 0; i < _tamañoMaximo; i++)
            {
                if (b >= 0 && b + _tamañoMaximo - i <= longitud)
                {
                    sub = a.Substring(b, _tamañoMaximo - i);
                    if (esOperador(sub))
                    {
                        return sub;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Detecta caracteres que no emplean formatos de delimitación, en específico "(" o ",".
        /// </summary>
        /// <param name="anterior">Carácter que anteriormente se evaluó.</param>
        /// <param name="a">Cadena a evaluar</param>
        /// <param name="b">Índice de inicio de evaluación sobre la cadena.</param>
        /// <returns>Caracteres hasta el carácter ")" o "," detectado.</returns>
        private string DetectorDeCarácteresIntermedios(string anterior, string a, int b)
        {
            int contadorParentesis, longitud;
            contadorParentesis = 0;
            longitud = a.Length;
            StringBuilder st = new StringBuilder();
            int peso = (anterior != null) ? _operadores[anterior].Precedencia : -1;
            int i = b;
            while (i < longitud)
            {
                if (a[i] == '(')
                {
                    contadorParentesis = DetectorDeParéntesis(a, i);
                    st.Append(a.Substring(i, contadorParentesis + 1 - i));
                    i = contadorParentesis + 1;
                }
                else
                {
                    string op = null;
                    if ((op = DetectorDeCoincidencias(a, i)) != null)
                    {
                        if (st.Length != 0 && !esOperadorDeDosArgumentos(BackTrack(st.ToString())))
                        {
                            if (_operadores[op].Precedencia >= peso)
                            {
                                return st.ToString();
                            }
                            st.Append(op);
                            i += op.Length;
                        }
                        else
                        {
                            st.Append(op);
                            i += op.Length;
                        }
                    }
                    else
                    {
                        st.Append(a[i]);
                        i++;
                    }
                }
            }
            return st.ToString();
        }

        /// <summary>
        /// Recorre la cadena desde la posición indicada hacia atrás en busca de operadores.
        /// </summary>
        /// <param name="str">Cadena a evaluar</param>
        /// <returns>Operador válido, en caso contrario <see langword="null"/></returns>
        private string BackTrack(string str)
        {
            int longitud = str.Length;
            try
            {
                for (int i = 0; i <= _tamañoMaximo; i++)
                {
                    string op;
                    if ((op = DetectorDeCoincidencias(str, longitud - 1 - _tamañoMaximo + i)) != null)
                    {
                        if (longitud - _tamañoMaximo - 1 + i + op.Length == longitud)
                        {
                            return op;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
				Logger.Error(new LogEventInfo
				{
					Message =
						string.Format(Recursos.Resources.MAMBAparser_Excepciones_EvaluadorDeÁrbol_ErrorEnMétodo,
							nameof(BackTrack)),
					Properties = { { nameof(ex), ex } }
				});
			}
            return null;
        }

        /// <summary>
        /// Clase que contiene la implementación de todos los operadores, así como la configuración de la relación en la jerarquía de precedencia.
        /// </summary>
        /// <param name="operadores">Diccionario de de operadores.</param>
        /// <param name="constantes">Diccionario de constantes</param>
        public EvaluadorDeÁrbol(IDictionary<string, Operador> operadores, IDictionary<string, decimal> constantes)
        {
            _operadores = operadores;
            _constantes = constantes;
            _cultura = CultureInfo.InvariantCulture;
            foreach (KeyValuePair<string, Operador> item in operadores)
            {
                string operador = item.Value.Símbolo;
                int tamaño = operador.Length;
                if (tamaño > _tamañoMaximo)
                {
                    _tamañoMaximo = tamaño;
                }
            }
        }
    }
}
