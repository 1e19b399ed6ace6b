/*
 * Computes three automation ratios for one decomposition and keeps each between 0 and 1.
 * RecalcularIndicadores calls ObtenerListasLíneaPorMedicionesAutomáticasYManuales, which gathers
 * the measurements of the associated decomposition's nested decompositions and splits them into
 * automatic and manual lists. From those lists it derives ratios by line count, by absolute units
 * and by amount. It rounds each with the document's decimal settings and the global midpoint rule,
 * then assigns them through setters that clamp the value and notify views. The associated
 * decomposition is fixed by the constructor and must be set before any recalculation.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase que modela los indicadores de automatización de las mediciones de una descomposición.
    /// </summary>
    [NombreAMostrar("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_NombreDeClaseTexto")]
    public partial class IndicadoresDeAutomatización : NotificaciónAVistas
    {
        #region Campos

        /// <summary>
        /// El campo que almacena el valor de <c>DescomposiciónAsociada</c>.
        /// </summary>
        private Descomposición descomposiciónAsociada;

        /// <summary>
        /// El campo que almacena el valor de <c>PorcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición</c>.
        /// </summary>
        private decimal porcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición;

        /// <summary>
        /// El campo que almacena el valor de <c>PorcentajeAutomatizaciónPorNúmeroDeElementosMedidos</c>.
        /// </summary>
        private decimal porcentajeAutomatizaciónPorNúmeroDeElementosMedidos;

        /// <summary>
        /// El campo que almacena el valor de <c>PorcentajeAutomatizaciónPorImporte</c>.
        /// </summary>
        private decimal porcentajeAutomatizaciónPorImporte;

        #endregion

        #region Propiedades

        /// <summary>
        /// La descomposición a la que se refieren los indicadores.
        /// </summary>
        [Browsable(false)]
        public Descomposición DescomposiciónAsociada
        {
            get => this.descomposiciónAsociada;
            private set => this.descomposiciónAsociada = value;
        }

        /// <summary>
        /// Share of measurement lines counted as automatic.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorNúmeroDeLíneasDeMediciónTexto")]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public decimal PorcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición
        {
            get => this.porcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición;
            set
            {
                #region Actualización de valor de propiedad

                if (value != this.porcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición)
                {
                    // Clamps to the 0–1 range, so 1.2 is stored as 1 and -0.1 as 0. The inequality
                    // check runs before clamping, so assigning 1.5 over a stored 1 still notifies
                    // views.
                    this.porcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición = (value < decimal.Zero) ? decimal.Zero : ((value > decimal.One) ? decimal.One : value);
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(PorcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición));
                }

                #endregion Actualización de valor de propiedad
            }
        }

        /// <summary>
        /// Ratio of absolute units in automatic lines to the units of all lines.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorNúmeroDeElementosMedidosTexto")]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public decimal PorcentajeAutomatizaciónPorNúmeroDeElementosMedidos
        {
            get => this.porcentajeAutomatizaciónPorNúmeroDeElementosMedidos;
            set
            {
                #region Actualización de valor de propiedad

                if (value != this.porcentajeAutomatizaciónPorNúmeroDeElementosMedidos)
                {
                    // Same 0–1 clamp as the line-count ratio.
                    this.porcentajeAutomatizaciónPorNúmeroDeElementosMedidos = (value < decimal.Zero) ? decimal.Zero : ((value > decimal.One) ? decimal.One : value);
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(PorcentajeAutomatizaciónPorNúmeroDeElementosMedidos));
                }

                #endregion Actualización de valor de propiedad
            }
        }

        /// <summary>
        /// Ratio of the automatic lines' amount to the associated decomposition's amount.
        /// </summary>
        [NombreAMostrar("MAMBAlibrary_Atributos_IndicadoresDeAutomatización_PorcentajeAutomatizaciónPorImporteTexto")]
        [Browsable(true)]
        [DisponibilidadEnExportación(TipoDeValorMamba.Porcentaje, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public decimal PorcentajeAutomatizaciónPorImporte
        {
            get => this.porcentajeAutomatizaciónPorImporte;
            set
            {
                #region Actualización de valor de propiedad

                if (value != this.porcentajeAutomatizaciónPorImporte)
                {
                    // Same 0–1 clamp as the other two ratios.
                    this.porcentajeAutomatizaciónPorImporte = (value < decimal.Zero) ? decimal.Zero : ((value > decimal.One) ? decimal.One : value);
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(PorcentajeAutomatizaciónPorImporte));
                }

                #endregion Actualización de valor de propiedad
            }
        }
        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Fills two new lists on each call; the caller owns both.
        /// </summary>
        private void ObtenerListasLíneaPorMedicionesAutomáticasYManuales(bool soloManuales, out List<Medición> líneasDeMediciónAutomática, out List<Medición> líneasDeMediciónManual)
        {
            // A HashSet means a decomposition reached twice in the nested walk is added only once.
            var líneasPorMedición = new HashSet<Descomposición>() { };
            líneasDeMediciónAutomática = new List<Medición>() { };
            líneasDeMediciónManual = new List<Medición>() { };
            this.DescomposiciónAsociada.ObtenerDescomposicionesAnidadasRecursivamente(ref líneasPorMedición, true);

            foreach (Descomposición líneaPorMedición in líneasPorMedición)
            {
                // Only when soloManuales is true, a line with nonzero Rendimiento, no
                // measurements, and a child concept that is decomposed or simple of type Unitario
                // gets one synthetic manual measurement. Every other line contributes its existing
                // measurements instead.
                if (((líneaPorMedición.Rendimiento != decimal.Zero && !líneaPorMedición.Mediciones.Any() && (líneaPorMedición.ConceptoHijo.EsDescompuesto || (líneaPorMedición.ConceptoHijo.EsSimple && líneaPorMedición.ConceptoHijo.Tipo == TipoDeConcepto.Unitario))) && soloManuales))
                {
                    // The synthetic measurement carries the line's Rendimiento as its single
                    // value, so it counts as one manual line.
                    var medición = new Medición(líneaPorMedición, "-", 1, new ColecciónObservableConcurrente<decimal?>() { líneaPorMedición.Rendimiento });
                    líneasDeMediciónManual.Add(medición);
                }
                else
                {
                    // Manual measurements linked to a BIM model (ModeloBim not null) are treated
                    // as automatic.
                    var líneaPorMediciónManual = líneaPorMedición.MedicionesManuales.Where(cualquierMedición => cualquierMedición.ModeloBim != null).ToList();
                    líneasDeMediciónAutomática.AddRange(líneaPorMedición.MedicionesAutomáticas);
                    líneasDeMediciónAutomática.AddRange(líneaPorMediciónManual);
                    // Manual measurements without a BIM model stay manual.
                    líneasDeMediciónManual.AddRange(líneaPorMedición.MedicionesManuales.Except(líneaPorMediciónManual));
                }
            }
        }

        public void RecalcularIndicadores()
        {
            this.ObtenerListasLíneaPorMedicionesAutomáticasYManuales(true, out List<Medición> líneasDeMediciónAutomática, out List<Medición> líneasDeMediciónManual);
            // Total number of lines in both lists.
            var númeroTotalDeMedicionesSoloManuales = líneasDeMediciónAutomática.Count + líneasDeMediciónManual.Count;
            // Null Unidades count as 0, and absolute values keep negative lines from cancelling
            // positive ones.
            var importeMedicionAutomática = líneasDeMediciónAutomática.Sum(cualquierMedición => Math.Abs(cualquierMedición.Unidades.GetValueOrDefault()));
            // This total includes the automatic units, so it is the sum over both lists.
            var importeMedicionManual = líneasDeMediciónManual.Sum(cualquierMedición => Math.Abs(cualquierMedición.Unidades.GetValueOrDefault())) + importeMedicionAutomática;
            var importeDeRendimiento = this.descomposiciónAsociada.Importe;
            // Divides by 1 when there are no lines, so the ratio becomes 0 instead of throwing. A
            // negative DecimalesDeRendimiento means 9 decimals. Example: 3 automatic and 1 manual
            // lines give 3/4 = 0.75.
            this.PorcentajeAutomatizaciónPorNúmeroDeLíneasDeMedición = Math.Round((decimal)líneasDeMediciónAutomática.Count / (decimal)((númeroTotalDeMedicionesSoloManuales == decimal.Zero) ? 1 : númeroTotalDeMedicionesSoloManuales), this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
            // Example: automatic units 6 and manual units 4 give 6/(4+6) = 0.6. With no units at
            // all, the divisor becomes 1 and the result is 0.
            this.PorcentajeAutomatizaciónPorNúmeroDeElementosMedidos = Math.Round(importeMedicionAutomática / ((importeMedicionManual == decimal.Zero) ? decimal.One : importeMedicionManual), this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
            // For each automatic line, the price is rounded to DecimalesDePrecios, multiplied by
            // MediciónParcial (null as 0) and rounded again. The sum is divided by the
            // decomposition's Importe, or by 1 if that is zero. Example: partials 2 and 3 at price
            // 10 against Importe 100 give 50/100 = 0.5. Results above 1 are clamped by the setter.
            this.PorcentajeAutomatizaciónPorImporte = Math.Round((líneasDeMediciónAutomática.Sum(c => Math.Round(c.MediciónParcial.GetValueOrDefault() * Math.Round(c.DescomposiciónAsociada.Precio, this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero))) / ((importeDeRendimiento == decimal.Zero) ? decimal.One : importeDeRendimiento), this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.DescomposiciónAsociada.Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
        }

        #endregion Métodos

        #region Constructores

        /// <summary>
        ///     Inicializa una nueva instancia de la clase <see cref="IndicadoresDeAutomatización"/>.
        /// </summary>
        public IndicadoresDeAutomatización(Descomposición descomposiciónAsociada)
        {
            //Inicialización de propiedades que corresponden a los campos.
            this.DescomposiciónAsociada = descomposiciónAsociada;
        }
        #endregion Constructores
    }
}
