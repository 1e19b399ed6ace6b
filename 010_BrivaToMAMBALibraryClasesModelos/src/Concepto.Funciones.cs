using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using static System.Threading.Thread;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Actualizadores;
using BrivaTo.MAMBA.Library.Clases.ConfiguradoresDePropiedad;
using BrivaTo.MAMBA.Library.Clases.Generadores;
using BrivaTo.MAMBA.Library.Clases.Generadores.Microsoft.Excel;
using BrivaTo.MAMBA.Library.Clases.Normalizadores;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Datos;
using BrivaTo.MAMBA.Utilities.Clases.Excepciones;
using BrivaTo.MAMBA.Utilities.Clases.Funciones;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.GeneradorContextual;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Enumeraciones;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Utilities.Clases.Json;
using BrivaTo.MAMBA.Library.Clases.Mementos;
using BrivaTo.MAMBA.Library.Archivos.General;
using Newtonsoft.Json;
using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
  /// <summary>
  /// Define un concepto de una obra.
  /// </summary>
  /// <remarks>Un concepto es una de las entidades principales de las obras, ya que es un elemento que descompone
  /// una obra (o un concepto padre) en otros conceptos hijos.</remarks>
  public partial class Concepto
    : NotificaciónAVistas
    ,ILíneasParamétricas
  {
    #region Atributos
    /// <summary>
    /// Define una lista de propiedades a ignorar al serializar una clase de tipo <see cref="Concepto" />.
    /// </summary>
    public readonly IEnumerable<string> PropiedadesAExceptuarAlSerializar
      = Utilities.Clases.Datos.Utilidades.ObtenerListaDePropiedadesAIgnorarDeUnaClaseSerializada(typeof(Concepto).FullName);

    #endregion Atributos

    #region Métodos de funciones en <see cref="Concepto"/>
    /// <summary>
    /// Obtiene el texto de código de barras que finalmente se empleará en el proceso para la generación del código de barras, 
    /// en el caso de que se quiera generar un código de barras a partir de este <see cref="Concepto" />.
    /// </summary>
    /// <param name="formatoBarraDeProducto">
    /// Un texto opcional que define un formato para el código de barras generado.
    /// </param>
    /// <returns>El texto para generar el código de barras de este concepto.</returns>
    public string TextoDeCódigoDeBarras(string formatoBarraDeProducto)
    {
      // The null-conditional protects this read, and the call below reads ConceptoEditado through
      // null-conditionals as well.
      string textoDeCódigoDeBarraDelConceptoProcesado = this.ConceptoEditado?.ModoDeApuntarDatosAdicionalesAtextoDeCódigoDeBarrasLínea.ObtenerTextoApuntando(this.ConceptoEditado.TextoDeCódigoDeBarrasDeSalidaDeConcepto);

      // Amount, measurement and price are passed through ToString with the current culture, so the
      // decimal separator follows it.
      textoDeCódigoDeBarraDelConceptoProcesado = Concepto.ProcesarDatosDeTextoDeCódigoDeBarras(
        this,
        this.UnidadActual?.Abreviatura ?? Concepto._ValorPorOmisión,
        textoDeCódigoDeBarraDelConceptoProcesado,
        this.ConceptoEditado?.Nombre,
        this.ConceptoEditado?.Resumen,
        this.Importe.ToString(),
        this.MedicionTotal.ToString(),
        this.Precio.ToString(),
        formatoBarraDeProducto,
        this.ConceptoEditado?.TextoDeCódigoDeBarrasEnGenerador
      );

      return textoDeCódigoDeBarraDelConceptoProcesado;
    }
    
    /// <summary>
    /// Obtiene el importe de este concepto.
    /// </summary>
    /// <returns>El importe ya formateado con indicaciones monetarias.</returns>
    public string ObtenerValorDeImporteDeConcepto()
    {
      string ValorImporte;
      if (this.RótuloDeIdentificación != null)
      {
        // The label comparison uses ==, so the match depends on how RótuloDeIdentificación defines
        // equality.
        Precio PrecioDeRótulo = Documento.Precios.FirstOrDefault((Precio cualquierPrecio) => cualquierPrecio.RótuloDeIdentificación != null && cualquierPrecio.RótuloDeIdentificación == this.RótuloDeIdentificación);
        if (PrecioDeRótulo != null)
        {
          // Concepts in the results set always report "0". Otherwise the amount is the label's
          // price times the total measurement, e.g. 12.5 × 4 = 50.
          ValorImporte = (this.PerteneceAlConjuntoDeConceptosDeResultados) ? "0" : (PrecioDeRótulo.Valor * this.MedicionTotal).ToString();
        }
        else
        {
          // Null, not "0", signals that the concept has a label but no price carries it. Callers
          // must tell this apart from a zero amount.
          ValorImporte = null;
        }
      }
      else
      {
        RótuloDeCódigo TipoSeleccionado = this.Documento.RótuloDeCódigosSeleccionado;
        // Without associated codes, the amount falls back to the concept's own price, e.g. Precio
        // 3 × MedicionTotal 10 = 30.
        if (this.CódigosAsociados == null || this.CódigosAsociados.Count <= 0)
        {
          ValorImporte = (this.Precio * this.MedicionTotal).ToString();
        }
        else
        {
          Código CódigoDelTipoSeleccionado = this.CódigosAsociados.FirstOrDefault((Código cualquierCódigo) => cualquierCódigo.RótuloDeCódigo != null && cualquierCódigo.RótuloDeCódigo == TipoSeleccionado);

          // A code for the selected type is required. With none, the amount is "0" even for
          // non-result concepts.
          if (CódigoDelTipoSeleccionado != null) ValorImporte = (this.PerteneceAlConjuntoDeConceptosDeResultados) ? "0" : (CódigoDelTipoSeleccionado.Valor * this.MedicionTotal).ToString();
          else ValorImporte = "0";
        }
      }
      return ValorImporte;
    }

    /// <summary>
    /// Recodifica este concepto en el rótulo de códigos indicado.
    /// </summary>
    /// <param name="pRótuloDeCódigo">El rótulo de códigos a aplicar.</param>
    /// <param name="pValorDeCódigoAsociadoARótuloSeleccionado">El valor del código que se quiere adoptar.</param>
    /// <returns>Una tarea asíncrona para la operación.</returns>
    public TareaAsíncrona RecodificarConcepto(RótuloDeCódigo pRótuloDeCódigo, string pValorDeCódigoAsociadoARótuloSeleccionado)
    {
      // A missing code label, one without CertificaciónPor, or one not owned by the document skips
      // the whole asynchronous path: the value is assigned directly and null is returned, so
      // callers must accept a null task.
      if (pRótuloDeCódigo == null || pRótuloDeCódigo.CertificaciónPor == null || !pRótuloDeCódigo.EsRótuloDeCódigosPropiedadDelDocumento)
      {
        this.ValorDeCódigoAsociadoARótuloSeleccionado = pValorDeCódigoAsociadoARótuloSeleccionado;
        return null;
      }

      string MensajeDesc = string.Format(Resources.MAMBAlibrary_General_Descomposición_RecodificaciónA, this.ValorDeCódigoAsociadoARótuloSeleccionado, pValorDeCódigoAsociadoARótuloSeleccionado);

      // The label is added first, and recoding happens only in its continuation, so the recode
      // always sees the document after the addition.
      TareaAsíncrona AñadirRótuloDeCodigos = this.Documento.DatosGenerales.AñadirRótuloDeCódigos(MensajeDesc);
      Task TareaRecodificar = AñadirRótuloDeCodigos.Tarea.ContinueWith(Tarea =>
        {
          // Send blocks the continuation's thread until the delegate has run on the captured
          // context, because the document and view model are touched inside it.
          this._SincronizadorDeContexto.Send(_ =>
          {
            // This re-enters with the document's selected label instead of the parameter. The
            // recursion stops once that label fails the guard above and null comes back.
            TareaAsíncrona TareaRecodificarConcepto = this.RecodificarConcepto(this.Documento.RótuloDeCódigosSeleccionado, pValorDeCódigoAsociadoARótuloSeleccionado);
            if (TareaRecodificarConcepto is not null)
              Tarea = TareaRecodificarConcepto.Tarea.ContinueWith(_____ => {
              {
                // The undo batch is closed and the views refreshed only when HeredarRótulos is
                // set. Otherwise nothing here ends the batch.
                if (this.HeredarRótulos)
                {
                  this.Documento.DeshacerRehacer.FinalizarLote();
                  this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                  this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                  this.Documento.Conceptos.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.Documento.Conceptos));
                }
              }});
            else
              if (this.HeredarRótulos)
              {
                this.Documento.DeshacerRehacer.FinalizarLote();
                this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                this.Documento.Conceptos.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.Documento.Conceptos));
              }
          }, null);
        });
      // Progress comes from the label addition, but completion follows the continuation, so
      // waiting on this task includes the rescheduled work.
      return new TareaAsíncrona(AñadirRótuloDeCodigos.Progreso, TareaRecodificar);
    }

    /// <summary>
    /// Recodifica este concepto en el rótulo de códigos indicado.
    /// </summary>
    /// <param name="pRótuloDeCódigo">El rótulo de códigos a aplicar.</param>
    /// <param name="pValorDeCódigoAsociadoARótuloSeleccionado">El valor del código que se quiere adoptar.</param>
    public TareaAsíncrona RecodificarConceptoYDescendientes(RótuloDeCódigo pRótuloDeCódigo, string pValorDeCódigoAsociadoARótuloSeleccionado)
    {
      if (pRótuloDeCódigo == null || pRótuloDeCódigo.CertificaciónPor == null || !pRótuloDeCódigo.EsRótuloDeCódigosPropiedadDelDocumento)
      {
        this.ValorDeCódigoAsociadoARótuloSeleccionado = pValorDeCódigoAsociadoARótuloSeleccionado;
        return null;
      }

      string ValorDeCódigoAsociadoARótuloSeleccionadoPrevio = this.ValorDeCódigoAsociadoARótuloSeleccionado;
      // pRótuloDeCódigo is non-null here after the guard. The fallback below covers only a label
      // whose Valor is null, ending in a lowercase "no label" resource text.
      string RótuloDeCódigosSeleccionadoPrevio = pRótuloDeCódigo?.Valor;
      if (RótuloDeCódigosSeleccionadoPrevio == null) RótuloDeCódigosSeleccionadoPrevio = this.Documento.RótuloDeCódigosSeleccionado?.Valor ?? Resources.MAMBAlibrary_General_Concepto_SinRótulo.ToLower();
      string Mensaje_ResultadoRecodificación
          = string.Format(Resources.MAMBAlibrary_BarraDeEstado_Concepto_CódigoCambiado, ValorDeCódigoAsociadoARótuloSeleccionadoPrevio, RótuloDeCódigosSeleccionadoPrevio, pValorDeCódigoAsociadoARótuloSeleccionado);
      string Mensaje_YDescendientes = Resources.MAMBAlibrary_General_Concepto_YDescendientes;

      SynchronizationContext SincronizadorDelContexto = this._SincronizadorDeContexto;
      // A single set is shared by reference through the recursion so every concept is visited
      // once.
      HashSet<Concepto> GruposYFamiliares = new();

      // Tree editing is switched off only while the recursive overload runs synchronously. It is
      // restored as soon as that call returns, not when the returned task finishes.
      bool SePermiteEdiciónEnÁrbolDeConceptos_Previo = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
      ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
      TareaAsíncrona TareaRecodificar = this.RecodificarConceptoYDescendientes(pRótuloDeCódigo, pValorDeCódigoAsociadoARótuloSeleccionado, ref GruposYFamiliares, null, SincronizadorDelContexto);
      ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = SePermiteEdiciónEnÁrbolDeConceptos_Previo;

      // Progress is cleared and the message is logged and published right away, before the
      // returned task necessarily completes. The status bar text is shown for 3000 ms.
      InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
      Concepto.Bitácora.Info(string.Concat(Mensaje_ResultadoRecodificación, Mensaje_YDescendientes));
      InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Mensaje_ResultadoRecodificación + Mensaje_YDescendientes, 3000);
      return TareaRecodificar;
    }

    /// <summary>
    /// Redondea la cuantía de este concepto.
    /// </summary>
    /// <param name="pDecimales">Los decimales a los que se redondea.</param>
    /// <returns>Una tarea asíncrona para la operación.</returns>
    public TareaAsíncrona RedondearCuantía(int pDecimales)
    {
      TareaAsíncrona TareaAsincrona = this.RedondearCuantía(pDecimales, this.Documento.RótuloDeCódigosSeleccionado);

      // Post queues the refresh without waiting, so it can run before the rounding task has
      // finished.
      this._SincronizadorDeContexto.Post(_ =>
      {
        this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
      }, null);

      return TareaAsincrona;
    }

    /// <summary>
    /// Redondea la cuantía de este concepto y descendientes.
    /// </summary>
    /// <param name="pDecimales">Los decimales a los que se redondea.</param>
    /// <returns>Una tarea asíncrona para la operación.</returns>
    public TareaAsíncrona RedondearCuantíaDeConceptoYDescendientes(int pDecimales)
    {
      SynchronizationContext SincronizadorDelContexto = this._SincronizadorDeContexto;
      HashSet<Concepto> GruposYFamiliares = new();

      TareaAsíncrona TareaAsincrona = this.RedondearCuantíaDeConceptoYDescendientes(pDecimales, this.Documento.RótuloDeCódigosSeleccionado, ref GruposYFamiliares, null, SincronizadorDelContexto);

      // As in RedondearCuantía, the refresh is queued without waiting for the returned task.
      SincronizadorDelContexto.Post(_ =>
      {
        this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
      }, null);

      return TareaAsincrona;
    }

    /// <summary>
    /// Obtiene, si existe, el valor del código cuyo rótulo pasado por parámetro 
    /// corresponde con el tipo de un código de este concepto.
    /// </summary>
    /// <returns>Si existe, devuelve el código asociado al concepto para el rótulo pasado por parámetro. De lo contrario, devuelve 0.</returns>
    public decimal ObtenerÚltimoValorDeCódigoAsociadoARótuloSeleccionado()
    {
      // With no selected label the result is 0, the same as when no code matches, so the two cases
      // cannot be told apart.
      if (this.Documento.RótuloDeCódigosSeleccionado == null)
      {
        return 0;
      }
      else
      {
        RótuloDeCódigo Rótulo = this.Documento.RótuloDeCódigosSeleccionado;
        // CódigosAsociados is dereferenced without a null check here, unlike in
        // ObtenerValorDeImporteDeConcepto.
        Código Código = this.CódigosAsociados.FirstOrDefault((Código cualquierCódigo) => cualquierCódigo.RótuloDeCódigo != null && cualquierCódigo.RótuloDeCódigo == Rótulo);
        if (Código == null) return 0;
        else return Código.Valor;
      }
    }

    /// <summary>
    /// Actualiza las leyes de este concepto aplicando las que se tuviera
    /// en el concepto que se pasa por parámetro.
    /// </summary>
    /// <param name="pConcepto">El concepto paterno que se debería tratar de seguir. Si los códigos
    /// son diferentes, se actualiza el valor, pero se tamboén se considera que la lay en este
    /// concepto se ha modificado.</param>
    public void ActualizarLeyesSegúnConceptoPaterno(Concepto pConcepto)
    {
      // A null parent leaves every local value as it is.
      if (pConcepto == null) return;

      foreach (Código cualquierCódigo in pConcepto.CódigosAsociados)
      {
        // Only codes present in both concepts, compared with ==, take the parent's value. Codes
        // found only locally or only in the parent are left unchanged.
        Código CódigoLocal = this.CódigosAsociados.FirstOrDefault((Código cualquierCódigoAsociado) => cualquierCódigoAsociado == cualquierCódigo);
        if (CódigoLocal is not null) CódigoLocal.Valor = cualquierCódigo.Valor;
      }
    }
    #endregion Métodos de funciones en <see cref="Concepto"/>

    #region Métodos de funciones estáticas en <see cref="Concepto"/>
    /// <summary>
    /// Averigua el total de importes redondeados, los redondea y crea o actualiza una certificación para este concepto
    /// cuya suma corresponga con la calculada para el total del concepto.
    /// </summary>
    /// <param name="pConcepto">El concepto a procesar.</param>
    public static TareaAsíncrona AsegurarCertificaciónParaConcepto(Concepto pConcepto)
    {
      // 1. Ignoramos aquellos conceptos que son resultados o figuran en capítulos (ya que usan o podrían haber usado otros datos para determinar sus precios).
      if (pConcepto.PerteneceAlConjuntoDeConceptosDeResultados
        || pConcepto.ConceptoPadre is not null && pConcepto.ConceptoPadre.PerteneceAlConjuntoDeConceptosDeResultados)
      {
        return null;
      }

      // Without explicit decimals, unit, price and certification use the general format, and the
      // check value uses the budget measurement decimals. The check structure is then not passed
      // on.
      pConcepto.ObtenerEstructuraDeDecimalesPara(Documento.FormatoGeneral_Decimales, Documento.FormatoGeneral_Decimales, Documento.FormatoPresupuesto_DecimalesMedición, Documento.FormatoGeneral_Decimales,
        out InformaciónNumérica UnidadDecimales, out InformaciónNumérica PrecioDecimales, out InformaciónNumérica ComprobaciónDecimales, out InformaciónNumérica CertificaciónDecimales);

      return Concepto.AsegurarCertificaciónParaConceptoConEstructuraConocida(pConcepto, UnidadDecimales, PrecioDecimales, CertificaciónDecimales);
    }

    /// <summary>
    /// Averigua el total de importes redondeados, los redondea y, opcionalmente, crea o actualiza una 
    /// certificación para este concepto cuya suma corresponga con la calculada para el total del concepto.
    /// En este método, se asume que se ha recogido la estructura de códigos.
    /// </summary>
    /// <param name="pConcepto">El concepto a procesar.</param>
    /// <param name="pUnidadDecimales">Los decimales a los que se redondea la unidad.</param>
    /// <param name="pPrecioDecimales">Los decimales a los que se redondea el precio.</param>
    /// <param name="pCertificaciónDecimales">Los decimales a los que se redondea el resultado.</param>
    public static TareaAsíncrona AsegurarCertificaciónParaConcepto(Concepto pConcepto, int pUnidadDecimales, int pPrecioDecimales, int pCertificaciónDecimales)
    {
      // 1. Ignoramos aquellos conceptos que son resultados o figuran en capítulos (ya que usan o podrían haber usado otros datos para determinar sus precios).
      if (pConcepto.PerteneceAlConjuntoDeConceptosDeResultados
        || pConcepto.ConceptoPadre is not null && pConcepto.ConceptoPadre.PerteneceAlConjuntoDeConceptosDeResultados)
      {
        // Returns null, not a completed task, so callers must test the result before awaiting.
        return null;
      }

      // Here the caller's decimals replace the document defaults, and the check value uses the
      // budget measurement decimals. The check structure is discarded.
      pConcepto.ObtenerEstructuraDeDecimalesPara(pUnidadDecimales, pPrecioDecimales, Documento.FormatoPresupuesto_DecimalesMedición, pCertificaciónDecimales,
        out InformaciónNumérica UnidadDecimales, out InformaciónNumérica PrecioDecimales, out InformaciónNumérica _, out InformaciónNumérica CertificaciónDecimales);

      return Concepto.AsegurarCertificaciónParaConceptoConEstructuraConocida(pConcepto, UnidadDecimales, PrecioDecimales, CertificaciónDecimales);
    }
    #endregion Métodos de funciones estáticas en <see cref="Concepto"/>
  }
}
