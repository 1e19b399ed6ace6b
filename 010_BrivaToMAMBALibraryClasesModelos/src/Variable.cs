using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Ésta es la clase que define rótulos de una variable.
    /// </summary>
    public class Variable : NotificaciónAVistas
    {
        #region Atributos

        /// <summary>
        /// Indica que el valor seleccionado para ésta variable ha cambiado.
        /// </summary>
        public event EventoDeObjetoModificado EventoDeCambioDeValorSeleccionado;

        [JsonProperty("código")]
        private char _código;
        [JsonProperty("esParámetro")]
        private bool _esParámetro;
        [JsonProperty("definición")]
        private string _definición;
        private IList<int> _dimensionesNuméricas;
        private IList<int> _dimensionesAlfabéticas;
        private ColecciónObservableConcurrente<decimal?> _valoresNuméricos;
        private ColecciónObservableConcurrente<string> _valoresAlfabéticos;
        private ColecciónObservableConcurrente<string> _valoresAlfabéticosDisponibles;

        /// <summary>
        /// Éste atributo indica el valor por el que está seleccionado la variable actualmente.
        /// </summary>
        [JsonIgnore]
        internal string _valorSeleccionado;

        #endregion Atributos

        #region Propiedades

        /// <summary>
        /// Propiedad para obtener el carácter que utiliza la variable.
        /// </summary>
        [JsonIgnore]
        public char Código
        {
            get { return _código; }
            set
            {
                if (_código != value)
                {
                    _código = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Código));
                }
            }

        }

        /// <summary>
        /// Ésta propiedad indica si ésta variable es un parámetro.
        /// </summary>
        [JsonIgnore]
        public bool EsParámetro
        {
            get { return _esParámetro; }
            set
            {
                if (_esParámetro != value)
                {
                    _esParámetro = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(EsParámetro));
                }
            }
        }

        /// <summary>
        /// Ésta propiedad indica la definición de la variable, siempre y cuando ésta sea un parámetro.
        /// </summary>
        [JsonIgnore]
        public string Definición
        {
            // A variable that is not a parameter reads as empty even when a definition is stored.
            get { if (_esParámetro) return _definición; else return string.Empty; }
            set
            {
                if (_definición != value)
                {
                    _definición = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Definición));
                }
            }
        }

        /// <summary>
        /// Ésta propiedad indica la cantidad de veces que ésta dimensión existe en la posición asignada al parámetro. 
        /// </summary>
        [JsonProperty("DimensionesNuméricas")]
        public IList<int> DimensionesNuméricas
        {
            get { return _dimensionesNuméricas; }
            private set { _dimensionesNuméricas = value; }
        }

        /// <summary>
        /// Ésta propiedad indica la cantidad de veces que ésta dimensión existe en la posición asignada al parámetro. 
        /// </summary>
        [JsonProperty("DimensionesAlfabéticas")]
        public IList<int> DimensionesAlfabéticas
        {
            get { return _dimensionesAlfabéticas; }
            private set { _dimensionesAlfabéticas = value; }
        }

        /// <summary>
        /// Ésta propiedad indica los posibles valores numericos de la variable.
        /// </summary>
        [JsonProperty("ValoresNuméricos")]
        public ColecciónObservableConcurrente<decimal?> ValoresNuméricos
        {
            get { return _valoresNuméricos; }
            private set { _valoresNuméricos = value; }
        }

        /// <summary>
        /// Ésta propiedad indica los posibles valores alfabéticos de la variable.
        /// </summary>
        [JsonProperty("ValoresAlfabéticos")]
        public ColecciónObservableConcurrente<string> ValoresAlfabéticos
        {
            get { return _valoresAlfabéticos; }
            private set { _valoresAlfabéticos = value; }
        }

        /// <summary>
        /// Ésta propiedad indica los valores alfabéticos de la variable que están disponibles actualmente.
        /// </summary>
        [JsonIgnore]
        public ColecciónObservableConcurrente<string> ValoresAlfabéticosDisponibles
        {
            get { return _valoresAlfabéticosDisponibles; }
            private set { _valoresAlfabéticosDisponibles = value; }
        }

        /// <summary>
        /// Ésta propiedad indica el valor por el que está seleccionado la variable actualmente, siempre y cuando ésta sea un parámetro.
        /// </summary>
        [JsonIgnore]
        public string ValorSeleccionado
        {
            // Variables that are not parameters always read as null, whatever is stored in the
            // field.
            get { if (!EsParámetro) return null; else return _valorSeleccionado; }
            set
            {
                // A null value is ignored, so once set, the selection can never be cleared through
                // this setter. The event carries the previous value, which may be null on the
                // first assignment.
                if (_valorSeleccionado != value && value != null)
                {
                    string praValorAnterior = _valorSeleccionado;
                    _valorSeleccionado = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ValorSeleccionado));
                    if (value != null)
                        EventoDeCambioDeValorSeleccionado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado("ValorSeleccionado", typeof(object), praValorAnterior, value));
                }
            }
        }

        /// <summary>
        /// Ésta propiedad devuelve el primer valor numérico de la variable. De no tener ningún valor númerico, devuelve null.
        /// </summary>
        [JsonIgnore]
        public decimal? ValorNumérico { get => ValoresNuméricos.FirstOrDefault(); }

        /// <summary>
        /// Ésta propiedad devuelve el primer valor alfabético de la variable. De no tener ningún valor alfabético, devuelve null.
        /// </summary>
        [JsonIgnore]
        public string ValorAlfabético { get => ValoresAlfabéticos.FirstOrDefault(); }

        #endregion Propiedades

        #region Métodos Públicos
        /// <summary>
        /// Éste método devuelve el carácter de ésta variable.
        /// </summary>
        /// <returns>Devuelve el carácter de ésta variable.</returns>
        public override string ToString()
        {
            return Código.ToString();
        }

        /// <summary>
        /// Éste método ejecuta la sentencia paramétrica asignandole valores a una variable.
        /// </summary>
        /// <param name="sentenciaDeAsignación">La sentencia paramétrica definida para ser ejecutada.</param>
        /// <param name="parámetrosYVariablesUtilizables">Los parámetros y variables que se pueden utilizar como valores en la asignación.</param>
        /// <param name="cambiarNúmerosPorLetras">Indica si se debe cambiar los números por letras.</param>
        public void AsignarValores(SentenciaParamétrica sentenciaDeAsignación, IEnumerable<Variable> parámetrosYVariablesUtilizables, bool cambiarNúmerosPorLetras)
        {
            // The left side of the first '=' is the dimension definition. With no '=', Split
            // returns the whole statement.
            string definiciónDeDimensiones = sentenciaDeAsignación.Valor.Split('=').First();
            // The match is greedy, so it spans from the first '{' to the last '}' on the line.
            // With no braces the result is an empty string.
            string valoresSeparadosPorComas = Regex.Match(sentenciaDeAsignación.Valor, @"(?<={).*(?=})").Value;

            // A left side that is empty or holds characters other than χ, α and ι falls back to
            // the single dimension "χ".
            if (string.IsNullOrEmpty(definiciónDeDimensiones) || !Regex.IsMatch(definiciónDeDimensiones, @"^[χαι]+$"))
            {
                definiciónDeDimensiones = "χ";
            }
            else if (string.IsNullOrEmpty(valoresSeparadosPorComas))
            {
                valoresSeparadosPorComas = string.Empty;
            }

            IList<int> dimensiones = Ayudantes.MétodosDeExtensión.ObtenerDimensionesDeMatriz(definiciónDeDimensiones, parámetrosYVariablesUtilizables, cambiarNúmerosPorLetras);

            IList<string> valoresDeVariableSeparadosPorComas;
		    // A missing or non-positive first dimension keeps the whole brace content as one value
		    // instead of splitting it on commas.
		    if (!dimensiones.Any() || dimensiones.First() <= 0)
                valoresDeVariableSeparadosPorComas = new List<string>(1) { valoresSeparadosPorComas };
            else
                valoresDeVariableSeparadosPorComas = valoresSeparadosPorComas.ObtenerValoresSeparadosPorComas();

            // Only the numeric or the alphabetic pair is replaced. The other pair keeps its
            // earlier contents.
            if (sentenciaDeAsignación.EsAsignaciónNumérica)
            {
                DimensionesNuméricas.Clear();
                DimensionesNuméricas.AddRange(dimensiones);

                ValoresNuméricos.Clear();
                ValoresNuméricos.AddRange(valoresDeVariableSeparadosPorComas.Select(cualquierCadena => cualquierCadena.EvaluarExpresiónMatemática(parámetrosYVariablesUtilizables, false)));
                // Every value is evaluated before this check, so on error the collection still
                // holds the partial results, including the nulls.
                if (ValoresNuméricos.Any(cualquierValor => cualquierValor == null))
                {
                    sentenciaDeAsignación.SeHaEncontradoErrorAlProcesarla = true;
                    return;
                }
            }
            else
            {
                DimensionesAlfabéticas.Clear();
                DimensionesAlfabéticas.AddRange(dimensiones);

                ValoresAlfabéticos.Clear();
                // Strings without the two-character marker are treated as quoted text and unquoted
                // recursively. Strings with it are evaluated as math, and the result is written
                // with invariant culture, so the decimal separator is always '.'. A failed
                // evaluation stores null, which the check below reports as an error.
                ValoresAlfabéticos.AddRange(valoresDeVariableSeparadosPorComas.Select(cualquierCadena => { if (!cualquierCadena.ToLower().Contains($"{(char)MétodosGeneralesMamba.ObtenerCaracterSegúnValor(MétodosGeneralesMamba.TipoDeCarácter.Θ)}{(char)MétodosGeneralesMamba.ObtenerCaracterSegúnValor(MétodosGeneralesMamba.TipoDeCarácter.ρ)}")) return cualquierCadena.ProcesarCadenaYEliminarComillasRecursivamente(parámetrosYVariablesUtilizables); decimal? valorCadenaSubConsulta = cualquierCadena.EvaluarExpresiónMatemática(parámetrosYVariablesUtilizables, false); return valorCadenaSubConsulta == null ? null : valorCadenaSubConsulta.Value.ToString(CultureInfo.InvariantCulture); }));
                if (ValoresAlfabéticos.Any(cualquierValor => cualquierValor == null))
                    sentenciaDeAsignación.SeHaEncontradoErrorAlProcesarla = true;
            }
        }

        /// <summary>
        /// Éste método devuelve el valor númerico de ésta variable en la posición indicada.
        /// </summary>
        /// <param name="posición">La posición del valor númerico de ésta variable que se quiere obtener.</param>
        /// <returns>Devuelve el valor númerico de ésta variable en la posición indicada, de no existir la posición indicada devuelve null.</returns>
        public decimal? ValorNuméricoEn(IEnumerable<int> posición)
        {
            if (posición == null || !posición.Any())
                return null;

            int posiciónEnLaColecciónDeValoresNuméricos = 0;
            // With no dimensions, or a leading dimension of 0, the index stays 0, so any non-empty
            // position returns the first value.
            if (DimensionesNuméricas.Any() && DimensionesNuméricas.First() != 0)
                for (int i = 0; i < DimensionesNuméricas.Count(); i++)
                {
                    List<int> dimensionesPorPosiciónIncluyendoLaPosiciónActual = DimensionesNuméricas.Skip(i + 1).ToList();
                    // Positions are 1-based and stored row-major: each coordinate is multiplied by
                    // the product of the dimensions after it. For example, with dimensions [2, 3]
                    // the position (2, 3) maps to (2-1)*3 + (3-1)*1 = 5, the sixth stored value.
                    // The position must have at least as many coordinates as there are dimensions,
                    // or ElementAt throws.
                    posiciónEnLaColecciónDeValoresNuméricos += ((posición.ElementAt(i) - 1) * (dimensionesPorPosiciónIncluyendoLaPosiciónActual.Any() ? dimensionesPorPosiciónIncluyendoLaPosiciónActual.Aggregate((valor1, valor2) => valor1 * valor2) : 1));
                }

            // An index past the stored values yields null instead of throwing. A negative index,
            // from a coordinate of 0, is not caught here.
            if (posiciónEnLaColecciónDeValoresNuméricos < ValoresNuméricos.Count)
                return ValoresNuméricos.ElementAt(posiciónEnLaColecciónDeValoresNuméricos);
            else
                return null;
        }

        /// <summary>
        /// Éste método devuelve el valor alfabético de ésta variable en la posición indicada.
        /// </summary>
        /// <param name="posición">La posición del valor alfabético de ésta variable que se quiere obtener.</param>
        /// <returns>Devuelve el valor alfabético de ésta variable en la posición indicada, de no existir la posición indicada devuelve null.</returns>
        public string ValorAlfabéticoEn(IEnumerable<int> posición)
        {
            if (posición == null || !posición.Any())
                return null;

            int posiciónEnLaColecciónDeValoresAlfabéticos = 0;
            if (DimensionesAlfabéticas.Any() && DimensionesAlfabéticas.First() != 0)
                for (int i = 0; i < DimensionesAlfabéticas.Count(); i++)
                {
                    var dimensionesPorPosiciónIncluyendoLaPosiciónActual = DimensionesAlfabéticas.Skip(i + 1).ToList();
                    // Same row-major, 1-based mapping as the numeric lookup. For example, with
                    // dimensions [4, 2] the position (3, 1) maps to (3-1)*2 + (1-1)*1 = 4.
                    posiciónEnLaColecciónDeValoresAlfabéticos += ((posición.ElementAt(i) - 1) * (dimensionesPorPosiciónIncluyendoLaPosiciónActual.Any() ? dimensionesPorPosiciónIncluyendoLaPosiciónActual.Aggregate((valor1, valor2) => valor1 * valor2) : 1));
                }

            if (posiciónEnLaColecciónDeValoresAlfabéticos < ValoresAlfabéticos.Count)
                return ValoresAlfabéticos.ElementAt(posiciónEnLaColecciónDeValoresAlfabéticos);
            else
                return null;
        }

        /// <summary>
        /// Éste método actualiza los estados posibles del parámetro.
        /// </summary>
        /// <param name="ancestroDelParámetro">El ancestro que comparte éste parámetro con los otros parámetros y variables.</param>
        public void ActualizarEstadosVálidosDeParámetro(ILíneasParamétricas ancestroDelParámetro)
        {
            if (EsParámetro)
            {
                string parámetrosParaProbarEnÚltimaPosición = string.Empty;
                // Taken before the available list is cleared. The current selection is tested
                // separately afterwards so it can be inserted back at its own index.
                int últimoValorVálido = ValoresAlfabéticos.IndexOf(ValorSeleccionado);

                ValoresAlfabéticosDisponibles.Clear();
                foreach (Variable parámetro in ancestroDelParámetro.Parámetros)
                {
                    if (parámetro != this)
                        parámetrosParaProbarEnÚltimaPosición += ((char)(parámetro.ValoresAlfabéticos.IndexOf(parámetro.ValorSeleccionado) + 'a')).ToString();
                    else
                        parámetrosParaProbarEnÚltimaPosición += "?";
                }

                // Every option except the current selection is tried with the other parameters
                // fixed at their current choices, and only the combinations the ancestor accepts
                // are kept as available.
                for (int i = 0; i < ValoresAlfabéticos.Count; i++)
                {
                    // Se valida si ésta variable con cada uno de sus valores es válida para darse el caso.
                    if (i != últimoValorVálido && ancestroDelParámetro.ProcesarDefiniciónParamétrica((parámetrosParaProbarEnÚltimaPosición.Replace('?', (char)(i + 'a'))).ToList()))
                        ValoresAlfabéticosDisponibles.Add(ValoresAlfabéticos[i]);
                }

                // Se vuelve a probar nuevamente el último valor válido...
                if (ancestroDelParámetro.ProcesarDefiniciónParamétrica((parámetrosParaProbarEnÚltimaPosición.Replace('?', (char)(últimoValorVálido + 'a'))).ToList()))
                    ValoresAlfabéticosDisponibles.Insert(ValoresAlfabéticosDisponibles.Count(valor => ValoresAlfabéticos.IndexOf(valor) < últimoValorVálido), ValoresAlfabéticos[últimoValorVálido]);

                // One notification is raised after the list is rebuilt, not one for each Add or
                // Insert.
                NotificarAVistaCambioEnLaPropiedad(nameof(ValoresAlfabéticosDisponibles));
            }
        }
        #endregion Métodos Públicos

        #region Constructores
        /// <summary>
        /// Constructor vacío para poder cumplir con subrutinas del framework y de la deserialización de este objeto.
        /// </summary>
        [JsonConstructor]
        public Variable() { ValoresAlfabéticosDisponibles = new ColecciónObservableConcurrente<string>(); }

        /// <summary>
        /// Éste constructor inicia los elementos necesarios que tendrá la variable, teniendo en cuenta un carácter válido.
        /// </summary>
        /// <param name="código">El carácter al que representa.</param>
        public Variable(char código)
        {
            _código = código;
            _esParámetro = false;
            _definición = string.Empty;
            DimensionesNuméricas = new List<int>();
            DimensionesAlfabéticas = new List<int>();
            ValoresNuméricos = new ColecciónObservableConcurrente<decimal?>();
            ValoresAlfabéticos = new ColecciónObservableConcurrente<string>();
            ValoresAlfabéticosDisponibles = new ColecciónObservableConcurrente<string>();
            _valorSeleccionado = null;
        }

        /// <summary>
        /// Éste constructor inicia los elementos necesarios que tendrá la variable, teniendo en cuenta un carácter válido y un rótulo que sería utilizado como parámetro.
        /// </summary>
        /// <param name="código">El carácter al que representará éste parámetro.</param>
        /// <param name="rótuloDeParámetro">El rótulo que será utilizado como parámetro.</param>
        public Variable(char código, SentenciaParamétrica rótuloDeParámetro)
        {
            MatchCollection valoresSeparadosPorComas = Regex.Matches(rótuloDeParámetro.Valor, @"(?<={).*?(?=})");

            _código = código;
            _esParámetro = true;
            // The definition is the text of the first brace match. It is empty when there are no
            // braces.
            _definición = valoresSeparadosPorComas.Count > 0 ? valoresSeparadosPorComas[0].Value : string.Empty;
            DimensionesNuméricas = new List<int>();
            // This records how many matches follow the first one, which matches the number of
            // alphabetic values built below.
            DimensionesAlfabéticas = valoresSeparadosPorComas.Count > 0 ? new List<int>(1) { valoresSeparadosPorComas.Count - 1 } : new List<int>();
            ValoresNuméricos = new ColecciónObservableConcurrente<decimal?>();
            // The alphabetic values are the matches after the first one. With no braces, the list
            // holds a single null, so the selection below starts as null.
            ValoresAlfabéticos = valoresSeparadosPorComas.Count > 0 ? new ColecciónObservableConcurrente<string>(valoresSeparadosPorComas.OfType<Match>().Skip(1).Select(cualquierCoincidencia => cualquierCoincidencia.Value)) : new ColecciónObservableConcurrente<string> { null };
            ValoresAlfabéticosDisponibles = new ColecciónObservableConcurrente<string>();
            // The first option is selected by default, without raising the change event.
            _valorSeleccionado = ValoresAlfabéticos.FirstOrDefault();
        }
        #endregion Constructores
    }
}
