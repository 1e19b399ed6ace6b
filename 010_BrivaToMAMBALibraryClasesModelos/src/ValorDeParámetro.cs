using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Parser.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using BrivaTo.MAMBA.Interfaces;
using Newtonsoft.Json;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ValorDeParámetro : NotificaciónAVistas
    {
        // Singleton del logger.
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// La condición en la que se integra este valor.
        /// </summary>
        [JsonProperty("Condición")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public  CondiciónDeFiltroBim Condición { get; private set; }

        /// <summary>
        /// The backing field is what gets serialized, under the key "valor". The public property is
        /// ignored by JSON, so loading a document does not run the undo logic.
        /// </summary>
        [JsonProperty("valor")]
        private string Valor1;
        /// <summary>
        /// El valor que se usará para comprobar si el parámetro al cual se aplica el filtro es >= o != o contiene o ... este valor.
        /// Usado en JSON como valor.
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public  string Valor
        {
            get => Valor1; set
            {
                // Setting the same value again does nothing: no undo entry, no refresh and no
                // modified flag.
                if (this.Valor1 != value)
                {
                    //
                    // SECCIÓN DESHACER/REHACER.
                    // 
                    // Comenzamos el lote del cambio de Inicio.
                    bool iniciadoLote = Condición.FiltroBim.Ancestro.Documento != null && Condición.FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(
                        String.Format(Resources.MAMBAlibrary_Mementor_ValorDeParámetro_ValorCambiado, Condición.IdentificadorDeParámetro, value)); ;
                    // Establecemos el cambio.
                    Condición.FiltroBim.Ancestro.Documento?.DeshacerRehacer.PropiedadModificada(this, (() => Valor), String.Format(Resources.MAMBAlibrary_Mementor_ValorDeParámetro_ValorCambiado, Condición.IdentificadorDeParámetro, value));
                    // Fin de Sección.
                    //
                    this.Valor1 = value;
                    // A filter that was never measured keeps that state. Any previous result is
                    // marked outdated instead of being cleared.
                    if (Condición.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido) Condición.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    Condición.FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    if (Condición.FiltroBim.Ancestro.Documento != null) Condición.FiltroBim.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Valor));

                    //
                    // SECCIÓN DESHACER/REHACER.
                    //
                    // Cerramos el Lote si lo iniciamos previamente.
                    if (iniciadoLote) Condición.FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                    // Fin de sección.
                    // 
                }
            }
        }
        [JsonProperty("comparador")]
        private Comparador Comparador1;
        /// <summary>
        /// El comparador que se usará para comparar el parámetro con el valor de esta condición.
        /// Usado en JSON como comparador.
        /// </summary>
        [JsonIgnore]
        [DisponibilidadEnExportación(TipoDeValorMamba.Comparador, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public  Comparador Comparador
        {
            get => Comparador1; set
            {
                if (this.Comparador1 != value)
                {
                    //
                    // SECCIÓN DESHACER/REHACER.
                    // 
                    // Comenzamos el lote del cambio de Inicio.
                    bool iniciadoLote = Condición.FiltroBim.Ancestro.Documento != null && Condición.FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(
                        String.Format(Resources.MAMBAlibrary_Mementor_ValorDeParámetro_ComparadorCambiado, Condición.IdentificadorDeParámetro, Comparadores.Diccionario[value])); ;
                    // Establecemos el cambio.
                    Condición.FiltroBim.Ancestro.Documento?.DeshacerRehacer.PropiedadModificada(this, (() => Comparador), String.Format(Resources.MAMBAlibrary_Mementor_ValorDeParámetro_ComparadorCambiado, Condición.IdentificadorDeParámetro, Comparadores.Diccionario[value]));
                    // Fin de Sección.
                    //
                    this.Comparador1 = value;
                    if (Condición.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido) Condición.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    Condición.FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    if (Condición.FiltroBim.Ancestro.Documento != null) Condición.FiltroBim.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Comparador));

                    //
                    // SECCIÓN DESHACER/REHACER.
                    //
                    // Cerramos el Lote si lo iniciamos previamente.
                    if (iniciadoLote) Condición.FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                    // Fin de sección.
                    // 
                }
            }
        }
        [JsonProperty("expresiónAlgebraica")]
        private bool ExpresiónAlgebraica1;
        /// <summary>
        /// Indica si se usará expresión algebraica directamente de la caja de texto en vez del valor binario.
        /// </summary>
        [DisponibilidadEnExportación(TipoDeValorMamba.Booleano, TiposDeObjetoDeOrdenDeIteración.Todos)]
        [JsonIgnore]
        public  bool ExpresiónAlgebraica
        {
            get => ExpresiónAlgebraica1; set
            {
                if (this.ExpresiónAlgebraica1 != value)
                {
                    //
                    // SECCIÓN DESHACER/REHACER.
                    // 
                    // Comenzamos el lote del cambio de Inicio.
                    bool iniciadoLote = Condición.FiltroBim.Ancestro.Documento != null && Condición.FiltroBim.Ancestro.Documento.DeshacerRehacer.ComenzarLote(
                        String.Format(Resources.MAMBAlibrary_Mementor_ValorDeParámetro_EsExpresiónCambiado, value, Condición.IdentificadorDeParámetro)); ;
                    // Establecemos el cambio.
                    Condición.FiltroBim.Ancestro.Documento?.DeshacerRehacer.PropiedadModificada(this, (() => ExpresiónAlgebraica), String.Format(Resources.MAMBAlibrary_Mementor_ValorDeParámetro_EsExpresiónCambiado, value, Condición.IdentificadorDeParámetro));
                    // Fin de Sección.
                    //
                    this.ExpresiónAlgebraica1 = value;
                    if (Condición.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido) Condición.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;
                    Condición.FiltroBim.InvocarEventoDeRefrescoDeElementosBim();
                    if (Condición.FiltroBim.Ancestro.Documento != null) Condición.FiltroBim.Ancestro.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(this.ExpresiónAlgebraica));

                    //
                    // SECCIÓN DESHACER/REHACER.
                    //
                    // Cerramos el Lote si lo iniciamos previamente.
                    if (iniciadoLote) Condición.FiltroBim.Ancestro.Documento.DeshacerRehacer.FinalizarLote();
                    // Fin de sección.
                    // 
                }
            }
        }

        /// <summary>
        /// Returns null for a null or empty expression, and the substituted text when a non-numeric
        /// parameter was used or when evaluation fails. Otherwise it returns the evaluator's
        /// result.
        /// </summary>
        private object EvaluarExpresiónDelValor(string expresión, ElementoBim elementoBim)
        {
            // Si no hay expresión, no podemos evaluar nada.
            if (String.IsNullOrEmpty(expresión))
            {
                // Logging del caso.
                var m = new LogEventInfo
                {
                    Message = String.Format(Resources.MAMBAlibrary_Logger_ValorDeParámetro_ErrorFaltaParámetro, this.Condición.IdentificadorDeParámetro, this.Condición.FiltroBim.Ancestro.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador),
                };
                // The element is attached to the log event, so log targets can see which element
                // had no expression.
                m.Properties.Add("elementoBim", elementoBim);
                Logger.Warn(m);
                // Devolvemos nulo, pues no se puede evaluar nada.
                return null;
            }

            // Preparamos el evaluador de expresiones.
            var evaluador = new EvaluadorDeExpresiones();
            // Implicit multiplication is turned off. Otherwise adjacent letters such as "ab" could
            // be read as a product.
            evaluador.MultiplicaciónImplícita = false;

            // Guardaremos los caracteres usados por los parámetros en incrementación alfabética.
            char charSiguiente = 'a';

            // Vamos a reemplazar en la expresión los parámetros que se usan con sus valores.
            string expresiónTmp = expresión;
            // The name is inverted: this flag stays true while every matched parameter was
            // numeric, and becomes false once any parameter was pasted in as text.
            bool noReemplazado = true;
            // Longer parameter names are replaced first, so a name that contains a shorter one is
            // consumed whole. With "Ancho" and "AnchoTotal" in "AnchoTotal-Ancho", replacing
            // "Ancho" first would leave "aTotal-a". Ordering by length gives "a-b" instead.
            foreach (var m in elementoBim.ParámetrosBim.OrderByDescending(cualquierParámetro => cualquierParámetro.Definición.Nombre.Length))
            {
                // Si se encuentra el parámetro en la expresión, lo sustituimos.
                if (expresiónTmp.Contains(m.Definición.Nombre))
                {
                    // Si se puede evaluar el parámetro, hacemos que el evaluador General
                    // se lo trague como una variable, y le reemplazamos en la expresión
                    // por una variable aritmética ("a", "b", "c", ...)
                    if (m.ValorComoNúmero != null)
                    {
                        // Each numeric parameter found becomes a single-letter variable, assigned
                        // in order of discovery: the first is "a", the second "b", and so on. The
                        // letter goes into the evaluator's dictionary before the replacement uses
                        // the same letter, so the name and its value always match.
                        evaluador.DiccionarioDeValores.Add(charSiguiente.ToString(), (decimal)m.ValorComoNúmero);
                        // Reemplazo en la expresión.
                        expresiónTmp = expresiónTmp.Replace(m.Definición.Nombre, (charSiguiente++).ToString());
                    }
                    // Si no se puede evaluar como número el parámetro, reemplazaré directamente.
                    else
                    {
                        // A parameter without a numeric value is pasted into the expression as its
                        // text, or as empty text when it is null. From then on the expression can
                        // no longer be evaluated numerically, so the flag below sends it back as
                        // plain text.
                        expresiónTmp = expresiónTmp.Replace(m.Definición.Nombre, m.Valor?.ToString() ?? String.Empty);
                        noReemplazado = false;
                    }
                }
            }

            // Si nos ha quedado algún parámetro sin ser sustituido, como es "Texto" o un parámetro
            // Sí, hay que devolver la expresión tal cual.
            if (!noReemplazado)
            {
                return expresiónTmp;
            }
            else
            {
                // Si ha ido todo correcto, evaluamos la expresión y devolvemos el resultado.
                // Eliminamos los espacios alrededor de caracteres de operadores general, pues se supone que se puede
                // dar "4 + 4", con espacios, y daría error pues "+ " no es un operador válido.
                var paraEvaluar = Regex.Replace(expresiónTmp, $@"\s*(?<Operador>{EvaluadorDeExpresiones.PatrónDeOperadoresGeneral})\s*", @"${Operador}");
                object valor;
                try
                {
                    valor = evaluador.Evaluar(paraEvaluar);
                }
                catch
                {
                    // Logging del caso. ¡CUIDADO! No diferencia de especificar funciones inválidas o erróneas!
                    var m = new LogEventInfo
                    {
                        Message = String.Format(Resources.MAMBAlibrary_Logger_ValorDeParámetro_ErrorEvaluandoExpresión, this.Condición.IdentificadorDeParámetro, this.Condición.FiltroBim.Ancestro.Código, elementoBim.Categoría.Nombre, elementoBim.Nombre, elementoBim.Identificador, expresión),
                    };
                    m.Properties.Add("elementoBim", elementoBim);
                    Logger.Warn(m);

                    // If evaluation throws, the substituted text is compared instead of a number.
                    // The substituted text holds the letters, not the original names. The warning
                    // is logged with the expression as the user wrote it.
                    valor = expresiónTmp;
                }

                return valor;
            }
        }

        /// <summary>
        /// Clona los datos de esta condición a otra instancia.
        /// </summary>
        /// <returns></returns>
        public ValorDeParámetro Clonar(CondiciónDeFiltroBim condición = null) => new ValorDeParámetro(condición ?? Condición, this.Valor1, Comparador1) { ExpresiónAlgebraica1 = this.ExpresiónAlgebraica1 };

        public override string ToString() => Valor;

        /// <summary>
        /// Returns null when the text does not parse as a number.
        /// </summary>
        public decimal? ValorComoNúmero(string valor) => valor.EsNúmero(out decimal? number) ? number : default;

        public bool CumpleCondición(IParámetroBim parámetroBim, ElementoBim elementoBim)
        {
            bool resultado = false;

            // With no parameter there is nothing to compare, so every comparer yields false,
            // including "has no value".
            if (parámetroBim != null)
            {
                // Evaluamos las expresiones que queramos evaluar.
                string valorEvaluado;
                decimal? valorComoNúmeroEvaluado;
                if (ExpresiónAlgebraica)
                {
                    // A null result from the evaluation becomes empty text. Every text comparison
                    // below can then call ToLower and the string methods without a null check.
                    valorEvaluado = EvaluarExpresiónDelValor(Valor, elementoBim)?.ToString() ?? String.Empty;
                    valorComoNúmeroEvaluado = ValorComoNúmero(valorEvaluado);
                }
                else
                {
                    valorEvaluado = Valor ?? String.Empty;
                    // Outside expression mode, the number is parsed from the raw stored value.
                    // This gives the same result as parsing "Valor", since the getter returns the
                    // same field.
                    valorComoNúmeroEvaluado = ValorComoNúmero(Valor1);
                }

                // Case sensitivity is read from the global configuration each time a condition is
                // checked. Case-insensitive comparisons lowercase both sides with the current
                // culture.
                switch (Comparador)
                {
                    case Comparador.AcabaPor:
                        resultado = parámetroBim.Valor != null && (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? parámetroBim.Valor.ToString().EndsWith(valorEvaluado) : parámetroBim.Valor.ToString().ToLower().EndsWith(valorEvaluado.ToLower()));
                        break;
                    case Comparador.NoAcabaPor:
                        resultado = parámetroBim.Valor != null && (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? !parámetroBim.Valor.ToString().EndsWith(valorEvaluado) : !parámetroBim.Valor.ToString().ToLower().EndsWith(valorEvaluado.ToLower()));
                        break;
                    // "Contiene"
                    case Comparador.Contiene:
                    // Any comparer without its own case, including values added to the enum later,
                    // falls back to "contains".
                    default:
                        resultado = parámetroBim.Valor != null && (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? parámetroBim.Valor.ToString().Contains(valorEvaluado) : parámetroBim.Valor.ToString().ToLower().Contains(valorEvaluado.ToLower()));
                        break;
                    case Comparador.DistintoDe:
                        // Numeric inequality is used only when both sides parse as numbers.
                        // Otherwise a boolean parameter is compared with the value parsed as
                        // "true" or "false". Failing that, the values are compared as text. A null
                        // parameter value always yields false here, not "different".
                        resultado = (parámetroBim.ValorComoNúmero == null || valorComoNúmeroEvaluado == null) ? ((parámetroBim.Valor is bool ret && bool.TryParse(valorEvaluado, out bool ret1)) ? ret != ret1 : (parámetroBim.Valor != null ? (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? !parámetroBim.Valor.ToString().Equals(valorEvaluado) : !parámetroBim.Valor.ToString().ToLower().Equals(valorEvaluado.ToLower())) : false)) : !(parámetroBim.ValorComoNúmero == valorComoNúmeroEvaluado);
                        break;
                    case Comparador.EmpiezaPor:
                        resultado = parámetroBim.Valor != null && (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? parámetroBim.Valor.ToString().StartsWith(valorEvaluado) : parámetroBim.Valor.ToString().ToLower().StartsWith(valorEvaluado.ToLower()));
                        break;
                    case Comparador.NoEmpiezaPor:
                        resultado = parámetroBim.Valor != null && (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? !parámetroBim.Valor.ToString().StartsWith(valorEvaluado) : !parámetroBim.Valor.ToString().ToLower().StartsWith(valorEvaluado.ToLower()));
                        break;
                    case Comparador.IgualA:
                        // This uses the same fallback chain as "different from": number first,
                        // then boolean, then text. As an example, "2.50" equals "2.5" numerically
                        // when both parse.
                        resultado = (parámetroBim.ValorComoNúmero == null || valorComoNúmeroEvaluado == null) ? ((parámetroBim.Valor is bool ret2 && bool.TryParse(valorEvaluado, out bool ret3)) ? ret2 == ret3 : (parámetroBim.Valor != null ? (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? parámetroBim.Valor.ToString().Equals(valorEvaluado) : parámetroBim.Valor.ToString().ToLower().Equals(valorEvaluado.ToLower())) : false)) : (parámetroBim.ValorComoNúmero == valorComoNúmeroEvaluado);
                        break;
                    case Comparador.MayorQue:
                        // The ordering comparers require both sides to be numeric. When either
                        // side is not a number, the condition is not met rather than raising an
                        // error.
                        resultado = (parámetroBim.ValorComoNúmero != null && valorComoNúmeroEvaluado != null) && (parámetroBim.ValorComoNúmero > valorComoNúmeroEvaluado);
                        break;
                    case Comparador.MayorOIgualQue:
                        resultado = (parámetroBim.ValorComoNúmero != null && valorComoNúmeroEvaluado != null) && (parámetroBim.ValorComoNúmero >= valorComoNúmeroEvaluado);
                        break;
                    case Comparador.MenorQue:
                        resultado = (parámetroBim.ValorComoNúmero != null && valorComoNúmeroEvaluado != null) && (parámetroBim.ValorComoNúmero < valorComoNúmeroEvaluado);
                        break;
                    case Comparador.MenorOIgualQue:
                        resultado = (parámetroBim.ValorComoNúmero != null && valorComoNúmeroEvaluado != null) && (parámetroBim.ValorComoNúmero <= valorComoNúmeroEvaluado);
                        break;
                    case Comparador.NoContiene:
                        // Unlike the other text comparers, a null parameter value counts as
                        // meeting "does not contain".
                        resultado = parámetroBim.Valor == null || (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SensibleAMayúsculas ? !parámetroBim.Valor.ToString().Contains(valorEvaluado) : !parámetroBim.Valor.ToString().ToLower().Contains(valorEvaluado.ToLower()));
                        break;
                    case Comparador.NoTieneValor:
                        // Empty text and a null value are both treated as "has no value".
                        resultado = String.IsNullOrEmpty(parámetroBim.Valor?.ToString());
                        break;
                    case Comparador.TieneValor:
                        resultado = !String.IsNullOrEmpty(parámetroBim.Valor?.ToString());
                        break;
                    case Comparador.Regex:
                        try
                        {
                            // The stored value is used as a pattern against the parameter text. An
                            // empty pattern never matches, even though a regex engine would match
                            // it anywhere.
                            resultado = !String.IsNullOrEmpty(parámetroBim?.Valor?.ToString()) && !String.IsNullOrEmpty(valorEvaluado) && Regex.IsMatch(parámetroBim.Valor.ToString(), valorEvaluado);
                        }
                        catch
                        {

                        }
                        // An invalid pattern throws inside the block above, and the exception is
                        // swallowed. The result then stays false.
                        break;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="comparador"></param>
        public ValorDeParámetro(CondiciónDeFiltroBim condición, string valor, Comparador comparador)
        {
            // The fields are assigned directly, so building an instance never records undo steps
            // or marks the document as modified.
            this.Condición = condición;
            this.Valor1 = valor;
            this.Comparador1 = comparador;
        }
    }
}
