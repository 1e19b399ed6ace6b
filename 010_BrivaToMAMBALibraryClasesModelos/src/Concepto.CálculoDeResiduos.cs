/*
 * Walks a concept's breakdown tree depth-first and adds up values for its simple child concepts
 * into a dictionary that the caller passes in. The dictionary is keyed by label code, by waste
 * type, by item code or by first code, depending on the method. Each level loops over
 * Descomposición and adds the current child's scaled share. If that child has its own breakdown,
 * the method then recurses with the coefficient multiplied by the link's rounded
 * FactorDeRendimiento and Rendimiento, so a deep item is scaled by every factor on its path. The
 * same dictionary is handed down through every call, so totals from all depths merge under shared
 * keys, and an optional task can stop the walk part-way. Rounding uses the document's decimal
 * settings (9 places when a setting is negative) and the configured midpoint rule.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas
    {
        #region Métodos

        /// <summary>
        /// Calcula la masa y el volumen final POR RÓTULO (USADO)
        /// </summary>
        /// <param name="iTDeMasa"></param>
        /// <param name="iTDeVolumen"></param>
        /// <param name="diccionarioDeMasaYVolumen"></param>
        /// <param name="tareaQueLLamaAlMétodo"></param>
        /// <param name="coeficiente"></param>
        public void CalcularMasaYVolumenPorCódigoRecursivamente(InformaciónTécnica iTDeMasa, InformaciónTécnica iTDeVolumen
            , ref ConcurrentDictionary<string, decimal[]> diccionarioDeMasaYVolumen, TareaAsíncrona tareaQueLLamaAlMétodo = null, decimal coeficiente = 1)
        {
            // Each link d joins this concept to a child. Only simple children whose Tipo is raw
            // material or manufactured product add values here. The child's own breakdown is
            // walked whether or not it added anything, and its share is added before that
            // recursion.
            foreach (var d in Descomposición)
            {
                // Cancellation is checked before every link at every depth. Returning ends only
                // this level's loop, but each parent sees the same flag on its next step and
                // returns too. The whole walk unwinds and leaves the partial totals in the
                // dictionary.
                if (tareaQueLLamaAlMétodo != null && tareaQueLLamaAlMétodo.SeHaSolicitadoCancelación) { return; }
                //Sólo tomamos en cuenta los conceptos simples de los dos tipos indicados
                if (d.ConceptoHijo.EsSimple && (d.ConceptoHijo.Tipo == LocText.Tip_Concepto_MateriaPrima || d.ConceptoHijo.Tipo == LocText.Tip_Concepto_ProductoFabricado))
                {
                    // One key holds both the mass and the volume of this child. Children that
                    // share the same code value under the selected label add into one entry.
                    string RótuloActual = d.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado;
                    // Per-link multiplier: each factor is rounded on its own before the two are
                    // multiplied. Example: FactorDeRendimiento 1.23456 at 3 decimals becomes 1.235
                    // and Rendimiento 2 stays 2, giving 2.470. A midpoint such as 2.5 at 0
                    // decimals becomes 2 under ToEven and 3 under AwayFromZero.
                    decimal càlculoDeFactoresYRendimientos = Math.Round(d.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(d.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                    //Hay que ignorar aquellos conceptos que tienen el valor de la información técnica de masa/volumen en blanco P.e: madera de color
                    if (d.CalcularInformaciónTécnicaRecusivamente(iTDeMasa, false).ToString().EsNúmero(out decimal? valorDeMasaNuméricoDeConceptoActual) && valorDeMasaNuméricoDeConceptoActual != 0)
                    {
                        //Si el diccionario ya contiene la etiqueta de rótulo actual..
                        if (diccionarioDeMasaYVolumen.ContainsKey(RótuloActual)) { diccionarioDeMasaYVolumen[RótuloActual][0] = diccionarioDeMasaYVolumen[RótuloActual][0] + Math.Round(coeficiente * valorDeMasaNuméricoDeConceptoActual.Value * càlculoDeFactoresYRendimientos, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero); }
                        //Si el diccionario no tenía esa etiqueta pero ya tenemos calculado el valor que representa..
                        else { diccionarioDeMasaYVolumen.TryAdd(RótuloActual, new decimal[] { Math.Round(coeficiente * valorDeMasaNuméricoDeConceptoActual.Value * càlculoDeFactoresYRendimientos, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), 0 }); }
                    }
                    // Volume follows the mass rules but fills slot 1. If the mass step just
                    // created the entry as [mass, 0], this lookup finds it and adds to slot 1; if
                    // only volume exists, the entry starts as [0, volume]. A value that is not
                    // numeric or is zero adds nothing. Example: coefficient 1, multiplier 2.470
                    // and volume 10 add 24.7.
                    if (d.CalcularInformaciónTécnicaRecusivamente(iTDeVolumen, false).ToString().EsNúmero(out decimal? valorDeVolumenNuméricoDeConceptoActual) && valorDeVolumenNuméricoDeConceptoActual != 0)
                    {
                        //Si el diccionario ya contiene la etiqueta de rótulo actual..
                        if (diccionarioDeMasaYVolumen.ContainsKey(RótuloActual)) { diccionarioDeMasaYVolumen[RótuloActual][1] = diccionarioDeMasaYVolumen[RótuloActual][1] + Math.Round(coeficiente * valorDeVolumenNuméricoDeConceptoActual.Value * càlculoDeFactoresYRendimientos, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero); }
                        //Si el diccionario no tenía esa etiqueta pero ya tenemos calculado el valor que representa..
                        else { diccionarioDeMasaYVolumen.TryAdd(RótuloActual, new decimal[] { 0, Math.Round(coeficiente * valorDeVolumenNuméricoDeConceptoActual.Value * càlculoDeFactoresYRendimientos, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) }); }
                    }
                }
                // The inherited coefficient is multiplied by the two separately rounded factors,
                // and their product is not rounded again. With coefficient 2 and the link above
                // (2.470), a grandchild's values are scaled by 4.940. The dictionary goes down by
                // ref, so every level writes into the same instance.
                if (d.ConceptoHijo.Descomposición.Any()) { d.ConceptoHijo.CalcularMasaYVolumenPorCódigoRecursivamente(iTDeMasa, iTDeVolumen, ref diccionarioDeMasaYVolumen, tareaQueLLamaAlMétodo, coeficiente * Math.Round(d.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(d.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)); }
            }
        }

        /// <summary>
        /// Calcula la masa y el volumen final POR TIPO DE RESIDUO (USADO) (USADO)
        /// </summary>
        /// <param name="iTDeMasa"></param>
        /// <param name="iTDeVolumen"></param>
        /// <param name="diccionarioDeTiposDeResiduo"></param>
        /// <param name="tareaQueLLamaAlMétodo"></param>
        /// <param name="coeficiente"></param>
        public void CalcularResiduosAgrupadosPorTipoRecursivamente(InformaciónTécnica iTDeMasa, InformaciónTécnica iTDeVolumen
            , ref ConcurrentDictionary<TipoDeResiduo?, decimal[]> diccionarioDeTiposDeResiduo, TareaAsíncrona tareaQueLLamaAlMétodo = null, decimal coeficiente = 1)
        {
            // Same traversal as the label walk, but the child's Tipo is not checked. Mass and
            // volume come from the link's own CalcularMasaYVolumenDeResiduo rather than from the
            // technical-information lookup.
            foreach (var d in Descomposición)
            {
                // Same cancellation rule as above: an early return keeps the totals already added.
                if (tareaQueLLamaAlMétodo != null && tareaQueLLamaAlMétodo.SeHaSolicitadoCancelación) { return; }
                //Sólo tomamos en cuenta los conceptos que tienen @simple = 1
                if (d.ConceptoHijo.EsSimple)
                {
                    // The link's waste type, not the child's, is both the filter and the
                    // dictionary key. A null type skips this link's share but not the recursion
                    // into the child below.
                    if (d.TipoDeResiduo != null)
                    {
                        // Only the inherited coefficient scales masa and volumen here; this method
                        // does not multiply in the link's own FactorDeRendimiento and Rendimiento.
                        // A new key is created only when the link's technical information holds a
                        // non-zero ITMasa or ITVolumen entry. Otherwise a link whose values are
                        // zero leaves no entry for its type.
                        d.CalcularMasaYVolumenDeResiduo(iTDeMasa, iTDeVolumen, out decimal masa, out decimal volumen);
                        //Si el diccionario ya contiene el tipo de residuo actual..
                        if (diccionarioDeTiposDeResiduo.ContainsKey(d.TipoDeResiduo))
                        {
                            // For an existing entry, mass and volume are added to slots 0 and 1
                            // even when they are zero. Each is rounded to DecimalesDeMagnitudes
                            // before the addition.
                            diccionarioDeTiposDeResiduo[d.TipoDeResiduo][0] = diccionarioDeTiposDeResiduo[d.TipoDeResiduo][0] + Math.Round(coeficiente * masa, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                            // Volume is rounded apart from mass, so each slot carries its own
                            // rounding. Example: coefficient 4.94 and volumen 0.5 at 2 magnitude
                            // decimals add 2.47 to slot 1.
                            diccionarioDeTiposDeResiduo[d.TipoDeResiduo][1] = diccionarioDeTiposDeResiduo[d.TipoDeResiduo][1] + Math.Round(coeficiente * volumen, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                        }
                        //Si el diccionario no tenía esa etiqueta pero ya tenemos calculado el valor que representa..
                        else if ((d.InformacionesTécnicas.ContainsKey(LocText.Json_Concepto_ITMasa) && (decimal)d.InformacionesTécnicas[LocText.Json_Concepto_ITMasa] != 0 || (d.InformacionesTécnicas.ContainsKey(LocText.Json_Concepto_ITVolumen) && (decimal)d.InformacionesTécnicas[LocText.Json_Concepto_ITVolumen] != 0)))
                        { diccionarioDeTiposDeResiduo.TryAdd(d.TipoDeResiduo, new decimal[] { Math.Round(coeficiente * masa, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(coeficiente * volumen, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) }); }
                    }
                }
                // Unlike the label walk, the product of the two rounded factors is rounded again
                // to DecimalesDeRendimiento before it scales the inherited coefficient. Example:
                // 1.235 × 2.47 = 3.05045, which at 3 decimals becomes 3.050.
                if (d.ConceptoHijo.Descomposición.Any()) { d.ConceptoHijo.CalcularResiduosAgrupadosPorTipoRecursivamente(iTDeMasa, iTDeVolumen, ref diccionarioDeTiposDeResiduo, tareaQueLLamaAlMétodo, coeficiente * Math.Round(Math.Round(d.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(d.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)); }
            }
        }

        /// <summary>
        /// Calcula la masa y el volumen final POR CÓDIGO DE ITEM (USADO) (USADO)
        /// </summary>
        /// <param name="iTDeMasa"></param>
        /// <param name="iTDeVolumen"></param>
        /// <param name="diccionarioDeTiposLerDeResiduo"></param>
        /// <param name="tareaQueLLamaAlMétodo"></param>
        /// <param name="coeficiente"></param>
        public void CalcularResiduosAgrupadosPorCódigoRecursivamente(InformaciónTécnica iTDeMasa, InformaciónTécnica iTDeVolumen
            , ref ConcurrentDictionary<string, decimal[]> diccionarioDeTiposLerDeResiduo, TareaAsíncrona tareaQueLLamaAlMétodo = null, decimal coeficiente = 1)
        {
            // Same traversal as the waste-type walk, but totals are keyed by the child's item
            // code. Links with different waste types and the same code merge into one entry. A
            // child must also have a non-null code in its technical information to add values.
            foreach (var d in Descomposición)
            {
                // As in the other walks, cancellation is checked before each link, and partial
                // sums stay in the dictionary on return.
                if (tareaQueLLamaAlMétodo != null && tareaQueLLamaAlMétodo.SeHaSolicitadoCancelación) { return; }
                //Sólo tomamos en cuenta los conceptos que tienen @simple = 1 y un @tiporesiduo
                if (d.ConceptoHijo.EsSimple && d.TipoDeResiduo != null && d.ConceptoHijo.InformacionesTécnicas[LocText.Json_Concepto_Codigo] != null)
                {
                    // Mass and volume come from the link, as in the waste-type walk, and are
                    // scaled only by the inherited coefficient.
                    d.CalcularMasaYVolumenDeResiduo(iTDeMasa, iTDeVolumen, out decimal masa, out decimal volumen);
                    // A negative mass sends the item to a separate key, built from the
                    // LocText.Concepto_CódigoItemResiduo format and the code. Negative and
                    // non-negative shares of one code are therefore totalled apart. A zero or
                    // positive mass uses the plain code. Volume always goes under the key chosen
                    // by the sign of the mass.
                    string códigoOCódigos = masa < 0 ? string.Format(LocText.Concepto_CódigoItemResiduo, d.ConceptoHijo.InformacionesTécnicas[LocText.Json_Concepto_Codigo]) : (string)d.ConceptoHijo.InformacionesTécnicas[LocText.Json_Concepto_Codigo];
                    //Si el diccionario ya contiene la etiqueta de código actual..
                    if (diccionarioDeTiposLerDeResiduo.ContainsKey(códigoOCódigos))
                    {
                        // For an existing key, both slots are increased, zeros included, with
                        // magnitude rounding applied to each slot on its own.
                        diccionarioDeTiposLerDeResiduo[códigoOCódigos][0] = diccionarioDeTiposLerDeResiduo[códigoOCódigos][0] + Math.Round(coeficiente * masa, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                        // A new key, created in the branch that follows, needs a non-zero ITMasa
                        // or ITVolumen in the link's technical information, the same rule as in
                        // the waste-type walk.
                        diccionarioDeTiposLerDeResiduo[códigoOCódigos][1] = diccionarioDeTiposLerDeResiduo[códigoOCódigos][1] + Math.Round(coeficiente * volumen, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                    }
                    //Si el diccionario no tenía esa etiqueta pero ya tenemos calculado el valor que representa..
                    else if ((d.InformacionesTécnicas.ContainsKey(LocText.Json_Concepto_ITMasa) && (decimal)d.InformacionesTécnicas[LocText.Json_Concepto_ITMasa] != 0) || (d.InformacionesTécnicas.ContainsKey(LocText.Json_Concepto_ITVolumen) && (decimal)d.InformacionesTécnicas[LocText.Json_Concepto_ITVolumen] != 0)) { diccionarioDeTiposLerDeResiduo.TryAdd(códigoOCódigos, new decimal[] { Math.Round(coeficiente * masa, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Math.Round(coeficiente * volumen, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) }); }
                }
                // The recursion coefficient is rounded twice, as in the waste-type walk. Both
                // residue groupings scale nested items the same way, while the label walk keeps
                // the unrounded product.
                if (d.ConceptoHijo.Descomposición.Any()) { d.ConceptoHijo.CalcularResiduosAgrupadosPorCódigoRecursivamente(iTDeMasa, iTDeVolumen, ref diccionarioDeTiposLerDeResiduo, tareaQueLLamaAlMétodo, coeficiente * Math.Round(Math.Round(d.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(d.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)); }
            }
        }

        /// <summary>
        /// Calcula el valor numérico final de una propiedad POR CÓDIGO DE ITEM (USADO) (USADO)
        /// </summary>
        /// <param name="nombreDePropiedad"></param>
        /// <param name="diccionarioDeValoresNuméricos"></param>
        /// <param name="tareaQueLLamaAlMétodo"></param>
        /// <param name="coeficiente"></param>
        public void CalcularValoresNuméricosDePropiedadAgrupadosPorCódigoRecursivamente(string nombreDePropiedad, ref ConcurrentDictionary<string, decimal> diccionarioDeValoresNuméricos, TareaAsíncrona tareaQueLLamaAlMétodo = null, decimal coeficiente = 1)
        {
            // Sums one named property across simple children, keyed by the Valor of the first
            // entry in each child's Códigos. A contributing child needs at least one code, since
            // First throws on an empty sequence.
            foreach (var d in Descomposición)
            {
                // Cancellation check per link, with the same partial-result behaviour as the other
                // walks.
                if (tareaQueLLamaAlMétodo != null && tareaQueLLamaAlMétodo.SeHaSolicitadoCancelación) { return; }
                //Sólo tomamos en cuenta los conceptos que son simples
                if (d.ConceptoHijo.EsSimple)
                {
                    // The value is read from the child concept by name. Only a value that is a
                    // decimal is summed, so null, strings and other numeric types are skipped
                    // without error.
                    object valorDePropiedadActual = d.ConceptoHijo.ObtenerValorDePropiedad(nombreDePropiedad);
                    // Share = round(coefficient × round(round(F) × round(R),
                    // DecimalesDeRendimiento) × round(value, DecimalesDeMagnitudes),
                    // DecimalesDeMagnitudes). Example, 2 decimals everywhere and coefficient 1: F
                    // 1.005 becomes 1.01 (1.00 under ToEven), times R 2 gives 2.02. The value
                    // 3.333 becomes 3.33, and 2.02 × 3.33 = 6.7266 becomes 6.73. Unlike the
                    // residue walks, a zero value still creates an entry.
                    if (valorDePropiedadActual is decimal valorNuméricoDeLaPropiedadActual)
                    {
                        //Si el diccionario ya contiene la etiqueta de código actual..
                        if (diccionarioDeValoresNuméricos.ContainsKey(d.ConceptoHijo.Códigos.First().Valor)) { diccionarioDeValoresNuméricos[d.ConceptoHijo.Códigos.First().Valor] = diccionarioDeValoresNuméricos[d.ConceptoHijo.Códigos.First().Valor] + Math.Round(coeficiente * Math.Round(Math.Round(d.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(d.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(valorNuméricoDeLaPropiedadActual, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero); }
                        //Si el diccionario no tenía esa etiqueta pero ya tenemos calculado el valor que representa..
                        else { diccionarioDeValoresNuméricos.TryAdd(d.ConceptoHijo.Códigos.First().Valor, Math.Round(coeficiente * Math.Round(Math.Round(d.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(d.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(valorNuméricoDeLaPropiedadActual, Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)); }
                    }
                }
                // Recursion uses the same twice-rounded coefficient as the residue walks. The
                // shared dictionary holds one decimal per code instead of a mass and volume pair.
                if (d.ConceptoHijo.Descomposición.Any()) { d.ConceptoHijo.CalcularValoresNuméricosDePropiedadAgrupadosPorCódigoRecursivamente(nombreDePropiedad, ref diccionarioDeValoresNuméricos, tareaQueLLamaAlMétodo, coeficiente * Math.Round(Math.Round(d.FactorDeRendimiento, Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) * Math.Round(d.Rendimiento, Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero), Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : Documento.DatosGenerales.DecimalesDeRendimiento, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)); }
            }
        }

        #endregion Métodos
    }
}
