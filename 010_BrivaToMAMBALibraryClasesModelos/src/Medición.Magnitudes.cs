namespace BrivaTo.MAMBA.Library.Clases.Modelos;

using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using static BrivaTo.MAMBA.Utilities.Recursos.Resources;
using Newtonsoft.Json;
using System.ComponentModel;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Library.Interfaces;
using System.ComponentModel.DataAnnotations;
using System;
using System.Linq;
using System.Collections.Generic;

/// <summary>
///     Esta clase representa una medición que es efectivamente aplicada a una unidad de obra, sea directamente si no
///     tiene hijos ninguna unidad de obra o indirectamente si tiene todos sus descendientes aplicados en pendientes de
///     aplicar.
/// </summary>
/// <remarks>
///     La no aplicación de mediciones en subcapítulos ocasionará que la obtención de las mediciones de un concepto
///     o la expresión en las mediciones requiera la aplicación de todas las mediciones de los subcapítulos descendientes
///     y la de él mismo.
/// </remarks>
public partial class Medición : NotificaciónAVistas, ICertificable
{
    #region Propiedades

    /// <summary>
    ///     Recupera o establece el valor en las unidades asociadas a la unidad de obra.
    /// </summary>
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_UnidadesTexto))]
    [Display(Order = 15)]
    [Browsable(true)]
    [Newtonsoft.Json.JsonIgnore]
    [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_UnidadesDescripción))]
    [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_UnidadesCategoría))]
    [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes)]
    [RefreshProperties(RefreshProperties.Repaint)]
    public decimal? Unidades
    {
        // Units are exposed only for normal and expression lines; every other type reads null even
        // when the field holds a value.
        get =>
            this.TipoDeMedición == TipoDeMedición.LíneaNormal || this.TipoDeMedición == TipoDeMedición.Expresión
                ? this.unidades
                : null;
        set
        {
            // Writes are ignored silently when the value is unchanged or the parent concept is
            // locked; no undo entry, event or refresh is produced then.
            if (value != this.unidades && this.DescomposiciónAsociada.ConceptoPadre.Desbloqueado)
            {
                var valorAnterior = this.unidades;
                // The change is registered with undo/redo before the field is written, so the
                // message receives the old value through unidades and the new one through value.
                this.Documento.DeshacerRehacer.PropiedadModificada(this, () => Unidades, string.Format(
                    Resources
                        .MAMBAlibrary_Mementor_Medición_UnidadesCambiada,
                    DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                    this.unidades,
                    value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                        ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                        : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                this.unidades = value;

                // The partial measurement is recomputed from the new units before views are
                // notified, so views read a consistent total.
                ActualizarMediciónParcial();
                this.Documento.SeHaModificado = true;
                NotificarAVistaCambioEnLaPropiedad(nameof(Unidades));
                this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();

                // Raised last, after views are refreshed, carrying the previous and new units.
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(
                        nameof(Unidades),
                        typeof(decimal?),
                        valorAnterior,
                        value));
            }
        }
    }

    /// <summary>
    ///     En una medición de modelo recupera o establece el valor en la vector de longitud del modelo. Deja de ser válido;
    ///     cuando se establece manualmente dejando
    ///     de ser una medición directa de Modelo.
    /// </summary>
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_LongitudTexto))]
    [Browsable(true)]
    [Newtonsoft.Json.JsonIgnore]
    [Display(Order = 16)]
    [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_LongitudDescripción))]
    [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_LongitudCategoría))]
    [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes)]
    [RefreshProperties(RefreshProperties.Repaint)]
    public decimal? Longitud
    {
        // Subtotal lines have no magnitudes and read null; any other line with an empty Magnitudes
        // list throws instead of returning null.
        get => TipoDeMedición is TipoDeMedición.SubtotalParcial or TipoDeMedición.SubtotalAcumulado
            ? null
            : Magnitudes.Any()
                ? Magnitudes[0]
                : throw new Exception(Resources.MAMBAlibrary_Excepciones_Medición_ErrorObteniendoLongitud);
        set
        {
            // Setting is skipped when the list is empty, so the setter never throws where the
            // getter would.
            if (Magnitudes.Any() && DescomposiciónAsociada.ConceptoPadre.Desbloqueado && Magnitudes[0] != value)
            {
                // ComenzarLote reports whether this call opened the batch; only in that case does
                // this setter close it and refresh, so a caller that already holds a batch keeps
                // control of when it ends.
                var bPartofaBatch = this.Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Medición_LongitudCambiada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                        Magnitudes[0],
                        value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                        ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                        : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                // Captured before Magnitudes[0] is overwritten; reading it afterwards would always
                // see the new value and break the emptiness test below.
                var bEraVacioPreviamente = Magnitudes[0];
                var valorAnterior = Magnitudes[0];
                this.Documento.DeshacerRehacer.PropiedadModificada(this, () => Longitud,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Medición_LongitudCambiada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                        Magnitudes[0],
                        value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                        ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                        : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                Magnitudes[0] = value;

                // The expression is regenerated only when the line is unlocked and this magnitude
                // was previously empty, or when it is being cleared; bEraVacioPreviamente holds
                // the old value, not a flag, so HasValue is what tests emptiness.
                if ((this.Desbloqueado && !bEraVacioPreviamente.HasValue) || !value.HasValue)
                {
                    // The regenerated expression is lower-cased before being stored, so any
                    // comparison against it must not depend on the case CalcularExpresiónLongitud
                    // returns.
                    var expresiónLongitud = CalcularExpresiónLongitud().ToLower();
                    // The expression change is registered with undo/redo before the field is
                    // overwritten, so undo restores the old text shown in the message together
                    // with the magnitude.
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => Expresión,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_ExpresiónCambiada,
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            expresión,
                            expresiónLongitud),
                        DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                            ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                            : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                    this.expresión = expresiónLongitud;
                }

                // Recalculation must follow both the magnitude and the expression update, since
                // either one can change the partial measurement.
                ActualizarMediciónParcial();
                this.Documento.SeHaModificado = true;
                // Subscribers receive the value held before the change and the new one; the event
                // fires before the batch is closed.
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(
                        nameof(Longitud),
                        typeof(decimal?),
                        valorAnterior,
                        value));

                // Closing the batch and refreshing the controls happen once, after magnitude,
                // expression and measurement are all updated, to avoid refreshing the tree for
                // each intermediate step.
                if (bPartofaBatch)
                {
                    //El lote del deshacer/rehacer no aplica hasta que se complete el lote al final del método
                    //Ya que este motivaría un refresco innecesario del arbol adicionalmente
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }

                //Nótese que sólo se dispara el evento cuando la actualización ha terminado
                NotificarAVistaCambioEnLaPropiedad(nameof(Longitud), nameof(Expresión), nameof(Unidades));
            }
        }
    }

    /// <summary>
    ///     En una medición de modelo recupera o establece del modelo bim el valor de la latitud. Deja de ser válido cuando se
    ///     establece manualmente
    ///     dejando de ser una medición directa de Modelo.
    /// </summary>
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_LatitudTexto))]
    [Browsable(true)]
    [Newtonsoft.Json.JsonIgnore]
    [Display(Order = 17)]
    [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_LatitudDescripción))]
    [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_LatitudCategoría))]
    [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes)]
    [RefreshProperties(RefreshProperties.Repaint)]
    public decimal? Latitud
    {
        // Latitude is index 1, so at least two magnitudes are required; fewer throws for
        // non-subtotal lines.
        get => TipoDeMedición is TipoDeMedición.SubtotalParcial or TipoDeMedición.SubtotalAcumulado
            ? null
            : Magnitudes.Count > 1
                ? Magnitudes[1]
                : throw new Exception(Resources.MAMBAlibrary_Excepciones_Medición_ErrorObteniendoLatitud);
        set
        {
            // Requires at least two magnitudes; otherwise the assignment is ignored without error.
            if (Magnitudes.Count >= 2 && DescomposiciónAsociada.ConceptoPadre.Desbloqueado &&
                Magnitudes[1] != value)
            {
                var bPartofaBatch = this.Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Medición_LatitudCambiada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                        Magnitudes[1],
                        value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                        ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                        : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                var bEraVacioPreviamente = Magnitudes[1];
                var valorAnterior = Magnitudes[1];
                this.Documento.DeshacerRehacer.PropiedadModificada(this, () => Latitud,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Medición_LatitudCambiada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                        Magnitudes[1],
                        value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                        ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                        : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                Magnitudes[1] = value;

                // Same rule as for length: rebuild the expression when an empty width is first
                // filled on an unlocked line, or when it is cleared.
                if ((this.Desbloqueado && !bEraVacioPreviamente.HasValue) || !value.HasValue)
                {
                    var expresiónLongitud = CalcularExpresiónLongitud().ToLower();
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => Expresión,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_ExpresiónCambiada,
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            expresión,
                            expresiónLongitud),
                        DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                            ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                            : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                    this.expresión = expresiónLongitud;
                }

                ActualizarMediciónParcial();
                this.Documento.SeHaModificado = true;
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(
                        nameof(Latitud),
                        typeof(decimal?),
                        valorAnterior,
                        value));

                if (bPartofaBatch)
                {
                    //El lote del deshacer/rehacer no aplica hasta que se complete el lote al final del método
                    //Ya que este motivaría un refresco innecesario del arbol adicionalmente
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }

                //Nótese que sólo se dispara el evento cuando la actualización ha terminado
                NotificarAVistaCambioEnLaPropiedad(nameof(Latitud), nameof(Expresión), nameof(Unidades));
            }
        }
    }

    /// <summary>
    ///     En una medición de modelo recupera o establece del modelo bim el valor de la altura. Deja de ser válido cuando se
    ///     establece manualmente
    ///     dejando de ser una medición directa de Modelo.
    /// </summary>
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_AlturaTexto))]
    [Browsable(true)]
    [Newtonsoft.Json.JsonIgnore]
    [Display(Order = 18)]
    [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_AlturaDescripción))]
    [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_AlturaCategoría))]
    [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes)]
    [RefreshProperties(RefreshProperties.Repaint)]
    public decimal? Altura
    {
        // Height is index 2, so at least three magnitudes are required; fewer throws for
        // non-subtotal lines.
        get => TipoDeMedición is TipoDeMedición.SubtotalParcial or TipoDeMedición.SubtotalAcumulado
            ? null
            : Magnitudes.Count > 2
                ? Magnitudes[2]
                : throw new Exception(Resources.MAMBAlibrary_Excepciones_Medición_ErrorObteniendoAltura);
        set
        {
            // Requires at least three magnitudes; otherwise the assignment is ignored without
            // error.
            if (Magnitudes.Count >= 3 && DescomposiciónAsociada.ConceptoPadre.Desbloqueado &&
                Magnitudes[2] != value)
            {
                var bPartofaBatch = this.Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Medición_AlturaCambiada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                        Magnitudes[2],
                        value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                        ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                        : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                var bEraVacioPreviamente = Magnitudes[2];
                var valorAnterior = Magnitudes[2];
                this.Documento.DeshacerRehacer.PropiedadModificada(this, () => Altura,
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Medición_AlturaCambiada,
                        DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                        Magnitudes[2],
                        value),
                    DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                        ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                        : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                Magnitudes[2] = value;

                // Same rule as for length: rebuild the expression when an empty height is first
                // filled on an unlocked line, or when it is cleared.
                if ((this.Desbloqueado && !bEraVacioPreviamente.HasValue) || !value.HasValue)
                {
                    var expresiónLongitud = CalcularExpresiónLongitud().ToLower();
                    this.Documento.DeshacerRehacer.PropiedadModificada(this, () => Expresión,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_ExpresiónCambiada,
                            DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            expresión,
                            expresiónLongitud),
                        DescomposiciónAsociada.ConceptoHijo.EsCapítulo
                            ? MAMBAlibrary_Mementor_EtiquetasTiposBásicos_CapituloApariencia
                            : MAMBAlibrary_Mementor_EtiquetasTiposBásicos_EntradaApariencia);
                    this.expresión = expresiónLongitud;
                }

                ActualizarMediciónParcial();
                this.Documento.SeHaModificado = true;
                EventoDePropiedadModificada?.Invoke(this,
                    new ArgumentosDelEventoDeObjetoModificado(
                        nameof(Altura),
                        typeof(decimal?),
                        valorAnterior,
                        value));

                if (bPartofaBatch)
                {
                    //El lote del deshacer/rehacer no aplica hasta que se complete el lote al final del método
                    //Ya que este motivaría un refresco innecesario del arbol adicionalmente
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales();
                }

                //Nótese que sólo se dispara el evento cuando la actualización ha terminado
                NotificarAVistaCambioEnLaPropiedad(nameof(Altura), nameof(Expresión), nameof(Unidades));
            }
        }
    }


    /// <summary>
    ///     Recupera la medición total del concepto del hijo con esa aplicación de medición
    /// </summary>
    [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_MediciónParcialDescripción))]
    [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_MediciónParcialCategoría))]
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_MediciónParcialTexto))]
    [Browsable(true)]
    [Newtonsoft.Json.JsonIgnore]
    [Display(Order = 19)]
    [DisponibilidadEnExportación(TipoDeValorMamba.Magnitudes)]
    [RefreshProperties(RefreshProperties.Repaint)]
    public decimal? MediciónParcial => this.mediciónParcial;

    /// <summary>
    /// Indica si la línea separa un subtotal parcial: las líneas de subtotal parcial cierran el tramo que suman.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    [Browsable(false)]
    public bool EsSeparadorParcial => this.TipoDeMedición == TipoDeMedición.SubtotalParcial;

    /// <summary>
    ///     Recupera la procedencia original del modelo.
    /// </summary>
    [DescripciónAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_ProcedenciaDescripción))]
    [CategoríaAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_ProcedenciaCategoría))]
    [NombreAMostrarAttribute(nameof(Resources.MAMBAlibrary_Atributos_Medición_ProcedenciaTexto))]
    [Browsable(true)]
    [Newtonsoft.Json.JsonIgnore]
    [Display(Order = 20)]
    [DisponibilidadEnExportación(TipoDeValorMamba.Procedencia)]
    public ProcedenciaDeMedición Procedencia
    {
        get
        {
            // Lines with no BIM model and subtotal lines are always reported as manual, whatever
            // model data they might carry.
            if ((this.ModeloBim == default) ||
                this.TipoDeMedición is TipoDeMedición.SubtotalParcial or TipoDeMedición.SubtotalAcumulado)
            {
                return ProcedenciaDeMedición.Manual;
            }

            // The extension is compared lower-cased, so an upper-case extension from the file
            // still matches; any extension other than the three known ones falls back to manual.
            if (this.ModeloBim.ExtensiónDeArchivo.ToLower() == MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotRvtDotRfa)
            {
                return ProcedenciaDeMedición.Revit;
            }
            else if (this.ModeloBim.ExtensiónDeArchivo.ToLower() ==
                     MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotIfc)
            {
                return ProcedenciaDeMedición.Ifc;
            }
            else
            {
                return this.ModeloBim.ExtensiónDeArchivo.ToLower() ==
                       MAMBAlibrary_Tipos_ModeloBim_ArchivoExtensiónDotPln
                    ? ProcedenciaDeMedición.Archicad
                    : ProcedenciaDeMedición.Manual;
            }
        }
    }

    /// <summary>
    /// Expresión de la línea a partir de sus magnitudes: las unidades (x) por cada magnitud con valor (b, c y d).
    /// </summary>
    private string CalcularExpresiónLongitud()
    {
        List<string> factores = new List<string> { MAMBAlibrary_Lógica_ReglasDeMedición_VariableX };
        for (int i = 0; i < this.Magnitudes.Count; i++)
            if (this.Magnitudes[i].HasValue)
                factores.Add(((char)(i + 98)).ToString());
        return string.Join("*", factores);
    }

    #endregion
}
