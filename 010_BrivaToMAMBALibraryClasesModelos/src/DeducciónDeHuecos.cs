using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System;
using _Resources = BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
  /// <summary>
  /// Clase para evaluar si se deben deducir huecos, definiendo una cuantía mínima a deducir
  /// </summary>
  public class DeducciónDeHuecos : NotificaciónAVistas, IContenedorDeFiltroBim
  {
    #region Contenedores de variables miembro

    private MediciónDeConceptoVinculado _mediciónDeConceptoVinculado;

    /// <summary>
    /// Stored through the private field, and the property is marked JsonIgnore, so loading a
    /// document sets the value directly. Loading never goes through the setter and records no undo
    /// step.
    /// </summary>
    [JsonProperty("cuantíaMínimaADeducir")]
    private decimal? _cuantíaMínimaADeducir;

    private FiltroBim _filtroBim;

    #endregion Contenedores de variables miembro

    #region Campos calculados

    [JsonIgnore]
    public Documento Documento => this.MediciónDeConceptoVinculado.ConceptoVinculado.ReglaDeMedición.Documento;

    #endregion Campos calculados

    #region Propiedades

    /// <summary>
    /// Obtiene la medición de concepto vinculado a la que pertenece
    /// </summary>
    [JsonProperty("MediciónDeConceptoVinculado")]
    public MediciónDeConceptoVinculado MediciónDeConceptoVinculado { get => _mediciónDeConceptoVinculado; private set => _mediciónDeConceptoVinculado = value; }

    /// <summary>
    /// Obtiene el código del concepto vinculado
    /// </summary>
    [JsonIgnore]
    [DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
    public string Código => this.MediciónDeConceptoVinculado.ConceptoVinculado.Código;

    #region Propiedades propiamente dichas

    /// <summary>
    /// Obtiene o establece un valor decimal que determina la cuantía mínima a deducir de la medición
    /// </summary>
    [JsonIgnore]
    [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes, TiposDeObjetoDeOrdenDeIteración.Todos)]
    public decimal? CuantíaMínimaADeducir {
      get => _cuantíaMínimaADeducir;
      set {
        if (_cuantíaMínimaADeducir != value) {
          // Batching happens only when a document is reachable. Documento dereferences
          // MediciónDeConceptoVinculado, so the setter requires this deduction to be attached to a
          // linked measurement before the value changes.
          bool loteIniciado =
            Documento is object
            && Documento.DeshacerRehacer.ComenzarLote(string.Format(_Resources.MAMBAlibrary_Mementor_DeducciónDeHuecos_CuantíaMínimaADeducirCambiada, Código, value), "Cuantía");

          // The undo entry is recorded before the field is assigned, so the getter still returns
          // the old value at this point.
          Documento?.DeshacerRehacer.PropiedadModificada(this, () => CuantíaMínimaADeducir,
                                                         string.Format(_Resources.MAMBAlibrary_Mementor_DeducciónDeHuecos_CuantíaMínimaADeducirCambiada, Código, value), "Cuantía");
          _cuantíaMínimaADeducir = value;

          // Any change of the minimum amount makes a measured result of the linked item's filter
          // Desactualizado. A result that was never measured stays NoMedido.
          if (this.MediciónDeConceptoVinculado.ConceptoVinculado.FiltroBim.ResultadoDeMedición != EstadoDeMedición.NoMedido)
            this.MediciónDeConceptoVinculado.ConceptoVinculado.FiltroBim.ResultadoDeMedición = EstadoDeMedición.Desactualizado;

          if (Documento is object)
            Documento.SeHaModificado = true;

          NotificarAVistaCambioEnLaPropiedad("CuantíaMínimaADeducir");

          // The batch is closed only if this setter opened it.
          if (loteIniciado) {
            Documento.DeshacerRehacer.FinalizarLote();
          }
        }
      }
    }

    [JsonProperty("FiltroBim")]
    public FiltroBim FiltroBim { get => _filtroBim; internal set => _filtroBim = value; }

    #endregion Propiedades propiamente dichas

    #endregion Propiedades

    #region Cloner campos

    /// <summary>
    /// Clona una deducción de huecos
    /// </summary>
    /// <returns>Una deducción de huecos clonada</returns>
    public DeducciónDeHuecos Clonar(MediciónDeConceptoVinculado mediciónDeConceptoVinculado = null) =>
      new DeducciónDeHuecos(mediciónDeConceptoVinculado ?? MediciónDeConceptoVinculado, this);

    #endregion Cloner campos

    #region Constructores

    /// <summary>
    /// Constructor sin parámetros con fines de serialización
    /// </summary>
    [JsonConstructor]
    public DeducciónDeHuecos() : base() {
      // Parents and filter stay null here. The deserializer fills them through their JsonProperty
      // setters.
      MediciónDeConceptoVinculado = null;
      _cuantíaMínimaADeducir = null;
      FiltroBim = null;
    }

    /// <summary>
    /// Constructor que inicializa los campos a partir de parámetros
    /// </summary>
    /// <param name="mediciónDeConceptoVinculado">Medición de concepto vinculado</param>
    /// <param name="cuantíaMínimaADeducir">Cuantía mínima a deducir</param>
    public DeducciónDeHuecos(MediciónDeConceptoVinculado mediciónDeConceptoVinculado, decimal? cuantíaMínimaADeducir = null) {
      MediciónDeConceptoVinculado = mediciónDeConceptoVinculado;
      _cuantíaMínimaADeducir = cuantíaMínimaADeducir;

      // The filter is created with this deduction as its owner.
      _filtroBim = new FiltroBim(this);
    }

    /// <summary>
    /// Constructor que inicializa los campos a partir de otra deducción de huecos
    /// </summary>
    /// <param name="mediciónDeConceptoVinculado">Medición de concepto vinculado</param>
    /// <param name="otraDeducciónDeHuecos">Deducción de huecos a partir de la cual se inicializará esta</param>
    public DeducciónDeHuecos(MediciónDeConceptoVinculado mediciónDeConceptoVinculado, DeducciónDeHuecos otraDeducciónDeHuecos) {
      MediciónDeConceptoVinculado = mediciónDeConceptoVinculado;
      _cuantíaMínimaADeducir = otraDeducciónDeHuecos.CuantíaMínimaADeducir;

      // The filter is cloned with this deduction as its new owner. The source deduction must have
      // a non-null FiltroBim.
      _filtroBim = otraDeducciónDeHuecos.FiltroBim.Clonar(this);
    }

    #endregion Constructores

    #region Compatibilidad con versiones antiguas

    /// <summary>
    /// Kept so that files which still carry a top-level "Condiciones" list keep deserializing.
    /// </summary>
    [JsonProperty("Condiciones")]
    [Obsolete("Desde versión 21.3.4. Usar 'FiltroBim.Condiciones'")]
    public ColecciónObservableConcurrente<CondiciónDeFiltroBim> Condiciones { get => _condiciones; internal set => _condiciones = value; }
    private ColecciónObservableConcurrente<CondiciónDeFiltroBim> _condiciones;

    #endregion Compatibilidad con versiones antiguas
  }
}
