/*
 * Models one parametric statement: its text, the parametric lines it was generated from and
 * whether it belongs to general data. Read-only properties classify the text with regular
 * expressions, and TipoDeSentencia turns that classification into an execution-order number from 1
 * to 8, or -1. The check that an assignment has as many values as its declared dimensions runs
 * lazily and is cached. Changes to Valor, to the line collection or to any original line's value
 * clear that cache. GenerarVariable uses the classification to build or update a Variable from
 * assignment statements.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class SentenciaParamétrica : NotificaciónAVistas
    {
        #region Инициализаторы

        #region Campos

        private ColecciónObservableConcurrente<LíneaParamétrica> líneasParamétricas;
		[JsonProperty("valor")]
        private string valorEsperado;
		/// <summary>
		/// Fixed at construction; when true, TipoDeSentencia classifies only comments and parameter
		/// labels.
		/// </summary>
		[JsonProperty("asociadaADatosGenerales")]
		private readonly bool asociadaADatosGenerales;
		/// <summary>
		/// Cache for ComprobarNúmeroDeValores; null means it is recomputed on the next read.
		/// </summary>
		private bool? numeroDeValoresCorrecto;

		[JsonIgnore]
        private bool haSidoDanyada = false;

        #endregion Campos

        #region Constructores

        public SentenciaParamétrica(string valor, IEnumerable<LíneaParamétrica> líneasParamétricasGeneradoras, bool asociadaADatosGenerales)
        {
            // Statements starting with a control keyword in all upper or all lower case lose their
            // CRLF pairs; mixed case such as If does not match and keeps them.
            if (valor.StartsWith("IF")
                || valor.StartsWith("if")
                || valor.StartsWith("IS")
                || valor.StartsWith("is")
                || valor.StartsWith("DO")
                || valor.StartsWith("do")
                || valor.StartsWith("END")
                || valor.StartsWith("end")
                || valor.StartsWith("ELSE")
                || valor.StartsWith("else"))
            {
                valor = valor.Replace("\r\n", String.Empty);
            }

            LíneasParamétricas = new ColecciónObservableConcurrente<LíneaParamétrica>(líneasParamétricasGeneradoras);
            valorEsperado = valor;
            this.asociadaADatosGenerales = asociadaADatosGenerales;
            // Handlers are attached to the collection and to the lines present now; lines added
            // later clear the cache only through CollectionChanged, not through their own value
            // changes.
            líneasParamétricas.CollectionChanged += (o, e) => numeroDeValoresCorrecto = null;
            foreach (LíneaParamétrica línea in líneasParamétricas)
            {
                línea.EventoDeCambioDeValor += (o, e) => numeroDeValoresCorrecto = null;
            }
        }

        #endregion Constructores

        #endregion

        #region Свойства

        [JsonProperty("LíneasParamétricas")]
        public ColecciónObservableConcurrente<LíneaParamétrica> LíneasParamétricas
        {
            get
            {
                return líneasParamétricas;
            }
            set { líneasParamétricas = value; }
        }

        [JsonIgnore]
        public string Valor
        {
            get
            {
                return valorEsperado;
            }
            set
            {
                // Changing Valor resets the value-count cache.
                if (valorEsperado != value)
                {
                    valorEsperado = value;
                    numeroDeValoresCorrecto = null;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                }
            }
        }

        [JsonIgnore]
        public bool EsRótuloDeParámetro
        {
            // Matches text such as &A1: an ampersand, an uppercase letter and a final digit, with
            // comments and substitutions excluded.
            get => Regex.IsMatch(valorEsperado, @"^&[A-Z].*[0-9]$") && !EsComentario && !EsSustitución;
        }

        [JsonIgnore]
        public bool EsSustitución
        {
            // Text enclosed in question marks with an equals sign followed later by a semicolon,
            // such as ?x=1;y?.
            get => Regex.IsMatch(valorEsperado, @"^\?.*\=.*;.*\?$");
        }

        [JsonIgnore]
        public bool EsComentario
        {
            // Starts with # or two single quotes and ends with a double quote.
            get => (valorEsperado.StartsWith("#") || valorEsperado.StartsWith("''")) && valorEsperado.EndsWith(@"""");
        }

        [JsonIgnore]
        public bool? NúmeroDeValoresCorrecto
        {
            get
            {
                // Computed on the first read after any reset and kept until Valor or a line
                // changes.
                if (numeroDeValoresCorrecto == null)
                {
                    numeroDeValoresCorrecto = ComprobarNúmeroDeValores();
                }
                return numeroDeValoresCorrecto;
            }
        }

        [JsonIgnore]
        public bool EsAsignaciónNumérica
        {
            // Lowercase start, an equals sign with no digit directly on either side, a semicolon
            // and a correct value count, as in a=x;1.
            get => (Regex.IsMatch(valorEsperado, @"^[a-z].*(?<![0-9])=(?![0-9]).*") && valorEsperado.Contains(';') && NúmeroDeValoresCorrecto == true);
        }

        [JsonIgnore]
        public bool EsAsignaciónAlfabética
        {
            // Same rules as the numeric form, but with an uppercase first letter.
            get => Regex.IsMatch(valorEsperado, @"^[A-Z].*(?<![0-9])=(?![0-9]).*") && valorEsperado.Contains(';') && NúmeroDeValoresCorrecto == true;
        }

        [JsonIgnore]
        public bool EsDefiniciónDePrecio
        {
            // Uppercase start with an equals sign between two digits, such as P1=2, excluding text
            // that EsMedioAuxiliar matches.
            get => !EsMedioAuxiliar && Regex.IsMatch(valorEsperado, @"^[A-Z].*(?<=[0-9])=(?=[0-9]).*");
        }

        [JsonIgnore]
        public bool EsMedioAuxiliar
        {
            // E, one digit, an equals sign and a digit, such as E1=5.
            get => Regex.IsMatch(valorEsperado, @"^E[0-9]=[0-9].*");
        }

        [JsonIgnore]
        public bool EsRendimiento
        {
            // Catch-all for any other text that contains an equals sign.
            get => !EsMedioAuxiliar && !EsDefiniciónDePrecio && valorEsperado.Contains('=');
        }

        [JsonIgnore]
        public bool SeHaEncontradoErrorAlProcesarla
        {
            get => haSidoDanyada;
            set
            {
                if (haSidoDanyada != value)
                {
                    haSidoDanyada = value;
                    // Each line gets a change notification under this property name so that its
                    // views can refresh.
                    foreach (LíneaParamétrica línea in LíneasParamétricas)
                    {
                        línea.NotificarAVistaCambioEnLaPropiedad("SeHaEncontradoErrorAlProcesarla");
                    }
                }
            }
        }

        #endregion Свойства

        #region Методы
        private bool ComprobarNúmeroDeValores()
        {
            // The name is the text before the first equals sign, and the values are everything
            // after the first semicolon up to a line break.
            string nombreVariable = valorEsperado.Split('=').First();
            string valorVariable = Regex.Match(valorEsperado, @"(?<=;).*").Value;
            if (string.IsNullOrEmpty(nombreVariable) || string.IsNullOrEmpty(valorVariable))
            {
                return false;
            }
            List<int> dimensiones = nombreVariable.ObtenerDimensionesDeMatriz().ToList();
            // Dimensions are multiplied, so a name yielding 2 and 3 needs six comma-separated
            // values; with no dimensions the product is 1.
            int productoDeDimensiones = dimensiones.Any() ? dimensiones.Aggregate((valor1, valor2) => valor1 * valor2) : 1;
            if (productoDeDimensiones == 1)
            {
                // A scalar only needs some value, which the earlier empty check already ensures.
                return !string.IsNullOrEmpty(valorVariable);
            }
            else
            {
                return productoDeDimensiones == valorVariable.ObtenerValoresSeparadosPorComas().Count();
            }
        }
        public override string ToString()
        {
            return valorEsperado;
        }

        /// <summary>
        /// Checks run in this order, so text matching several forms gets the first number. Every
        /// form except comments and parameter labels is skipped for statements tied to general
        /// data. A statement flagged with an error, or matching nothing, returns -1.
        /// </summary>
        public int TipoDeSentencia() //Возвращает порядок выполнения этой линии
        {
            if (!SeHaEncontradoErrorAlProcesarla)
            {
                if (EsComentario)
                {
                    return 1;
                }
                else if (EsAsignaciónAlfabética && !asociadaADatosGenerales)
                {
                    return 2;
                }
                else if (EsAsignaciónNumérica && !asociadaADatosGenerales)
                {
                    return 3;
                }
                else if (EsDefiniciónDePrecio && !asociadaADatosGenerales)
                {
                    return 4;
                }
                else if (EsMedioAuxiliar && !asociadaADatosGenerales)
                {
                    return 5;
                }
                else if (EsRendimiento && !asociadaADatosGenerales)
                {
                    return 6;
                }
                else if (EsRótuloDeParámetro)
                {
                    return 7;
                }
                else if (EsSustitución && !asociadaADatosGenerales)
                {
                    return 8;
                }
            }
            return -1;
        }

        public bool GenerarVariable(IEnumerable<Variable> parámetrosYVariablesUtilizables, bool cambiarNúmerosPorLetras, out Variable nuevaVariable)
		{
            if ((EsAsignaciónAlfabética || EsAsignaciónNumérica) && NúmeroDeValoresCorrecto == true)
            {
                // The variable code is the first letter of the text, which both assignment forms
                // guarantee.
                char código = Regex.Match(Valor, @"^[A-Z]|^[a-z]").Value.First();
                // Reuses an existing parameter or variable with the same code so that values are
                // assigned onto it; otherwise a new Variable is created.
                nuevaVariable = parámetrosYVariablesUtilizables.FirstOrDefault(cualquierParámetroOVariable => cualquierParámetroOVariable.Código == código) ?? new Variable(código);
                nuevaVariable.AsignarValores(this, parámetrosYVariablesUtilizables, cambiarNúmerosPorLetras);
                // The conditional takes the whole && as its test: an uppercase code on an
                // alphabetic assignment needs a first alphabetic value, and every other case needs
                // a first numeric value.
                if (nuevaVariable.Código >= 'A' && nuevaVariable.Código <= 'Z' &&
                    EsAsignaciónAlfabética ?
                    nuevaVariable.ValoresAlfabéticos.FirstOrDefault() != null :
                    nuevaVariable.ValoresNuméricos.FirstOrDefault().HasValue)
                {
                    return true;
                }
            }
            // Failure leaves the out parameter null, even when an existing variable was already
            // updated above.
            nuevaVariable = null;
            return false;
        }
        #endregion Методы
    }
}
