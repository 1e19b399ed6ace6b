/*
 * Handles a measurement line's reactions and outputs. Property-change and collection-change
 * handlers keep certifications, BIM element registrations and views in step with the line, while
 * the public methods clone it, render it as text or as an exchange-format M record, and evaluate
 * its formula. A change to units, multiplier, partial measurement or expression makes the views
 * reread the three magnitudes and recalculates certified amounts. Certified values added to the
 * line register it with their certification and pass their value changes on as a line-level event.
 * Numeric outputs take decimal counts from the document's general data, treat a negative count as
 * 9, and choose midpoint rounding from the shared model configuration.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Parser.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Textos = BrivaTo.MAMBA.Utilities.Recursos.Resources;
using Newtonsoft.Json;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
  /// <summary>
  /// Representa una medición en un documento SIGUEme.
  /// </summary>
  public partial class Medición : NotificaciónAVistas, ICertificable
  {
    #region Métodos

    /// <summary>
    /// Envía información de recalcularPorcentajesYCuantíasCertificadas a objetos asociados.
    /// </summary>
    /// <param name="sender">Objeto emisor.</param>
    /// <param name="e">Argumentos del evento.</param>
    /// <summary>
    /// Vuelve a calcular la medición parcial cuando cambian los decimales del documento.
    /// </summary>
    private void AlCambiarDecimales(object sender, ArgumentosDelEventoDeObjetoModificado e) => this.ActualizarMediciónParcial();

    /// <summary>
    /// Avisa a las vistas de que las magnitudes de la línea deben volver a leerse.
    /// </summary>
    private void CambiarValoresDeMagnitudesRecalculadas() => this.NotificarAVistaCambioEnLaPropiedad(nameof(this.Longitud), nameof(this.Latitud), nameof(this.Altura));

    /// <summary>
    /// Handles property changes observed on this line: only the four properties that feed the
    /// computed quantity cause any work, and every other property name is ignored.
    /// </summary>
    private void Medición_CambioEnPropiedadObservada(object sender, ArgumentosDelEventoDeObjetoModificado e)
    {
      if (e.NombreDeLaPropiedadModificada.Equals(nameof(this.Unidades)) || e.NombreDeLaPropiedadModificada.Equals(nameof(this.Multiplicador)) || e.NombreDeLaPropiedadModificada.Equals(nameof(this.MediciónParcial)) || e.NombreDeLaPropiedadModificada.Equals(nameof(this.Expresión)))
      {
        // Views are told to reread the magnitudes before the certified percentages and amounts are
        // recalculated; the recalculation gets null as its argument.
        this.CambiarValoresDeMagnitudesRecalculadas();
        this.RecalcularPorcentajesYCuantíasCertificadas(null);
      }
    }

    /// <summary>
    /// Recibe la señal de que la colección de certificables ha cambiado.
    /// </summary>
    /// <param name="sender">Objeto emisor.</param>
    /// <param name="e">Argumentos del evento.</param>
    private void ColecciónDeCertificables_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // The collection action is turned into three flags so that Replace can run both the add and
      // the remove paths. Move matches no case and leaves everything unchanged.
      var añadirItems = false;
      var eliminarItems = false;
      var vaciarColección = false;
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          añadirItems = true;
          break;
        case NotifyCollectionChangedAction.Remove:
          eliminarItems = true;
          break;
        case NotifyCollectionChangedAction.Replace:
          añadirItems = true;
          eliminarItems = true;
          break;
        case NotifyCollectionChangedAction.Reset:
          vaciarColección = true;
          break;
      }

      if (añadirItems)
      {
        // Each new certified value registers this line with its own certification and subscribes
        // to its value changes, so later changes come back through
        // ValorCertificado_EventoDeCambioDeValor.
        foreach (ValorCertificado valorCertificado in e.NewItems)
        {
          valorCertificado.Certificación.AñadirObjetoCertificado(this);
          valorCertificado.EventoDeCambioDeValor += this.ValorCertificado_EventoDeCambioDeValor;
        }
      }

      // A Reset may carry no OldItems, so the loop over old items runs only when the event
      // supplies them.
      if ((eliminarItems || vaciarColección) && e.OldItems != null)
      {
        foreach (ValorCertificado valorCertificado in e.OldItems)
        {
          valorCertificado.Certificación.EliminarObjetoCertificado(this);
          valorCertificado.EventoDeCambioDeValor -= this.ValorCertificado_EventoDeCambioDeValor;
        }
      }

      // After a Reset the line is removed from every certification in the document, because the
      // removed values cannot be listed one by one.
      if (vaciarColección)
      {
        foreach (Certificación certificación in this.Documento.Certificaciones.ColecciónDeCertificaciones)
        {
          certificación.EliminarObjetoCertificado(this);
        }
      }
    }

    /// <summary>
    /// Responde al evento de cambio de valor de los valores certificados.
    /// </summary>
    /// <param name="sender">Objeto emisor.</param>
    /// <param name="e">Argumentos del evento.</param>
    private void ValorCertificado_EventoDeCambioDeValor(object sender, ArgumentosDelEventoDeObjetoModificado e)
    {
      // Passes a certified value's change on as this line's own event, with the sender as the
      // value. The old and new values must be boxed decimals, because the unboxing casts throw
      // otherwise.
      this.EventoDeValorCertificadoCambiado?.Invoke(this, new ArgumentosDeValorCertificadoCambiado(sender as ValorCertificado, (decimal)e.ValorAnterior, (decimal)e.NuevoValor));
    }

    /// <summary>
    /// Construye las coordenadas a mostrar.
    /// </summary>
    /// <returns>Devuelve la cadena descrita de las coordenadas.</returns>
    private string MostrarCoordenadas()
    {
      // The builder always starts with the empty-coordinates text, then adds one label for each
      // coordinate that has a value. Every piece is followed by the (char)30 separator.
      var mostrarCoordenadas = new StringBuilder();
      mostrarCoordenadas.Append(Textos.MAMBAlibrary_Datos_Medición_CoordenadasVacías + (char)30);
      if (this.Longitud.HasValue)
        mostrarCoordenadas.Append(Textos.MAMBAlibrary_Datos_Medición_CoordenadaX + (char)30);
      if (this.Latitud.HasValue)
        mostrarCoordenadas.Append(Textos.MAMBAlibrary_Datos_Medición_CoordenadaY + (char)30);
      if (this.Altura.HasValue)
        mostrarCoordenadas.Append(Textos.MAMBAlibrary_Datos_Medición_CoordenadaZ + (char)30);
      var mostrar = mostrarCoordenadas.ToString();

      // Only the final trailing separator is removed. The string always has at least that
      // separator, so this step always runs.
      if (mostrar.Length > 0)
      {
        var temporal = mostrar;
        mostrar = temporal.Substring(0, temporal.Length - 1);
      }

      // The class-name text is used only when trimming leaves an empty string, which happens if
      // the leading text is empty and no coordinate has a value.
      if (string.IsNullOrEmpty(mostrar))
        mostrar = Textos.MAMBAlibrary_Atributos_Medición_NombreDeClaseTexto;

      return mostrar;
    }

    /// <summary>
    /// Añade elementos BIM si el elemento de trabajo asociado a los identificadores de elementos BIM están en la descomposición, también los elimina.
    /// </summary>
    /// <param name="sender">Objeto emisor.</param>
    /// <param name="e">Información de los cambios de la colección.</param>
    private void IdentificadoresDeElementosBim_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Only Add and Remove are passed to the document's concepts, using the string items of the
      // event. Replace, Move and Reset do not change the BIM registrations.
      switch (e.Action)
      {
        case NotifyCollectionChangedAction.Add:
          this.DescomposiciónAsociada.Documento.Conceptos.AñadirElementoBim(e.NewItems.OfType<string>(), this.DescomposiciónAsociada);
          break;
        case NotifyCollectionChangedAction.Remove:
          this.DescomposiciónAsociada.Documento.Conceptos.EliminarElementoBim(e.OldItems.OfType<string>(), this.DescomposiciónAsociada);
          break;
      }
    }

    /// <summary>
    /// Clona la medición.
    /// </summary>
    /// <param name="descomposiciónAsociada">Nueva descomposición asociada.</param>
    /// <param name="clonarModeloBim">Indica si se debe clonar el modelo BIM o no.</param>
    public Medición Clonar(Descomposición descomposiciónAsociada = null, bool clonarModeloBim = true)
    {
      // The clone is unlocked, not frozen and marked as manually generated, whatever the state of
      // the source. Its descomposición is the given one, or the source's one when none is given.
      // The model is shared or dropped depending on clonarModeloBim.
      var clon = new Medición
      {
        cotaDeNivel = this.cotaDeNivel,
        descomposiciónAsociada = descomposiciónAsociada ?? this.DescomposiciónAsociada,
        desbloqueado = true,
        tipoDeMedición = this.TipoDeMedición,
        notas = this.Notas?.ToString(),
        expresión = this.Expresión?.ToString(),
        multiplicador = this.Multiplicador,
        Magnitudes = new ColecciónObservableConcurrente<decimal?> { this.Longitud, this.Latitud, this.Altura },
        unidades = this.Unidades,
        mediciónParcial = this.MediciónParcial,
        modeloBim = clonarModeloBim ? this.ModeloBim : null,
        congelada = false,
        tipoDelElementoBim = this.TipoDelElementoBim?.ToString(),
        nivel = this.Nivel?.ToString(),
        fase = this.Fase?.ToString(),
        opciónDeDiseño = this.OpciónDeDiseño?.ToString(),
        unidadRegistral = this.UnidadRegistral?.ToString(),
        códigoDeHabitación = this.CódigoDeHabitación?.ToString(),
        comentarioEjemplar = this.ComentarioDeEjemplar?.ToString(),
        comentarioTipo = this.ComentarioDeTipo?.ToString(),
        generadaManualmente = true
      };

      // The identifier lists are copied element by element into the clone's own collections. The
      // generating rules are the same rule objects, so the copy is shallow.
      if (this.IdentificadoresDeElementosBim != null)
        clon.IdentificadoresDeElementosBim.AddRange(this.IdentificadoresDeElementosBim.Select(id => id.ToString()));
      if (this.IdentificadoresDeHuecosBim != null)
        clon.IdentificadoresDeHuecosBim.AddRange(this.IdentificadoresDeHuecosBim.Select(id => id.ToString()));
      if (this.ReglasQueLaGeneran != null)
        clon.ReglasQueLaGeneran.AddRange(this.ReglasQueLaGeneran.Select(rmiTemp => rmiTemp));

      return clon;
    }

    /// <summary>
    /// Genera el registro en formato tipo M asociado a la medición.
    /// </summary>
    /// <param name="versión">Versión del tipo M.</param>
    /// <param name="añadirIdentificadorDeCapítulo">Indica si se debe añadir un identificador de capítulo al código o no.</param>
    public string GenerarRegistroTipoM(Versión versión, bool añadirIdentificadorDeCapítulo = false)
    {
      var sb = new StringBuilder();

      // Uses a point as decimal separator and no group separator, so every "N" format below writes
      // plain numbers such as 1234.50 for 1234.5 with two decimals, independent of the current
      // culture.
      NumberFormatInfo numberFormat = new NumberFormatInfo
      {
        NumberDecimalSeparator = ".",
        CurrencyDecimalSeparator = ".",
        NumberGroupSeparator = string.Empty,
        CurrencyGroupSeparator = string.Empty
      };

      // The record's fields follow in a fixed order: parent and child codes, position,
      // performance, measurement type, expression or comment, result, the three magnitudes, then
      // the concept label.
      sb.Append(Medición_GenerarRegistroTipoM_SaltoDeLíneaTipoM);
      // Backslash and pipe delimit fields in the exchange format, so codes containing them are
      // written with '?' instead. When requested, chapter codes get a marker that differs for the
      // root chapter. The parent and child codes share the first field, split by a backslash.
      sb.Append(this.DescomposiciónAsociada.ConceptoPadre.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirIdentificadorDeCapítulo && this.DescomposiciónAsociada.ConceptoPadre.EsCapítulo ? this.Documento.Conceptos.CapítuloRaiz != this.DescomposiciónAsociada.ConceptoPadre ? Medición_GenerarRegistroTipoM_IdentificadorCapítulo : Medición_GenerarRegistroTipoM_IdentificadorCapítuloRaiz : string.Empty) + @"\");
      sb.Append(this.DescomposiciónAsociada.ConceptoHijo.Códigos.First().Valor.Replace('\\', '?').Replace('|', '?') + (añadirIdentificadorDeCapítulo && this.DescomposiciónAsociada.ConceptoHijo.EsCapítulo ? this.DescomposiciónAsociada.Documento.Conceptos.CapítuloRaiz != this.DescomposiciónAsociada.ConceptoHijo ? Medición_GenerarRegistroTipoM_IdentificadorCapítulo : Medición_GenerarRegistroTipoM_IdentificadorCapítuloRaiz : string.Empty) + Medición_GenerarRegistroTipoM_SeparadorCONPositionYRendimiento);
      // The performance is written with DecimalesDeRendimiento decimals, or 9 when that setting is
      // negative.
      sb.Append(this.DescomposiciónAsociada.ObtenerPosición() + Medición_GenerarRegistroTipoM_SeparadorPositionYRendimiento);
      sb.Append((this.DescomposiciónAsociada.Rendimiento).ToString($"N{(Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento).ToString()}", numberFormat) + Medición_GenerarRegistroTipoM_Separador4);
      // The measurement type is written as the integer value of its enum.
      sb.Append(((int)this.TipoDeMedición).ToString() + Medición_GenerarRegistroTipoM_SeparadorRendimientoYExpresión);
      // Expression-type lines write the formula text as it is. Other lines write the instance
      // comment with '\' and '|' replaced by '?', followed by the BIM element identifiers joined
      // with their separator.
      sb.Append((this.TipoDeMedición == TipoDeMedición.Expresión ? this.Expresión : (this.ComentarioDeEjemplar ?? string.Empty).Replace('\\', '?').Replace('|', '?') + (this.IdentificadoresDeElementosBim != null ? string.Join(Medición_GenerarRegistroTipoM_SeparadorEntreIdentificadoresDeElementoBim, this.IdentificadoresDeElementosBim) : string.Empty)) + Medición_GenerarRegistroTipoM_SeparadorExpresiónYResultado);
      // The result is the units times the multiplier. The multiplier is rounded first to
      // DecimalesDeMultiplicador, and the product is rounded to DecimalesDePartesIguales. Missing
      // units count as 0. Example: units 2, multiplier 1.245, both counts 2: away-from-zero gives
      // 1.25 and "2.50", round-to-even gives 1.24 and "2.48".
      sb.Append((Math.Round(this.Unidades.GetValueOrDefault() * Math.Round(this.Multiplicador, this.Documento.DatosGenerales.DecimalesDeMultiplicador < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMultiplicador, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), this.Documento.DatosGenerales.DecimalesDePartesIguales < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePartesIguales, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)).ToString($"N{(this.Documento.DatosGenerales.DecimalesDePartesIguales < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePartesIguales).ToString()}", numberFormat) + Medición_GenerarRegistroTipoM_SeparadorResultadoYLongitud);
      // A missing magnitude leaves its field empty between the separators. A present one is
      // written with DecimalesDeMagnitudes decimals; the same rule applies to the next two lines.
      sb.Append((this.Longitud == null ? string.Empty : (this.Longitud.Value).ToString($"N{(this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes).ToString()}", numberFormat)) + Medición_GenerarRegistroTipoM_SeparadorLongitudYLatitud);
      sb.Append((this.Latitud == null ? string.Empty : (this.Latitud.Value).ToString($"N{(this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes).ToString()}", numberFormat)) + Medición_GenerarRegistroTipoM_SeparadorLatitudYAltura);
      sb.Append((this.Altura == null ? string.Empty : (this.Altura.Value).ToString($"N{(this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes).ToString()}", numberFormat)) + Medición_GenerarRegistroTipoM_SeparadorAlturayConcepto);
      sb.Append(Textos.MAMBAlibrary_Instalación_SistemaDescomposición_TipoMConcepto);
      // Versions up to FIEBDC3_98 get no label and no closing line break. Later versions append
      // the child concept's label, escaped the same way as the codes, or nothing when it is null.
      if (versión > Versión.FIEBDC3_98)
      {
        sb.Append((this.DescomposiciónAsociada.ConceptoHijo.Etiqueta?.Replace('\\', '?').Replace('|', '?') ?? string.Empty) + Medición_GenerarRegistroTipoM_SaltoDeLínea);
      }

      return sb.ToString();
    }

    /// <summary>
    /// Devuelve la descripción de la medición.
    /// </summary>
    public override string ToString()
    {
      // Returns the first text available, in this order: instance comment, type comment, then
      // level text with elevation and partial measurement, and finally the partial measurement
      // alone. A missing partial measurement is shown as 0, with DecimalesDeMediciones decimals,
      // or 9 when that setting is negative.
      return string.IsNullOrEmpty(this.ComentarioDeEjemplar) ?
        string.IsNullOrEmpty(this.ComentarioDeTipo) ? string.IsNullOrEmpty(this.Nivel) ? (this.MediciónParcial ?? 0).ToString(string.Format(Textos.MAMBAlibrary_Datos_Medición_FormatoNumérico, this.Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMediciones)) : this.Nivel + Textos.MAMBAlibrary_Datos_Medición_Separador + this.CotaDeNivel.ToString(string.Format(Textos.MAMBAlibrary_Datos_Medición_FormatoNumérico, this.Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMediciones)) + Medición_GenerarRegistroTipoM_SeparadorCONPositionYRendimiento + (this.MediciónParcial ?? 0).ToString(string.Format(Textos.MAMBAlibrary_Datos_Medición_FormatoNumérico, this.Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMediciones)) : this.ComentarioDeTipo : this.ComentarioDeEjemplar;
    }

    /// <summary>
    /// Devuelve <see cref="true"/> si la expresión es válida, en cuyo caso devuelve el resultado redondeado.
    /// Devuelve <see cref="false"/> si se ha producido una excepción al evaluar la expresión o la expresión es inválida.
    /// </summary>
    /// <param name="resultado">Resultado de conversión de la expresión a número.</param>
    public bool EsVálidaLaExpresión(out decimal? resultado)
    {
      // The result starts as null, so any return of false leaves the caller with no value.
      resultado = null;
      string expresionComprobar = this.Expresión ?? string.Empty;

      // The substrings in nombresDeFuncionesDelEvaluador are removed only from the copy used for the checks below. The
      // formula that is actually evaluated is still the unmodified Expresión.
      foreach (var str in nombresDeFuncionesDelEvaluador)
      {
        if (expresionComprobar.Contains(str))
          expresionComprobar = expresionComprobar.Replace(str, string.Empty);
      }

      // The pi text is replaced by Math.PI in invariant culture, only in the copy that is checked,
      // so that the variable checks below do not see it as an unknown name.
      expresionComprobar = expresionComprobar.Replace(Textos.MAMBAlibrary_Lógica_ReglasDeMedición_Pi, Math.PI.ToString(CultureInfo.InvariantCulture));

      // An empty formula with units means units × multiplier × the magnitudes given (length,
      // width and height, as in a FIEBDC-3 measurement line). Units are rounded to
      // DecimalesDePartesIguales, the multiplier to DecimalesDeMultiplicador, each magnitude to
      // DecimalesDeMagnitudes, and the product again to DecimalesDePartesIguales.
      if (string.IsNullOrEmpty(this.Expresión) && this.Unidades.HasValue)
      {
        // Missing magnitudes are skipped, and the seed of 1 makes the product with no magnitudes
        // equal to units × multiplier. Example: units 2, multiplier 1, magnitudes 3.456, null and
        // 2, all counts 2: 3.46 × 2 = 6.92, times 2 gives 13.84.
        resultado = Math.Round(Math.Round(this.Unidades.Value, this.Documento.DatosGenerales.DecimalesDePartesIguales < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePartesIguales, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(this.Multiplicador, this.Documento.DatosGenerales.DecimalesDeMultiplicador < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMultiplicador, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)
          * this.Magnitudes.Where(magnitud => magnitud.HasValue).Aggregate(decimal.One, (producto, magnitud) => producto * Math.Round(magnitud.Value, this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)), this.Documento.DatosGenerales.DecimalesDePartesIguales < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDePartesIguales, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
        return true;
      }
      else if(this.Unidades == null)
      {
        // Without units the method reports success with a null result, even if the expression has
        // text.
        resultado = null;
        return true;
      }
      else
      {
        // The copy is rejected if it matches the remainder pattern, or if any variable match
        // contains the text tested by buscarVariableYPi. Either case returns false without
        // evaluating anything.
        if (Regex.IsMatch(expresionComprobar, Textos.MAMBAlibrary_Lógica_ReglasDeMedición_BuscarResto))
          return false;
        else
          if (Regex
            .Matches(expresionComprobar, Textos.MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariables)
            .Cast<Match>()
            .Select(m => m.Value)
            .Any(buscarVariableYPi))
          return false;

        // Implicit multiplication is turned off, so juxtaposed terms are not read as products.
        EvaluadorDeExpresiones evaluador = new EvaluadorDeExpresiones
        {
          MultiplicaciónImplícita = false
        };
        // The units are the value of the unit variable, rounded to DecimalesDePartesIguales. The
        // count is 0 when there is no document.
        evaluador.DiccionarioDeValores.Add(
          Textos.MAMBAlibrary_Lógica_ReglasDeMedición_VariableX,
          Math.Round((decimal)this.Unidades, this.Documento?.DatosGenerales.DecimalesDePartesIguales < 0
            ? 9
            : this.Documento?.DatosGenerales.DecimalesDePartesIguales ?? 0,
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
              ? MidpointRounding.ToEven
              : MidpointRounding.AwayFromZero)
        );

        // Each magnitude becomes a one-letter variable named by character code i + 98, so indexes
        // 0, 1 and 2 give 'b', 'c' and 'd'. Values are rounded to DecimalesDeMagnitudes, or 2 when
        // there is no document. A missing magnitude is still registered, with an empty string.
        for (int i = 0; i < this.Magnitudes.Count; i++)
        {
          var resultadoMagnitud = this.Magnitudes[i] == null
            ? (decimal?)null
            : Math.Round((decimal)this.Magnitudes[i], this.Documento?.DatosGenerales.DecimalesDeMagnitudes < 0
              ? 9
              : this.Documento?.DatosGenerales.DecimalesDeMagnitudes ?? 2,
              ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                ? MidpointRounding.ToEven
                : MidpointRounding.AwayFromZero);

          evaluador.DiccionarioDeValores.Add(((char)(i + 98)).ToString(),
            this.Magnitudes[i] != null
              ? resultadoMagnitud.Value.ToString(CultureInfo.InvariantCulture)
              : string.Empty
            );
        }

        // The unmodified Expresión is the one evaluated; only the remainder pattern is rewritten
        // to its replacement text before evaluation.
        var expresionParaEvaluar = this.Expresión;

        expresionParaEvaluar = Regex.Replace(expresionParaEvaluar, Textos.MAMBAlibrary_Lógica_ReglasDeMedición_Resto, Textos.MAMBAlibrary_Lógica_ReglasDeMedición_XNorma);

        try
        {
          // The evaluated value is multiplied by the rounded multiplier and rounded to
          // DecimalesDeMediciones. The empty-expression branch uses DecimalesDePartesIguales
          // instead.
          resultado = Math.Round(evaluador.Evaluar(expresionParaEvaluar) * Math.Round(this.Multiplicador, this.Documento.DatosGenerales.DecimalesDeMultiplicador < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMultiplicador, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), this.Documento.DatosGenerales.DecimalesDeMediciones < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMediciones, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
          return true;
        }
        catch (Exception ex)
        {
          // Any evaluation failure is logged with the exception attached and reported as an
          // invalid expression, with the result still null.
          registrador.Error(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(this.EsVálidaLaExpresión)), Properties = { { Medición_SerializarDatosDeLibro_ExcepciónError, ex }, }, });
          return false;
        }
      }

      // Used by the variable check above to flag any matched variable that contains the resource
      // text.
      bool buscarVariableYPi(string valor) => valor.Contains(Textos.MAMBAlibrary_Lógica_ReglasDeMedición_BuscarVariableYPi);
    }

    /// <summary>
    /// Comprueba si la expresión es estándar.
    /// </summary>
    public bool EsExpresiónEstándar()
    {
      // A standard expression is one that does not match the pattern. Expresión must not be null,
      // because Regex.IsMatch throws on a null input.
      return !Regex.IsMatch(this.Expresión, Textos.MAMBAlibrary_Lógica_ReglasDeMedición_InversorXyPiyResto);
    }
    #endregion
  }
}
