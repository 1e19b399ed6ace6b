/*
 * Models one parametric link of a linked concept: a single-letter code, a definition, a comment
 * and an ordered list of states, each carrying its own BIM filter. The Código, Definición and
 * Comentario setters record the old value for undo inside a batch when the concept has a document,
 * then mark the document modified and notify the views. CalcularEstadoAplicable tests an element
 * against the states in order and turns the position of the first match into a letter. Adding or
 * removing states records undo entries, and the list removal groups them in one batch whose
 * description is rewritten with the final count.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System.Linq;
using _Resources = BrivaTo.MAMBA.Utilities.Recursos.Resources;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
  public class EnlaceParamétrico : NotificaciónAVistas
  {
    #region Contenedores de variables miembro

    private ConceptoVinculado _conceptoVinculado;

    [JsonProperty("código")]
    private char _código;

    [JsonProperty("definición")]
    private string _definición;

    [JsonProperty("comentario")]
    private string _comentario;

    /// <summary>
    /// The order of this list matters: CalcularEstadoAplicable derives each state's letter from its
    /// index here, not from its ValorAlfabético.
    /// </summary>
    private ColecciónObservableConcurrente<EstadoParamétrico> _estados;

    #endregion Contenedores de variables miembro

    #region Propiedades

    #region Propiedades anotadas para persistencia

    /// <summary>
    /// Obtiene el concepto vinculado al que pertenece
    /// </summary>
    [JsonProperty("ConceptoVinculado")]
    public ConceptoVinculado ConceptoVinculado { get => _conceptoVinculado; private set => _conceptoVinculado = value; }

    #endregion Propiedades anotadas para persistencia

    #region Propiedades propiamente dichas

    /// <summary>
    /// Obtiene o establece el código, que es una letra del alfabeto
    /// </summary>
    [JsonIgnore]
    public char Código {
      get => _código;
      set {
        if (value != _código) {
          // A batch is opened only when the concept has a document, and loteIniciado remembers
          // this so the batch is closed below only if it was actually opened.
          bool loteIniciado = ConceptoVinculado.Documento is object
                              && ConceptoVinculado.Documento.DeshacerRehacer.ComenzarLote
                                 (string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_CódigoCambiado, _código, Definición, ConceptoVinculado.Código, value), "Códgio");

          // The change is recorded while _código still holds the old value, so undo can restore
          // it; assigning first would record the new value instead.
          ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(this, () => Código,
                                                                               string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_CódigoCambiado, _código, Definición, ConceptoVinculado.Código, value), "Código");
          _código = value;

          if (ConceptoVinculado.Documento is object)
            ConceptoVinculado.Documento.SeHaModificado = true;

          NotificarAVistaCambioEnLaPropiedad("Código");

          // Closing comes after the notification, so the undo record, the modified flag and the
          // view update all fall inside the same batch.
          if (loteIniciado) {
            ConceptoVinculado.Documento.DeshacerRehacer.FinalizarLote();
          }
        }
      }
    }

    /// <summary>
    /// Obtiene o establece la definición del parámetro BC3
    /// </summary>
    [JsonIgnore]
    public string Definición {
      get => _definición;
      set {
        // Same sequence as in Código: batch only with a document, record before assigning, mark
        // modified, notify, then close the batch.
        if (value != _definición) {
          bool loteIniciado = ConceptoVinculado.Documento is object
                              && ConceptoVinculado.Documento.DeshacerRehacer.ComenzarLote
                                 (string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_DefiniciónCambiada, _definición, ConceptoVinculado.Código, value), "Definición");

          ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(this, () => Definición,
                                                                               string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_DefiniciónCambiada, _definición, ConceptoVinculado.Código, value), "Definición");
          _definición = value;

          if (ConceptoVinculado.Documento is object)
            ConceptoVinculado.Documento.SeHaModificado = true;

          NotificarAVistaCambioEnLaPropiedad("Definición");

          if (loteIniciado) {
            ConceptoVinculado.Documento.DeshacerRehacer.FinalizarLote();
          }
        }
      }
    }

    /// <summary>
    /// Obtiene o establece el comentario de la variable de enlace paramétrico
    /// </summary>
    [JsonIgnore]
    public string Comentario {
      get => _comentario;
      set {
        // Same sequence as in Código; its undo description includes the definition and concept
        // code but not the old or new comment text.
        if (value != _comentario) {
          bool loteIniciado = ConceptoVinculado.Documento is object
                              && ConceptoVinculado.Documento.DeshacerRehacer.ComenzarLote
                                 (string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_ComentarioCambiado, Definición, ConceptoVinculado.Código), "Comentario");

          ConceptoVinculado.Documento?.DeshacerRehacer.PropiedadModificada(this, () => Comentario,
                                                                               string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_ComentarioCambiado, Definición, ConceptoVinculado.Código), "Comentario");
          _comentario = value;

          if (ConceptoVinculado.Documento is object)
            ConceptoVinculado.Documento.SeHaModificado = true;

          NotificarAVistaCambioEnLaPropiedad("Comentario");

          if (loteIniciado) {
            ConceptoVinculado.Documento.DeshacerRehacer.FinalizarLote();
          }
        }
      }
    }

    /// <summary>
    /// Obtiene o establece una colección de parámetros tratados como enlace paramétrico
    /// </summary>
    [JsonProperty("Estados")]
    public ColecciónObservableConcurrente<EstadoParamétrico> Estados { get => _estados; private set => _estados = value; }

    #endregion Propiedades propiamente dichas

    #endregion Propiedades

    /// <summary>
    /// Example: code 'B', definition "Altura" and three states give "B Altura (3)".
    /// </summary>
    public override string ToString() => $"{Código} {Definición} ({Estados.Count})";

    #region Cloner campos

    /// <summary>
    /// Clona un parámetro
    /// </summary>
    /// <returns>Un parámetro clonado</returns>
    public EnlaceParamétrico Clonar(ConceptoVinculado conceptoVinculado = null) =>
      new EnlaceParamétrico(conceptoVinculado ?? ConceptoVinculado, this);

    #endregion Cloner campos

    #region Métodos públicos

    /// <summary>
    /// Identifica el estado aplicable al elemento BIM
    /// </summary>
    /// <param name="elementoBim">Elemento BIM</param>
    /// <param name="estadoAplicable">Salida del método</param>
    /// <returns>
    /// <see langword="true"/> si se consigue un estado aplicable, <see langword="false"/> si no
    /// </returns>
    public bool CalcularEstadoAplicable(ElementoBim elementoBim, out char? estadoAplicable) {
      estadoAplicable = null;

      // The first state whose filter conditions the element meets wins, so an element meeting
      // several filters gets the earliest one.
      for (int i = 0; i < this.Estados.Count; i++) {
        if (elementoBim.CumpleCondiciones(this.Estados[i].FiltroBim.Condiciones, false)) {
          // Index 0 maps to 'a', 1 to 'b', and so on; for example, a match on the third state (i =
          // 2) yields 'c'.
          estadoAplicable = (char)(97 + i);
          break;
        }
      }
      // Returns false when Estados is empty or no state's conditions are met, leaving
      // estadoAplicable null.
      return estadoAplicable.HasValue;
    }

    /// <summary>
    /// Añade el elemento de estado paramétrico a la colección
    /// </summary>
    /// <returns>El nuevo elemento</returns>
    public EstadoParamétrico AñadirEstadoParamétrico() {
      // The new state starts with an empty alphabetic value and, through its constructor, a new
      // empty BIM filter.
      EstadoParamétrico estado = new EstadoParamétrico(this, string.Empty);
      Estados.Add(estado);
      // The addition is recorded after the Add, once the state is already in the collection.
      ConceptoVinculado.Documento?.DeshacerRehacer.AñadirElemento(Estados, estado, string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_AñadidoEstadoParamétrico, estado.ValorAlfabético, this.Código, this.Definición, ConceptoVinculado.Código));

      if (ConceptoVinculado.Documento is object)
        ConceptoVinculado.Documento.SeHaModificado = true;

      return estado;
    }

    /// <summary>
    /// Elimina un elemento de estado paramétrico de la colección
    /// </summary>
    /// <param name="estadoAEliminar">Elemento a eliminar</param>
    /// <returns><see langword="true"/> si se ha eliminado, <see langword="false"/> en caso contrario</returns>
    public bool EliminarEstadoParamétrico(EstadoParamétrico estadoAEliminar) {
      bool eliminado = false;

      if (Estados.Contains(estadoAEliminar)) {
        // Here the removal is recorded before Remove, while the state is still in Estados; states
        // not in the collection are ignored and produce no undo entry.
        ConceptoVinculado.Documento?.DeshacerRehacer.EliminarElemento(Estados, estadoAEliminar, string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_EliminadoEstadoParamétrico, estadoAEliminar.ValorAlfabético, Código, Definición, ConceptoVinculado.Código));
        Estados.Remove(estadoAEliminar);
        if (ConceptoVinculado.Documento is object)
          ConceptoVinculado.Documento.SeHaModificado = true;

        eliminado = true;
      }
      return eliminado;
    }

    public bool EliminarEstadoParamétrico(System.Collections.IList estadosAEliminar) {
      // The batch description is built with a count of 0 because the real number of removals is
      // only known after the loop.
      bool loteIniciado = ConceptoVinculado.Documento is object
                          && ConceptoVinculado.Documento.DeshacerRehacer.ComenzarLote
                             (string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_EliminaciónDeEstados, 0, Código, Definición, ConceptoVinculado.Código));

      int cuantos = 0;
      // Iterating from the end lets the list be Estados itself, as VaciarEstadosParamétricos
      // passes it: each Remove shifts only items already visited.
      for (int i = estadosAEliminar.Count - 1; i >= 0; i--) {
        // Items that are not EstadoParamétrico reach the single-state overload as null and are
        // counted only if that call returns true.
        if (EliminarEstadoParamétrico(estadosAEliminar[i] as EstadoParamétrico))
          cuantos++;
      }

      if (loteIniciado) {
        ConceptoVinculado.Documento.DeshacerRehacer.FinalizarLote();

        // The first entry of the undo stack is taken as the batch just closed; its description is
        // replaced only if it still matches the placeholder text built with 0.
        var evUltimo = ConceptoVinculado.Documento.DeshacerRehacer.PilaDeshacer.FirstOrDefault() as LoteDeEventos;

        if (evUltimo is object && evUltimo.DescripciónDelEvento.Equals(string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_EliminaciónDeEstados, 0, Código, Definición, ConceptoVinculado.Código)))
          evUltimo.DescripciónDelEvento = string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_EliminaciónDeEstados, cuantos, Código, Definición, ConceptoVinculado.Código);
      }

      // True if at least one state was removed.
      return cuantos > 0;
    }

    public void VaciarEstadosParamétricos() {
      bool loteIniciado = ConceptoVinculado.Documento is object
                          && ConceptoVinculado.Documento.DeshacerRehacer.ComenzarLote
                             (string.Format(_Resources.MAMBAlibrary_Mementor_EnlaceParamétrico_VaciadoDeEstados, this.Código, Definición, ConceptoVinculado.Código));

      // Passes the live Estados list, so every state is removed inside this method's batch.
      EliminarEstadoParamétrico(Estados);

      if (loteIniciado) {
        ConceptoVinculado.Documento.DeshacerRehacer.FinalizarLote();
      }
    }

    #endregion Métodos públicos

    #region Constructores

    /// <summary>
    /// Constructor sin parámetros con fines de serialización
    /// </summary>
    [JsonConstructor]
    public EnlaceParamétrico() : base() { }

    /// <summary>
    /// Constructor que inicializa los campos a partir de parámetros
    /// </summary>
    /// <param name="conceptoAsociadoAReglaDeMedición">Concepto vinculado al que pertenece</param>
    /// <param name="parámetroBC3">Variable</param>
    /// <param name="comentario">Comentario</param>
    public EnlaceParamétrico(ConceptoVinculado conceptoAsociadoAReglaDeMedición, Variable parámetroBC3, string comentario) {
      ConceptoVinculado = conceptoAsociadoAReglaDeMedición;

      // Fields are set directly rather than through the setters, so building a link creates no
      // undo entries and does not mark the document modified.
      _código = parámetroBC3.Código;
      _definición = parámetroBC3.Definición;
      _comentario = comentario;

      // One state is created per alphabetic value of the BC3 variable, in the same order, each
      // with a fresh empty filter.
      _estados = new ColecciónObservableConcurrente<EstadoParamétrico>(
        parámetroBC3.ValoresAlfabéticos.Select(valor => new EstadoParamétrico(this, valor)));
    }

    /// <summary>
    /// Constructor que inicializa los campos a partir de parámetros
    /// </summary>
    /// <param name="conceptoAsociadoAReglaDeMedición">Concepto vinculado al que pertenece</param>
    /// <param name="definición">Definición</param>
    /// <param name="comentario">Comentario</param>
    public EnlaceParamétrico(ConceptoVinculado conceptoAsociadoAReglaDeMedición, string definición, string comentario) {
      ConceptoVinculado = conceptoAsociadoAReglaDeMedición;

      // The new code follows the code of the last existing link: with no links, 64 + 1 gives 'A';
      // after 'C' it gives 'D'. Only the last link is looked at, not the highest code.
      char nuevoCódigo = (char)((ConceptoVinculado.EnlacesParamétricos.LastOrDefault()?.Código ?? 64) + 1);
      // Code 69 ('E') is skipped: after a link coded 'D' the new one gets 'F'.
      if (nuevoCódigo == 69) nuevoCódigo++;
      _código = nuevoCódigo;
      _definición = definición;
      _comentario = comentario;

      // Unlike the BC3 constructor, this link starts with no states; they are added later through
      // AñadirEstadoParamétrico.
      _estados = new ColecciónObservableConcurrente<EstadoParamétrico>();
    }

    /// <summary>
    /// Constructor que inicializa los campos a partir de otro enlace paramétrico
    /// </summary>
    /// <param name="conceptoVinculado">Concepto vinculado al que pertenece</param>
    /// <param name="otroEnlace">Enlace paramétrico a partir del cual inicializar</param>
    public EnlaceParamétrico(ConceptoVinculado conceptoVinculado, EnlaceParamétrico otroEnlace) {
      this.ConceptoVinculado = conceptoVinculado;
      this._código = otroEnlace.Código;
      this._definición = otroEnlace.Definición;
      this._comentario = otroEnlace.Comentario;

      // Each state is cloned with this link as its new owner, so the copies point to this link
      // rather than to otroEnlace.
      this._estados = new ColecciónObservableConcurrente<EstadoParamétrico>
                      (otroEnlace.Estados.Select(estado => estado.Clonar(this)));
    }

    #endregion Constructores
  }
}
