using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Library.Interfaces;
using System.Text.RegularExpressions;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que modela una línea de un concepto paramétrico.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_LíneaParamétrica_NombreDeClaseTexto")]
    public partial class LíneaParamétrica : NotificaciónAVistas, IEditableObject
    {
        #region Campos

        /// <summary>
        /// El campo que almacena el valor de <c>AncestroParamétrico</c>.
        /// </summary>
        [JsonProperty("ancestroParamétrico")]
        private ILíneasParamétricas ancestroParamétrico;

        /// <summary>
        /// El campo que almacena el valor de <c>Valor</c>.
        /// </summary>
        [JsonProperty("valor")]
        private String valor;

        /// <summary>
        /// El campo que almacena el valor en edición de <c>Valor</c>.
        /// </summary>
        [JsonIgnore]
        private String valorEnEdición;

        #endregion Campos

        #region Eventos

        /// <summary>
        /// El evento que indica que han ocurrido cambios a los valores de una propiedad de este objeto.
        /// </summary>
        public event EventoDeObjetoModificado EventoDeCambioDeValor;

        #endregion Eventos

        #region Propiedades

        /// <summary>
        /// El propietario padre de este elemento.
        /// </summary>
        [JsonIgnore]
        public ILíneasParamétricas AncestroParamétrico
        {
            get => this.ancestroParamétrico;
            set => this.ancestroParamétrico = value;
        }

        /// <summary>
        /// El valor dela línea.
        /// </summary>
        [JsonIgnore]
        public String Valor
        {
            get => this.valor;
            set
            {
                // Edits are accepted only when the owner is an unlocked concept or the general
                // data; otherwise the assignment is ignored silently. The constructor also goes
                // through this check.
                if ((this.AncestroParamétrico is Concepto concepto && concepto.Desbloqueado) || this.AncestroParamétrico is DatosGenerales)
                {
                    // Strips line breaks, trims the ends, and then removes runs of two or more
                    // spaces completely instead of folding them into one space; for example "a  b"
                    // becomes "ab". Null becomes an empty string.
                    String valorAPon = Regex.Replace(value ?? String.Empty, "[\r\n]", String.Empty);
                    valorAPon = valorAPon.Trim();
                    valorAPon = Regex.Replace(valorAPon, "[ ]{2,}", string.Empty);
                    valorAPon = Regex.Replace(valorAPon, "(\t|\n)", String.Empty);
                    if (this.valor != valorAPon)
                    {
                        var valorAnterior = this.valor;

                        // The undo entry is recorded before the field changes; its section name is
                        // Capitulo or Partida for a concept and Informacion for general data.
                        this.AncestroParamétrico.Documento.DeshacerRehacer.PropiedadModificada(this, () => this.Valor, Resources.MAMBAlibrary_Mementor_LíneaParamétrica_ValorCambiado, this.AncestroParamétrico is Concepto ? (this.AncestroParamétrico as Concepto).EsCapítulo ? "Capitulo" : "Partida" : "Informacion");
                        this.valor = valorAPon;

                        this.AncestroParamétrico.Documento.SeHaModificado = true;

                        #region Notificación de modificación

                        // The event carries the raw value passed in, not the cleaned text that was
                        // stored.
                        this.EventoDeCambioDeValor?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(Valor), typeof(String), valorAnterior, value));
                        this.NotificarAVistaCambioEnLaPropiedad(nameof(Valor));
                        // Every sibling line is notified as well, since ColorDeLínea depends on
                        // matching against the lines of the owner.
                        foreach (var líneaParamétrica in this.AncestroParamétrico.LíneasParamétricas)
                            líneaParamétrica?.NotificarAVistaCambioEnLaPropiedad(nameof(Valor));

                        #endregion Notificación de modificación
                    }
                }
            }
        }

        #endregion Propiedades

        #region Métodos

        [JsonIgnore]
        public int ColorDeLínea { get { return this.ObtenerLaPrimeraSentenciaQueMatcheaConEsteValor()?.TipoDeSentencia() ?? 1; } }

        private SentenciaParamétrica ObtenerLaPrimeraSentenciaQueMatcheaConEsteValor()
        {
            // Requires AncestroParamétrico to be set; a sibling line with a null Valor throws.
            return this.AncestroParamétrico.SentenciasParamétricas.FirstOrDefault(c => c.LíneasParamétricas.Any(línea => línea.Valor.Equals(this.valor)));
        }

        /// <summary>
        /// Clona una nueva referencia de la línea paramétrica referente.
        /// </summary>
        /// <returns></returns>
        public LíneaParamétrica Clonar(ILíneasParamétricas ancestroParamétrico = null) => new LíneaParamétrica(ancestroParamétrico ?? this.AncestroParamétrico, this.valor);

        /// <summary>
        /// Devuelve un <see cref="System.String">String</see> con el valor que guarda para representar al objeto.
        /// </summary>
        /// <returns>Un <see cref="System.String">string</see> que representa al objeto.</returns>
        public override string ToString() => this.valor;

        /// <summary>
        /// Captures the value before editing; CancelEdit restores it straight into the field,
        /// bypassing undo, the dirty flag and notifications.
        /// </summary>
        public void BeginEdit() => valorEnEdición = this.Valor;

        public void CancelEdit()
        {
            if (valorEnEdición != null)
                this.valor = valorEnEdición;
        }

        public void EndEdit()
        {
            // Ending the edit only forgets the snapshot; the changes already applied through Valor
            // stay in place.
            if (valorEnEdición != null)
                valorEnEdición = null;
        }

        #endregion Métodos

        #region Constructores

        /// <summary>
        ///     Inicializa una nueva instancia de la clase <see cref="LíneaParamétrica"/>.
        /// </summary>
        [JsonConstructor]
        public LíneaParamétrica()
        {
        }

        /// <summary>
        ///     Inicializa una nueva instancia de la clase <see cref="LíneaParamétrica"/>.
        /// </summary>
        /// <param name="padre">El elemento paramétrico en el que está contenido.</param>
        /// <param name="valor">El valor que toma la línea.</param>
        public LíneaParamétrica(ILíneasParamétricas padre, String valor)
        {
            // Inicialización de propiedades
            this.ancestroParamétrico = padre;
            // Goes through the setter, so a value given for a locked concept is dropped, and an
            // unlocked owner records an undo step and is marked modified.
            this.Valor = valor;
        }
        #endregion Constructores
    }
}
