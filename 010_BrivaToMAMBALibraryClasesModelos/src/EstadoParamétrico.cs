using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using _Resources = BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
  public class EstadoParamétrico : NotificaciónAVistas, IContenedorDeFiltroBim
  {
    #region Contenedores de variables miembro

    private EnlaceParamétrico _enlaceParamétrico;

    [JsonProperty("valorAlfabético")]
    private string _valorAlfabético;

    private FiltroBim _filtroBim;

    #endregion Contenedores de variables miembro

    #region Propiedades anotadas para persistencia

    /// <summary>
    /// Obtiene el conjunto padre al que pertenece
    /// </summary>
    [JsonProperty("EnlaceParamétrico")]
    public EnlaceParamétrico EnlaceParamétrico { get => _enlaceParamétrico; private set => _enlaceParamétrico = value; }

    #endregion Propiedades anotadas para persistencia

    #region Propiedades propiamente dichas

    /// <summary>
    /// Obtiene el documento
    /// </summary>
    [JsonIgnore]
    public Documento Documento => this.EnlaceParamétrico.ConceptoVinculado.Documento;

    /// <summary>
    /// Obtiene el código del concepto
    /// </summary>
    [JsonIgnore]
    public string Código => this.EnlaceParamétrico.ConceptoVinculado.Código;

    /// <summary>
    /// Obtiene o establece el valor alfabético del parámetro
    /// </summary>
    [JsonIgnore]
    public string ValorAlfabético {
      get => _valorAlfabético;
      set {
        if (value != _valorAlfabético) {
          // Unlike the other setters, no category argument is passed when the batch is opened.
          bool loteIniciado = Documento is object
                              && Documento.DeshacerRehacer.ComenzarLote
                                 (string.Format(_Resources.MAMBAlibrary_Mementor_EstadoParamétrico_ValorAlfabéticoCambiado, _valorAlfabético, this.EnlaceParamétrico.Definición, Código, value));

          // The undo entry is recorded before assignment, so the getter still returns the old
          // value.
          Documento?.DeshacerRehacer.PropiedadModificada(this, () => ValorAlfabético,
                                                         string.Format(_Resources.MAMBAlibrary_Mementor_EstadoParamétrico_ValorAlfabéticoCambiado, _valorAlfabético, this.EnlaceParamétrico.Definición, Código, value));
          _valorAlfabético = value;

          if (Documento is object)
            Documento.SeHaModificado = true;

          NotificarAVistaCambioEnLaPropiedad("ValorAlfabético");

          // The batch is finished only when this setter opened it.
          if (loteIniciado) {
            Documento.DeshacerRehacer.FinalizarLote();
          }
        }
      }
    }

    /// <summary>
    /// Obtiene el filtro de medición
    /// </summary>
    [JsonProperty("FiltroBim")]
    public FiltroBim FiltroBim { get => _filtroBim; private set => _filtroBim = value; }

    /// <summary>
    /// Presenta un resumen en cadena de caracteres del objeto
    /// </summary>
    /// <returns>Una cadena de caracteres</returns>
    public override string ToString() => $"{this.EnlaceParamétrico.Definición} {ValorAlfabético} ({_filtroBim.Condiciones.Count})";

    #endregion Propiedades propiamente dichas

    #region Cloner campos

    /// <summary>
    /// Clona un estado paramétrico
    /// </summary>
    /// <returns>Un estado paramétrico clonado</returns>
    public EstadoParamétrico Clonar(EnlaceParamétrico enlace = null) =>
      new EstadoParamétrico(enlace ?? this.EnlaceParamétrico, this);

    #endregion Cloner campos

    #region Constructores

    /// <summary>
    /// Constructor sin parámetros con fines de serialización
    /// </summary>
    [JsonConstructor]
    public EstadoParamétrico() : base() { }

    /// <summary>
    /// Constructor que inicializa los campos a partir de parámetros
    /// </summary>
    /// <param name="enlace">Enlace paramétrico</param>
    /// <param name="valor">Valor</param>
    public EstadoParamétrico(EnlaceParamétrico enlace, string valor) {
      // The state owns a fresh filter whose owner is this state.
      EnlaceParamétrico = enlace;
      _valorAlfabético = valor;

      _filtroBim = new FiltroBim(this);
    }

    /// <summary>
    /// Constructor que inicializa los campos a partir de otro estado paramétrico
    /// </summary>
    /// <param name="enlace">Enlace paramétrico</param>
    /// <param name="otroValor">Estado paramétrico a partir del cual inicializar</param>
    public EstadoParamétrico(EnlaceParamétrico enlace, EstadoParamétrico otroValor) {
      this.EnlaceParamétrico = enlace;
      this._valorAlfabético = otroValor.ValorAlfabético;

      // The filter is copied from the other state but re-owned by this state, so the two states
      // never share a filter.
      this._filtroBim = new FiltroBim(this, otroValor.FiltroBim);
    }

    #endregion Constructores
  }
}
