using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Parser.Clases.Modelos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes
{
	/// <summary>
	/// Métodos de extensión de la librería para los registros BC3 y las definiciones paramétricas.
	/// </summary>
	public static partial class MétodosDeExtensión
	{
		/// <summary>
		/// Divide una cadena en sus campos según el separador indicado.
		/// </summary>
		/// <param name="omitirVacíos">Indica si se descartan los campos vacíos.</param>
		/// <param name="recortar">Indica si se eliminan los espacios de los extremos de cada campo.</param>
		public static IEnumerable<string> ObtenerCampos(this string cadena, char separador, bool omitirVacíos = false, bool recortar = false)
		{
			IEnumerable<string> campos = (cadena ?? string.Empty).Split(separador);
			if (recortar)
				campos = campos.Select(campo => campo.Trim());
			return omitirVacíos ? campos.Where(campo => campo.Length > 0) : campos;
		}

		/// <summary>
		/// Compara dos cadenas sin distinguir mayúsculas de minúsculas.
		/// </summary>
		public static bool EqualsIgnoreCase(this string cadena, string otraCadena) => string.Equals(cadena, otraCadena, StringComparison.OrdinalIgnoreCase);

		/// <summary>
		/// Redondea el valor a los decimales indicados (9 si son negativos) con la regla de punto medio indicada,
		/// o con la de la configuración si no se indica.
		/// </summary>
		public static decimal Redondear(this decimal valor, int decimales, bool? redondeoDePuntoMedioAPar = null)
			=> Math.Round(valor, decimales < 0 ? 9 : decimales, (redondeoDePuntoMedioAPar ?? ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar) ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);

		/// <summary>
		/// Añade el elemento a la colección si no está ya en ella.
		/// </summary>
		public static bool AñadirSiNoExiste<T>(this ColecciónObservableConcurrente<T> colección, T elemento)
		{
			if (colección.Contains(elemento))
				return false;
			colección.Add(elemento);
			return true;
		}

		/// <summary>
		/// Evalúa la expresión matemática con los valores numéricos de las variables indicadas.
		/// Devuelve null si la expresión no puede evaluarse, salvo que se pida lanzar la excepción.
		/// </summary>
		public static decimal? EvaluarExpresiónMatemática(this string expresión, IEnumerable<Variable> variables, bool lanzarExcepción)
		{
			if (string.IsNullOrWhiteSpace(expresión))
				return null;
			EvaluadorDeExpresiones evaluador = new EvaluadorDeExpresiones { MultiplicaciónImplícita = false };
			foreach (Variable variable in variables ?? Enumerable.Empty<Variable>())
			{
				if (variable.ValorNumérico.HasValue && !evaluador.DiccionarioDeValores.ContainsKey(variable.Código.ToString()))
					evaluador.DiccionarioDeValores.Add(variable.Código.ToString(), variable.ValorNumérico.Value);
			}
			try
			{
				return evaluador.Evaluar(expresión.Trim());
			}
			catch (Exception)
			{
				if (lanzarExcepción)
					throw;
				return null;
			}
		}

		/// <summary>
		/// Separa los valores de una lista separada por comas, sin partir los textos entre comillas ni los paréntesis.
		/// </summary>
		public static IList<string> ObtenerValoresSeparadosPorComas(this string cadena)
		{
			List<string> valores = new List<string>();
			StringBuilder valor = new StringBuilder();
			int paréntesis = 0;
			bool entreComillas = false;
			foreach (char carácter in cadena ?? string.Empty)
			{
				if (carácter == '"')
					entreComillas = !entreComillas;
				else if (!entreComillas && carácter == '(')
					paréntesis++;
				else if (!entreComillas && carácter == ')')
					paréntesis--;
				if (carácter == ',' && !entreComillas && paréntesis == 0)
				{
					valores.Add(valor.ToString().Trim());
					valor.Clear();
				}
				else
					valor.Append(carácter);
			}
			valores.Add(valor.ToString().Trim());
			return valores;
		}

		/// <summary>
		/// Obtiene las dimensiones de una matriz definida como NOMBRE(dimensión1,dimensión2,…); cada dimensión
		/// puede ser un número o una expresión con las variables indicadas. Sin paréntesis no hay dimensiones.
		/// </summary>
		public static IList<int> ObtenerDimensionesDeMatriz(this string definición, IEnumerable<Variable> variables = null, bool cambiarNúmerosPorLetras = false)
		{
			string dimensiones = Regex.Match(definición ?? string.Empty, @"(?<=\().*(?=\))").Value;
			if (string.IsNullOrWhiteSpace(dimensiones))
				return new List<int>();
			return dimensiones.ObtenerValoresSeparadosPorComas()
				.Select(dimensión => int.TryParse(dimensión, NumberStyles.Integer, CultureInfo.InvariantCulture, out int número) ? número : (int)(dimensión.EvaluarExpresiónMatemática(variables, false) ?? 0))
				.ToList();
		}

		/// <summary>
		/// Quita las comillas que envuelven la cadena, repetidamente mientras las haya.
		/// </summary>
		public static string ProcesarCadenaYEliminarComillasRecursivamente(this string cadena, IEnumerable<Variable> variables)
		{
			string resultado = cadena?.Trim();
			while (resultado != null && resultado.Length >= 2 && resultado[0] == '"' && resultado[resultado.Length - 1] == '"')
				resultado = resultado.Substring(1, resultado.Length - 2).Trim();
			return resultado;
		}

		/// <summary>
		/// Sustituye en el texto cada referencia %X a una variable por su valor alfabético (o numérico si no lo tiene).
		/// Sin <paramref name="unaSolaPasada"/>, repite hasta que no queden referencias sustituibles.
		/// </summary>
		public static string GenerarTextoDeSustituciónRecursivamente(this string texto, IEnumerable<Variable> variables, bool unaSolaPasada = false)
		{
			List<Variable> listaDeVariables = (variables ?? Enumerable.Empty<Variable>()).ToList();
			string resultado = texto ?? string.Empty;
			string anterior;
			do
			{
				anterior = resultado;
				resultado = Regex.Replace(resultado, @"%(\w)", coincidencia =>
				{
					Variable variable = listaDeVariables.FirstOrDefault(cualquierVariable => cualquierVariable.Código.ToString() == coincidencia.Groups[1].Value);
					return variable?.ValorAlfabético ?? variable?.ValorNumérico?.ToString(CultureInfo.InvariantCulture) ?? coincidencia.Value;
				});
			}
			while (!unaSolaPasada && resultado != anterior);
			return resultado;
		}

		/// <summary>
		/// Vuelve a generar las sentencias paramétricas a partir de las líneas paramétricas: una sentencia por cada línea con valor.
		/// </summary>
		public static void ActualizarSentenciasParamétricas(this HashSet<SentenciaParamétrica> sentencias, IEnumerable<LíneaParamétrica> líneasParamétricas, bool asociadasADatosGenerales)
		{
			sentencias.Clear();
			foreach (LíneaParamétrica líneaParamétrica in líneasParamétricas.Where(línea => !string.IsNullOrWhiteSpace(línea.Valor)))
				sentencias.Add(new SentenciaParamétrica(líneaParamétrica.Valor, new[] { líneaParamétrica }, asociadasADatosGenerales));
		}

		/// <summary>
		/// Devuelve el código sin los caracteres de los parámetros.
		/// </summary>
		public static string DevolverCódigoNoParamétrico(this string código, IEnumerable<char> parámetros)
		{
			HashSet<char> caracteresDeParámetros = new HashSet<char>(parámetros ?? Enumerable.Empty<char>());
			return new string((código ?? string.Empty).Where(carácter => !caracteresDeParámetros.Contains(carácter)).ToArray());
		}
	}
}
