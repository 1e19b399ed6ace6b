/*
 * Part of the Concepto class that exposes a concept's codes, summary, unit and type as bindable
 * properties whose edits go through the document's undo/redo history. The Resumen, Unidad and Tipo
 * setters share one pattern: they check _Desbloqueado and whether the value changed, then record
 * the change with Documento.DeshacerRehacer.PropiedadModificada and write the backing field. After
 * that they mark Documento.SeHaModificado, notify views and raise EventoDeConceptoModificado.
 * Unidad and Tipo depend on each other through the "ud" unit. Recoding through
 * ValorDeCódigoAsociadoARótuloSeleccionado starts task-based work, and its continuations are
 * posted back to the synchronization context that was captured when the setter ran.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ArgumentOutOfRangeException = System.ArgumentOutOfRangeException;
using DisplayAttribute = System.ComponentModel.DataAnnotations.DisplayAttribute;

namespace BrivaTo.MAMBA.Library.Clases.Modelos {
  /// <summary>Representa un concepto del documento.</summary>
  public partial class Concepto: NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeImagen, ICustomTypeDescriptor {
    #region Propiedades públicas

    /// <summary>Códigos del concepto.</summary>
    [JsonProperty("Códigos"), Browsable(true), DisplayAttribute(Order = 1),
     DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_CódigosDescripción"), NombreAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_CódigosTexto"),
     Utilities.Clases.Modelos.Atributos.CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_CódigosCategoría"),
     RefreshProperties(RefreshProperties.Repaint),
     DisponibilidadEnExportación(TipoDeValorMamba.Códigos, TiposDeObjetoDeOrdenDeIteración.Todos)]
    public ColecciónObservableConcurrente<Código> Códigos {
      // Returns the backing collection directly; callers change its contents, and only code inside
      // this class can replace the collection itself.
      get => _Códigos;
      private set => _Códigos = value;
    }

    /// <summary>Valor del código con el rótulo seleccionado.</summary>
    [JsonIgnore, Browsable(true),
     DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_ValorDeCódigoAsociadoARótuloDescripción"), NombreAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_ValorDeCódigoAsociadoARótuloTexto"),
     Utilities.Clases.Modelos.Atributos.CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_ValorDeCódigoAsociadoARótuloCategoría"),
     DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
    public string ValorDeCódigoAsociadoARótuloSeleccionado {
      // Reads the code of the document's selected code label and falls back to ObtenerCódigo(null)
      // when no code exists for that label or when Documento is null.
      get =>
        ObtenerCódigo(Documento?.RótuloDeCódigosSeleccionado)?.Valor ??
        ObtenerCódigo(null).Valor;
      set {
        // Leaves the code unchanged when the new value equals the current one, is null or empty,
        // or when Documento.Conceptos.Existe reports the value as already present.
        if (ValorDeCódigoAsociadoARótuloSeleccionado == value ||
            string.IsNullOrEmpty(value) ||
            Documento.Conceptos.Existe(value, true))
          return;

        // The returned flag is tested before each FinalizarLote below, so the batch is closed only
        // when this call's ComenzarLote returned true.
        var m1 = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA,
          ValorDeCódigoAsociadoARótuloSeleccionado, value));
        // Captured here so the task continuations can post their UI and undo work back to the
        // caller's context; without one, a default SynchronizationContext posts to the thread
        // pool.
        var cs = SynchronizationContext.Current ?? new SynchronizationContext();
        // The recoding strategy comes from the model-wide configuration singleton, not from the
        // document.
        switch (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TipoDeRecodificación) {
          case AlgoritmoDeRecodificaciónDeConcepto.SobreDuplicadoDeCódigo:
          case AlgoritmoDeRecodificaciónDeConcepto.SobreDuplicadoDeCódigoYAnidados: {
            // RecodificarConcepto may return null, and in that case the batch is finished
            // synchronously in the else branch below.
            var m2 = RecodificarConcepto(Documento.RótuloDeCódigosSeleccionado, value);

            if (m2 != null) {
              // ContinueWith with no options runs whether the task completes, faults or is
              // cancelled, so the batch is closed and views are refreshed in every case.
              m2.Tarea.ContinueWith(rst => cs.Post(st => {
                if (m1) {
                  Documento.DeshacerRehacer.FinalizarLote();
                  Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                  // Notifies the document's concept collection with the name "Concepto" so views
                  // bound to the list repaint after the code changes.
                  Documento.Conceptos.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto));
                }
              }, null), CancellationToken.None);
            } else if (m1) {
              Documento.DeshacerRehacer.FinalizarLote();
              Documento.ControladorDeRefresco.RefrescarControlesVisuales();
              Documento.Conceptos.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto));
            }

            break;
          }

          // Any other strategy keeps the old code under a newly created code label instead of
          // overwriting it.
          default: {
            // Closes the batch opened above before the asynchronous label work starts; the
            // continuations open their own batches later.
            if (m1)
              Documento.DeshacerRehacer.FinalizarLote();
            // When the document has no code labels yet, a label named with the "Original" resource
            // is created first, and the recoding chain waits for its task.
            var m2 = !Documento.DatosGenerales.RótulosDeCódigos.Any()
              ? Documento.DatosGenerales.AñadirRótuloDeCódigos(Resources.MAMBAlibrary_General_Descomposición_Original)
              : null;
            
            if (m2 != null) {
              m2.Tarea.ContinueWith(rcst => cs.Post(st => {
                Documento.DatosGenerales.AñadirRótuloDeCódigos(
                    string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado,
                      value))
                  .Tarea.ContinueWith(rst => cs.Post(st2 => {
                    // Copies the codes of the selected label into the newly created label with a
                    // Descomposición link.
                    Documento.CódigoACódigoEnRótuloDeCódigos(Documento.RótuloDeCódigosSeleccionado,
                      string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado, value),
                      TiposDeVínculo.Descomposición, null);
                    // Also copies the selected label's codes into the "Original" label that was
                    // created just before.
                    Documento.CódigoACódigoEnRótuloDeCódigos(Documento.RótuloDeCódigosSeleccionado, Resources.MAMBAlibrary_General_Descomposición_Original);
                    Documento.DeshacerRehacer.ComenzarLote(
                      string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado, value));
                    // Only the code under the selected label is overwritten; the copies made above
                    // keep the previous value.
                    ObtenerCódigo(Documento.RótuloDeCódigosSeleccionado).Valor = value;
                    Documento.DeshacerRehacer.FinalizarLote();
                    Documento.DeshacerRehacer.ComenzarLote(
                      string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado, value));
                    // Registers an undo entry for the property as a whole, in a separate batch
                    // from the direct write to the code's Valor.
                    Documento.DeshacerRehacer.PropiedadModificada(this, () => ValorDeCódigoAsociadoARótuloSeleccionado,
                      string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, "Original", value));
                    Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                    Documento.Conceptos.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto));
                    Documento.DeshacerRehacer.FinalizarLote();
                  }, null), CancellationToken.None);
              }, null), CancellationToken.None);
            } else
              Documento.DatosGenerales.AñadirRótuloDeCódigos(
                  string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado, value))
                .Tarea.ContinueWith(rst => cs.Post(st => {
                  Documento.CódigoACódigoEnRótuloDeCódigos(Documento.RótuloDeCódigosSeleccionado,
                    string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado, value),
                    TiposDeVínculo.Descomposición, null);
                  Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado, value));
                  ObtenerCódigo(Documento.RótuloDeCódigosSeleccionado).Valor = value;
                  Documento.DeshacerRehacer.FinalizarLote();
                  Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, ValorDeCódigoAsociadoARótuloSeleccionado, value));
                  Documento.DeshacerRehacer.PropiedadModificada(this, () => ValorDeCódigoAsociadoARótuloSeleccionado,
                    string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, "Original", value));
                  Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                  Documento.Conceptos.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto));
                  Documento.DeshacerRehacer.FinalizarLote();
                }, null), CancellationToken.None);

            break;
          }
        }
      }
    }

    /// <summary>
    ///   Resumen del concepto.
    /// </summary>
    [JsonIgnore, Browsable(true), DisplayAttribute(Order = 2),
     DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_ResumenDescripción"), NombreAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_ResumenTexto"),
     Utilities.Clases.Modelos.Atributos.CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_ResumenCategoría"),
     AlturaVariable(true), RefreshProperties(RefreshProperties.Repaint),
     DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
    public string Resumen {
      // Reads the backing field directly, with no lookup in the document.
      get => _Resumen;
      set {
        // _Desbloqueado gates every edit; while it is false, assignments are silently dropped.
        if (_Resumen == value || !_Desbloqueado) {
          return;
        }

        // The old and new texts are kept in locals so the event raised below can report both after
        // _Resumen has been overwritten.
        var _DescripciónActualDelConcepto = _Resumen;
        var _DescripciónNuevaDelConcepto = value;
        // Unlike Unidad and Tipo, no batch is opened here, so this single undo entry goes into
        // whatever batch is already open. The entry's category depends on EsCapítulo.
        Documento.DeshacerRehacer.PropiedadModificada(this, () => Resumen,
          string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ResumenCambiado, ValorDeCódigoAsociadoARótuloSeleccionado,
            this._Resumen, value), EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
        _Resumen = value;
        // Marks the owning document as having unsaved changes.
        Documento.SeHaModificado = true;
        NotificarAVistaCambioEnLaPropiedad(nameof(Resumen));
        EventoDeConceptoModificado?.Invoke(this,
          new ArgumentosDelEventoDeObjetoModificado("Resumen", typeof(string), _DescripciónActualDelConcepto, _DescripciónNuevaDelConcepto));
      }
    }

    /// <summary>
    ///   Unidad del concepto.
    /// </summary>
    [JsonIgnore, Browsable(true), DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_UnidadDescripción"),
     NombreAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_UnidadTexto"), DisplayAttribute(Order = 3),
     Utilities.Clases.Modelos.Atributos.CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_UnidadCategoría"),
     DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
    public string Unidad {
      get => _Unidad;
      set {
        // Chapters never take a unit; for them, and while the concept is locked, the assignment is
        // ignored and raises no notifications.
        if (EsCapítulo == false && _Desbloqueado && _Unidad != value) {
          // Groups the unit change and a possible type reset so that one undo step reverts both.
          var lote = Documento.DeshacerRehacer.ComenzarLote(
            string.Format(Resources.MAMBAlibrary_Mementor_Concepto_UnidadCambiada, ValorDeCódigoAsociadoARótuloSeleccionado, this._Unidad, value),
            EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
          // The previous unit and type are saved before any field changes, for the event arguments
          // and for the undo description of the type.
          var _UnidadAnteriorDelConcepto = _Unidad;
          var _TipoAnteriorDelConcepto = _Tipo;
          Documento.DeshacerRehacer.PropiedadModificada(this, () => Unidad,
            string.Format(Resources.MAMBAlibrary_Mementor_Concepto_UnidadCambiada, ValorDeCódigoAsociadoARótuloSeleccionado, this._Unidad, value),
            EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
          _Unidad = value;
          // Choosing "ud" resets the type: _Tipo becomes an empty string and the undo text names
          // the type "Sin_identificación".
          if (_Unidad == "ud") {
            Documento.DeshacerRehacer.PropiedadModificada(this, () => Tipo,
              string.Format(Resources.MAMBAlibrary_Mementor_Concepto_TipoCambiado, ValorDeCódigoAsociadoARótuloSeleccionado, _TipoAnteriorDelConcepto,
                "Sin_identificación"), EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
            _Tipo = "";
          }

          Documento.SeHaModificado = true;
          if (lote) {
            Documento.DeshacerRehacer.FinalizarLote();
            // Refreshes the visual controls only when the unit enters or leaves "ud" (for example
            // "m" to "ud" or "ud" to "m"). The refresh also needs this call to own the batch.
            if (_Unidad == "ud" || _UnidadAnteriorDelConcepto == "ud") {
              Documento.ControladorDeRefresco.RefrescarControlesVisuales();
            }
          }

          // Tipo and EsSimple are notified together with Unidad because both can change with the
          // unit.
          NotificarAVistaCambioEnLaPropiedad(nameof(Unidad), nameof(Tipo), nameof(EsSimple));
          EventoDeConceptoModificado?.Invoke(this,
            new ArgumentosDelEventoDeObjetoModificado("Unidad", typeof(string), _UnidadAnteriorDelConcepto, _Unidad));
        }
      }
    }

    /// <summary>
    ///   Rótulo del concepto.
    /// </summary>
    [JsonIgnore, DescripciónAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_TipoDescripción"), Browsable(true),
     NombreAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_TipoTexto"), DisplayAttribute(Order = 4),
     Utilities.Clases.Modelos.Atributos.CategoríaAMostrarAttribute("MAMBAlibrary_Atributos_Concepto_TipoCategoría"),
     DisponibilidadEnExportación(TipoDeValorMamba.Texto, TiposDeObjetoDeOrdenDeIteración.Todos)]
    public string Tipo {
      // Any decomposition line that is a redistribution makes the concept report
      // "Coste_indirecto", whatever value is stored in _Tipo.
      get => Descomposición.Any(d => d.EsRedistribución) ? "Coste_indirecto" : _Tipo;
      set {
        // Compares with the stored field, not with the getter, so the redistribution override does
        // not block an assignment.
        if (value == this._Tipo) {
          return;
        }

        // The type is edited only while the concept is unlocked and EsSimple holds; otherwise only
        // the view notifications at the end run.
        if (_Desbloqueado && EsSimple) {
          var _TipoAnteriorDelConcepto = this._Tipo;
          var _UnidadAnteriorDelConcepto = this._Unidad;
          Documento.DatosGenerales.NúmeroDePreciosRequeridos();
          // Opens a batch so the type change, the unit adjustment, residue resets and removed
          // technical data undo as one step.
          var l = Documento.DeshacerRehacer.ComenzarLote(
            string.Format(Resources.MAMBAlibrary_Mementor_Concepto_TipoCambiado, ValorDeCódigoAsociadoARótuloSeleccionado, this._Tipo, value),
            EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
          Documento.DeshacerRehacer.PropiedadModificada(this, () => Tipo,
            string.Format(Resources.MAMBAlibrary_Mementor_Concepto_TipoCambiado, ValorDeCódigoAsociadoARótuloSeleccionado, this._Tipo, value),
            EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
          this._Tipo = value;
          // A compound direct cost forces the unit "ud". Leaving that unit switches it to "u": for
          // example, setting "Coste_directo_compuesto" turns "m" into "ud", and a later
          // "Coste_directo_simple" turns "ud" into "u".
          if (_Tipo == "Coste_directo_compuesto") {
            Documento.DeshacerRehacer.PropiedadModificada(this, () => Unidad,
              string.Format(Resources.MAMBAlibrary_Mementor_Concepto_UnidadCambiada, ValorDeCódigoAsociadoARótuloSeleccionado, _UnidadAnteriorDelConcepto,
                "ud"), EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
            this._Unidad = "ud";
          } else {
            if (Unidad == "ud") {
              Documento.DeshacerRehacer.PropiedadModificada(this, () => Unidad,
                string.Format(Resources.MAMBAlibrary_Mementor_Concepto_UnidadCambiada, ValorDeCódigoAsociadoARótuloSeleccionado,
                  _UnidadAnteriorDelConcepto, "u"), EsCapítulo ? "Descomposición_CAP" : "Descomposición_PU");
              this._Unidad = "u";
            }
          }

          // For the level types Nivel1 to Nivel5, the residue type and factor are cleared on every
          // parent decomposition line that points to this concept.
          switch (_Tipo) {
            case "Nivel1":
            case "Nivel2":
            case "Nivel3":
            case "Nivel4":
            case "Nivel5":
              foreach (var cPadre in ConceptosPadre)
              foreach (var d in cPadre.Descomposición.Where(d => d.ConceptoHijo == this)) {
                if (d.TipoDeResiduo != null) {
                  d.TipoDeResiduo = null;
                  d.FactorDeResiduo = decimal.Zero;
                }
              }

              break;
          }

          // Applies only when the previous type was a simple direct cost, an indirect cost or
          // unidentified.
          if (_TipoAnteriorDelConcepto.Equals("Coste_directo_simple") || _TipoAnteriorDelConcepto.Equals("Coste_indirecto") || _TipoAnteriorDelConcepto.Equals("Sin_identificación")) {
            // When the new type is not an indirect cost, a level or a complementary direct cost,
            // this block drops the concept's technical data pairs with the codes Obra, Pliego, RI,
            // Urbanización and Paisaje.
            if (!_Tipo.Equals("Coste_indirecto") &&
                !Tipo.StartsWith("Nivel") &&
                !Tipo.Equals("Coste_directo_complementario")) {
              // FirstOrDefault passes null when the concept has no pair with that code.
              EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica.FirstOrDefault(pdit => pdit.InformaciónTécnica.CódigoIT == "Obra"));
              EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica.FirstOrDefault(pdit => pdit.InformaciónTécnica.CódigoIT == "Pliego"));
              EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica.FirstOrDefault(pdit => pdit.InformaciónTécnica.CódigoIT == "RI"));
              EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica.FirstOrDefault(pdit => pdit.InformaciónTécnica.CódigoIT == "Urbanización"));
              EliminarParDeInformaciónTécnica(ParesDeDatosDeInformaciónTécnica.FirstOrDefault(pdit => pdit.InformaciónTécnica.CódigoIT == "Paisaje"));
            }
          }

          // Leaving the compound direct cost type empties the manual measurements on every parent
          // line that points to this concept and has measurements.
          if (_TipoAnteriorDelConcepto.Equals("Coste_directo_compuesto")) {
            foreach (var cPadre in ConceptosPadre)
            foreach (var d in cPadre.Descomposición.Where(d =>
              d.ConceptoHijo == this && d.Mediciones.Any())) {
              d.VaciarMedicionesManuales();
            }
          }

          // Two events fire: a type-specific one and the general modification event that the other
          // setters also raise.
          EventoDeCambioDeTipo?.Invoke(this,
            new ArgumentosDelEventoDeObjetoModificado("Tipo", typeof(string), _TipoAnteriorDelConcepto, value));
          EventoDeConceptoModificado?.Invoke(this,
            new ArgumentosDelEventoDeObjetoModificado("Tipo", typeof(string), _TipoAnteriorDelConcepto, value));
          Documento.SeHaModificado = true;
          // Both the batch close and the refresh depend on this call having opened the batch.
          if (l) {
            Documento.DeshacerRehacer.FinalizarLote();
            Documento.ControladorDeRefresco.RefrescarControlesVisuales();
          }
        }

        // Runs even when the assignment was ignored because the concept was locked or not simple,
        // so bound views re-read all three linked properties.
        NotificarAVistaCambioEnLaPropiedad(nameof(Tipo), nameof(Unidad), nameof(EsSimple));
      }
    }

    #endregion Propiedades públicas

    #region Propiedades públicas no serializables

    /// <summary>Rótulos de identificación que se pueden usar en este concepto.</summary>
    [JsonIgnore, Browsable(false)]
    public IEnumerable<RótuloDeIdentificación> RótulosDeIdentificaciónDisponibles =>
      Documento.DatosGenerales.RótulosDeIdentificación.Where(rdi => rdi.Códigos.Contains(Documento.RótuloDeCódigosSeleccionado));

    /// <summary>Rótulos de código que se pueden usar en este concepto.</summary>
    [JsonIgnore, Browsable(false)]
    public IEnumerable<RótuloDeCódigo> RótulosDeCódigosDisponibles => Documento.DatosGenerales.RótulosDeCódigos.Where(rdc => rdc == rdc);

    #endregion Propiedades públicas no serializables
  }
}
