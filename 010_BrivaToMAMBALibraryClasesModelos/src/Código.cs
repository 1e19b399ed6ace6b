using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Recursos;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq.Expressions;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que representa un código relativamente único, formado por un rótulo y un valor, que pueden estar asociados a un concepto.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_Código_NombreDeClaseTexto")]
    public class Código : NotificaciónAVistas
    {
        /// <summary>
        /// Rótulo del código.
        /// </summary>
        [JsonProperty("rótuloDeCódigo")]
        private RótuloDeCódigo rótuloDeCódigo;

        /// <summary>
        /// Valor del código.
        /// </summary>
        [JsonProperty("valor")]
        private string valor;

        /// <summary>
        /// Handler del evento de cambio en el valor del código.
        /// </summary>
        public event EventoDeObjetoModificado EventoDeCambioDeValor;

        /// <summary>
        /// Concepto al que pertenece este código, si lo hubiere.
        /// </summary>
        [Browsable(false)]
        [JsonProperty("Concepto")]
        public Concepto Concepto { get; private set; }

        /// <summary>
        /// Rótulo del código.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_Código_RótuloDeCódigoTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Código_RótuloDeCódigoCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Código_RótuloDeCódigoDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        public RótuloDeCódigo RótuloDeCódigo
        {
            get
            {
                return rótuloDeCódigo;
            }
            set
            {
                // Concepto must be set, or this throws. The new label is rejected if any code of
                // the same concepto already uses it. A null label is also rejected while any code
                // there has a null label, because null == null matches.
                if (rótuloDeCódigo != value && Concepto.Desbloqueado && !Concepto.Códigos.Any(
                    (cualquierCódigo) => { return cualquierCódigo.RótuloDeCódigo == value; }
                ))
                {
                    // The change is recorded before the field is assigned, so the description
                    // still shows the previous label.
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => RótuloDeCódigo,
                        string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Código_RótuloDeCódigoCambiado,
                            Valor,
                            rótuloDeCódigo is null ? Utilities.Recursos.Resources.MAMBAlibrary_General_Código_Nulo : rótuloDeCódigo.Valor,
                            value is null ? "N/A" : value.Valor),
                        Concepto.EsCapítulo ? "Capítulo" : "Concepto");
                    rótuloDeCódigo = value;
                    Concepto.Documento.SeHaModificado = true;
                    // IdentificadorDeCódigo depends on the label, so both names are raised
                    // together.
                    NotificarAVistaCambioEnLaPropiedad(nameof(IdentificadorDeCódigo), nameof(RótuloDeCódigo));
                    Concepto.NotificarAVistaCambioEnLaPropiedad(nameof(Código.IdentificadorDeCódigo), nameof(Concepto.Códigos));
                }
            }
        }

        /// <summary>
        /// Identificador del código, que corresponde con el valor del rótulo del objeto asociado al código, si lo hubiere. En su defecto, un valor igual al identificador del código.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public string IdentificadorDeCódigo
        {
            get
            {
                // When there is no label, or the label's value is null, the identifier falls back
                // to the code's own value.
                return RótuloDeCódigo?.Valor ?? Valor;
            }
        }

        /// <summary>
        /// Valor del código.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_Código_ValorTexto")]
        [CategoríaAMostrar("MAMBAlibrary_Atributos_Código_ValorCategoría")]
        [DescripciónAMostrar("MAMBAlibrary_Atributos_Código_ValorDescripción")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [JsonIgnore]
        public string Valor
        {
            get
            {
                return valor;
            }
            set
            {
                var valorAyerEdición = valor;
                var valorHoyEdición = ReemplazarCaracteresInválidos(value);

                // The value is cleaned before any check, so the comparison, the validation and the
                // stored value all use the cleaned text. A value that is empty, longer than 20
                // characters or already taken is dropped without notice.
                if (valor != valorHoyEdición && Concepto.Desbloqueado && EsVálido(valorHoyEdición))
                {
                    // ComenzarLote is called before the change is recorded, so the recorded change
                    // and anything raised by EventoDeCambioDeValor fall into one undo step. The
                    // return value says whether this call opened the batch.
                    bool loteEnCurso = Concepto.Documento.DeshacerRehacer.ComenzarLote(
                        string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Código_ValorCambiado,
                        valorAyerEdición,
                        valorHoyEdición),
                        Concepto.EsCapítulo ? "Capítulo" : "Concepto");

                    // This is recorded before the field is assigned, while valor still holds the
                    // previous text.
                    Concepto.Documento.DeshacerRehacer.PropiedadModificada(this, () => Valor,
                        string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_Código_ValorCambiado,
                        valorAyerEdición, // Cuidado: el número de elementos es igual al número de {x} en la propiedad localizada.
                        valorHoyEdición),
                        Concepto.EsCapítulo ? "Capítulo" : "Concepto");
                    // Only the raw field is written here. Going through the property would run
                    // this setter again.
                    valor = valorHoyEdición;

                    Concepto.Documento.SeHaModificado = true;
                    // Subscribers get both the old and the new cleaned value, for example "A1" and
                    // "B2".
                    EventoDeCambioDeValor?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado
                    (
                        nameof(Valor),
                        typeof(string),
                        valorAyerEdición,
                        valorHoyEdición
                    ));

                    // Only the call that opened the batch closes it and refreshes the views. When
                    // this change is part of a larger batch, the caller that opened it does that
                    // work.
                    if (loteEnCurso)
                    {
                        Concepto.Documento.DeshacerRehacer.FinalizarLote();

                        if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
                        {
                            NotificarAVistaCambioEnLaPropiedad(nameof(IdentificadorDeCódigo));
                            Concepto.NotificarAVistaCambioEnLaPropiedad(nameof(Código.IdentificadorDeCódigo), nameof(Concepto.Códigos));
                            if (Concepto.EsParamétrico && Concepto.Desbloqueado)
                            {
                                Concepto.Documento.PuedeAñadirseUnaLíneaParamétricaAlConceptoSeleccionado = true;
                            }
                            Concepto.Documento.NotificarAVistaCambioEnLaPropiedad("División", "PuedeEditarse");
                        }
                        if (Concepto.Tipo == Constantes.TipoDeConcepto.Unitario)
                        {
                            Concepto.Documento.ControladorDeRefresco.RefrescarControlesVisuales(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Construye un nuevo código.
        /// </summary>
        [JsonConstructor]
        public Código()
        {
        }

        /// <summary>
        /// Construye un nuevo código.
        /// </summary>
        /// <param name="concepto">Concepto al que pertenece este código.</param>
        /// <param name="rótulo">Rótulo del código.</param>
        /// <param name="valor">Valor del código.</param>
        public Código(Concepto concepto, RótuloDeCódigo rótulo, string valor)
        {
            // This writes the fields directly, so nothing is validated, recorded for undo or
            // notified. Concepto may be null here, but the Valor and RótuloDeCódigo setters and
            // EsVálido need it set.
            this.Concepto = concepto;
            this.rótuloDeCódigo = rótulo;
            this.valor = valor;
        }

        /// <summary>
        /// Reemplaza acentos por equivalentes sin acento, para poder buscar los caracteres sin tener que incluir los acentos ni los tipos de letra compatibles.
        /// </summary>
        /// <param name="texto">El texto en el que se quieren reemplazar los acentos.</param>
        /// <returns>El texto sin acentos.</returns>
        private static string EliminarAcentos(string texto)
        {
            // Each letter and its following marks are decomposed into base character plus
            // combining marks, and the marks are then dropped. For example, "é" becomes "e" plus
            // an acute mark, and only "e" is kept. Characters that are not letters keep their
            // marks.
            return
                 new string(Regex.Replace(texto, @"\p{L}\p{Mn}*", cualquierCoincidencia => cualquierCoincidencia.Value.Normalize(NormalizationForm.FormD))
                     .Where(cualquierCarácter => CharUnicodeInfo.GetUnicodeCategory(cualquierCarácter) != UnicodeCategory.NonSpacingMark).ToArray());
        }

        /// <summary>
        /// Clona el código.
        /// </summary>
        /// <param name="conceptoAsociado">El concepto al que será asociado el clon (opcional).</param>
        /// <param name="rótuloAsociado">El rótulo del código (opcional, sólo para los códigos de capítulo).</param>
        /// <returns>La copia idéntica del código, pero con los valores especificados como parámetros.</returns>
        public Código Clonar(Concepto conceptoAsociado = null, RótuloDeCódigo rótuloAsociado = null)
        {
            // The clone's value comes from the target document's GenerarCódigoDeConcepto, built
            // from this code's value. When the clone goes to a different concepto, the target
            // concepto's document is used. Throws if both conceptoAsociado and Concepto are null,
            // or if valor is null.
            return new Código(conceptoAsociado ?? Concepto, rótuloAsociado ?? rótuloDeCódigo, (conceptoAsociado ?? Concepto).Documento.GenerarCódigoDeConcepto(valor.ToString()));
        }

        /// <summary>
        /// Iguala este código a otro objeto.
        /// </summary>
        /// <param name="objetoComparable">Un objeto que se quiere igualar a este código.</param>
        /// <returns>Verdadero sólo si el objeto es un código que tiene el mismo valor que este código.</returns>
        public override bool Equals(object objetoComparable)
        {
            // Only the values are compared. Label and concepto are ignored. Throws if this code's
            // Valor is null.
            return objetoComparable is Código códigoComparable && Valor.Equals(códigoComparable.Valor);
        }

        /// <summary>
        /// Calcula el código hash de este código.
        /// </summary>
        /// <returns>Un valor correspondiente al código hash de este código, calculado por algoritmo interno.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Informa si el valor cumple con los criterios para ser considerado válido.
        /// </summary>
        /// <param name="valor">Código que se desea comprobar.</param>
        /// <returns>Cierto sólo si el código no está vacío, no tiene más de 20 caracteres, no contiene caracteres inválidos y no está cogido por ningún otro concepto.</returns>
        public bool EsVálido(string valor)
        {
            // The regex requires every character to fall outside space, the ASCII punctuation
            // ranges and the backtick. The Match value equals the input only when the whole string
            // matches. The duplicate check runs last, so a cheap rejection avoids the lookup in
            // Conceptos.
            return !(string.IsNullOrEmpty(valor) || valor.Length > 20 || System.Text.RegularExpressions.Regex.Match(valor, @"^[^ -/:-@[-^`{-~]+$").Value != valor || Concepto.Documento.Conceptos.Existe(valor, false));
        }

        /// <summary>
        /// Genera un código aleatorio con caracteres a-z, A-Z, 0-9, de 20 caracteres.
        /// </summary>
        /// <returns>Un código aleatorio.</returns>
        public static string GenerarCódigo()
        {
            // Crea un código con 20 caracteres.
            char[] código = new char[20];
            // Intenta escoger un carácter aleatorio entre el abecedario a-z, A-Z y 0-9.
            Random rand = new Random();
            // Each of the 20 positions is picked on its own from the 62 characters, so repeats are
            // possible.
            for (int i = 0; i < 20; i++)
            {
                código[i] = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"[rand.Next(0, "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".Length)];
            }
            // Retorna el código.
            return new string(código);
        }

        /// <summary>
        /// Permite la aceptación de códigos escritos en cualquier alfabeto, pero se evitan automáticamente los <see cref="char"/> no permitidos.
        /// </summary>
        /// <param name="código">El código que se desea analizar.</param>
        /// <returns>El mismo código, con los <see cref="char"/> no permitidos omitidos.</returns>
        public static string ReemplazarCaracteresInválidos(string código)
        {
            código = System.Text.RegularExpressions.Regex.Replace(código, "[!-')-/:-@[-^`{-~]", "");
            // Accents are removed after the first filter and before the last one, so an accented
            // letter that reaches this step can survive as its base letter instead of being
            // dropped.
            código = EliminarAcentos(código); // Elimina acentos.
            // Spaces and opening parentheses become underscores before the last filter, which
            // would otherwise remove them. For example, "a b(c" becomes "a_b_c".
            código = código.Replace(" ", "_"); // Reemplaza espacios por guiones bajos
            código = código.Replace("(", "_"); // Los paréntesis serán evaluados como guiones bajos
            // After this step only ASCII letters, digits and underscores remain. An input with
            // none of these ends as an empty string, which EsVálido rejects.
            return System.Text.RegularExpressions.Regex.Replace(código, @"[^a-zA-Z0-9_]+", ""); // Elimina los caracteres no deseados una vez reemplazados.
        }
    }
}
