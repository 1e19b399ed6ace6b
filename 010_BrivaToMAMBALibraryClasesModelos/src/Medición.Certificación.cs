/*
 * Holds a measurement's lists of BIM element and hole identifiers and the amounts it has certified
 * in each certification. Every edit goes through Documento.DeshacerRehacer: a method opens a batch
 * with ComenzarLote, records each list change with AñadirElemento or EliminarElemento, and calls
 * FinalizarLote only when ComenzarLote returned true. Certifications form a chain through
 * CertificaciónAnterior. The cumulative amount for a certification is its own ValorCertificado or,
 * failing that, the nearest earlier one. The partial amount is the difference from the previous
 * certification, and percentages are fractions of MediciónParcial. After certifying, totals can be
 * recalculated from the root decomposition.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using Interfaces;
    using MAMBA.Utilities.Clases;
    using MAMBA.Utilities.Clases.Modelos.Atributos;
    using MAMBA.Utilities.Clases.Modelos.Base;
    using MAMBA.Utilities.Recursos;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Linq;

    public partial class Medición : NotificaciónAVistas, ICertificable
    {
        /// <summary>
        /// Adds identifiers to either the hole list (sonHuecos true) or the element list, skipping
        /// any already present, and returns true only if the combined count grew.
        /// </summary>
        public bool AñadirElementoOHuecoBim(IList<string> identificadoresDeElementosOHuecosBim, bool sonHuecos)
        {
            // The batch description takes the plural suffix unless exactly one identifier is
            // passed; with three identifiers it gets the suffix and the count 3. The count is the
            // input size, including duplicates and already present identifiers.
            var colecciónModificada = this.Documento.DeshacerRehacer.ComenzarLote(
                string.Format(
                    Resources.MAMBAlibrary_Mementor_Medición_ElementosBimAñadidos,
                    identificadoresDeElementosOHuecosBim.Count == 1 ?
                        string.Empty :
                        Resources.MAMBAlibrary_Mementor_Genéricos_SufijoPlural,
                    identificadoresDeElementosOHuecosBim.Count,
                    this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);

            // Snapshot of both lists together, used after the loop to tell whether anything was
            // really added.
            var cantidadDeElementosOHuecosPrevia = 
                this.IdentificadoresDeHuecosBim.Count + this.IdentificadoresDeElementosBim.Count;
            
            // Each identifier is checked against the list as it stands at that point, so a
            // repeated identifier in the input is added only once.
            foreach (var identificadorDeElementoOHuecoBim in identificadoresDeElementosOHuecosBim)
            {
                if (sonHuecos)
                {
                    // The identifier is added only while descomposiciónAsociada and its Documento
                    // are non-null; otherwise it is skipped without any notice to the caller.
                    if (!this.IdentificadoresDeHuecosBim.Contains(identificadorDeElementoOHuecoBim))
                    {   if (this.descomposiciónAsociada?.Documento != null)
                        {
                            // The identifier is put in the list first and then recorded as an
                            // added element, so undoing the batch can take it back out of this
                            // same list.
                            this.IdentificadoresDeHuecosBim.Add(identificadorDeElementoOHuecoBim);

                            // In the description the instance comment, if any, is padded with one
                            // space on each side so it reads cleanly between the identifier and
                            // the concept code; an empty comment adds nothing.
                            this.descomposiciónAsociada.Documento.DeshacerRehacer.AñadirElemento(this.IdentificadoresDeHuecosBim,
                            identificadorDeElementoOHuecoBim,
                            string.Format(
                                Resources.MAMBAlibrary_Mementor_Medición_HuecoBimAñadido,
                                identificadorDeElementoOHuecoBim,
                                string.IsNullOrEmpty(this.comentarioEjemplar) ?
                                    string.Empty :
                                    $" {this.comentarioEjemplar} ",
                                this.descomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                            Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                            this.Documento.SeHaModificado = true; 
                        }
                    }
                }
                else if (!this.IdentificadoresDeElementosBim.Contains(identificadorDeElementoOHuecoBim))
                {
                    // Same guard and recording steps as the hole branch, applied to the element
                    // list.
                    if (this.descomposiciónAsociada?.Documento != null)
                    {
                        this.IdentificadoresDeElementosBim.Add(identificadorDeElementoOHuecoBim);

                        this.descomposiciónAsociada.Documento.DeshacerRehacer.AñadirElemento(this.IdentificadoresDeElementosBim,  
                            identificadorDeElementoOHuecoBim,
                            string.Format(
                                Resources.MAMBAlibrary_Mementor_Medición_ElementoBimAñadido,
                                identificadorDeElementoOHuecoBim,
                                string.IsNullOrEmpty(this.comentarioEjemplar) ?
                                    string.Empty :
                                    $" {this.comentarioEjemplar} ",
                                this.descomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                            Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                        this.Documento.SeHaModificado = true;
                    }
                }
            }

            // Marks the document modified when at least one identifier was actually added.
            if (cantidadDeElementosOHuecosPrevia < this.IdentificadoresDeHuecosBim.Count + this.IdentificadoresDeElementosBim.Count)
            {
                this.Documento.SeHaModificado = true;
            }

            // Only closes the batch that this call's ComenzarLote reported opening.
            if (colecciónModificada)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }

            // Example: with 2 holes and 3 elements (5) and input "a", "a", "b" where "b" is
            // already an element and sonHuecos is false, only "a" is added once, the total becomes
            // 6 and the result is true.
            return cantidadDeElementosOHuecosPrevia < this.IdentificadoresDeHuecosBim.Count + this.IdentificadoresDeElementosBim.Count;
        }

        /// <summary>
        /// Adds BIM elements, sending each to the hole list or the element list by its category,
        /// skips identifiers already present and returns true only if the combined count grew.
        /// </summary>
        public bool AñadirElementoOHuecoBim(IEnumerable<ElementoBim> colecciónDeElementos)
        {
            // The sequence is enumerated here for its count and again in the loop below, so it
            // should give the same items both times.
            var cantidadElementos = colecciónDeElementos.Count();

            var colecciónModificada = this.Documento.DeshacerRehacer.ComenzarLote(
                string.Format(
                    Resources.MAMBAlibrary_Mementor_Medición_ElementosBimAñadidos,
                    cantidadElementos == 1 ?
                        string.Empty :
                        Resources.MAMBAlibrary_Mementor_Genéricos_SufijoPlural,
                    cantidadElementos,
                    this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);

            var cantidadDeElementosOHuecosPrevia =
                this.IdentificadoresDeHuecosBim.Count + this.IdentificadoresDeElementosBim.Count;

            foreach (var elementoBim in colecciónDeElementos)
            {
                // An element counts as a hole only when its category name equals the hole category
                // resource text exactly; any other category goes to the element list.
                if (elementoBim.Categoría.Nombre.Equals(Resources.MAMBAlibrary_ElementoBim_Categoría_Huecos))
                {
                    if (!this.IdentificadoresDeHuecosBim.Contains(elementoBim.Identificador))
                    {
                        this.IdentificadoresDeHuecosBim.Add(elementoBim.Identificador);

                        // Unlike the string overload, there is no null check on the
                        // decomposition's document here; the undo record goes through
                        // this.Documento, and its description shows the identifier and the
                        // element's type.
                        this.Documento.DeshacerRehacer.AñadirElemento(this.IdentificadoresDeHuecosBim,
                            elementoBim.Identificador,
                            string.Format(
                                Resources.MAMBAlibrary_Mementor_Medición_IdentificadorBimAñadido,
                                elementoBim.Identificador,
                                elementoBim.Tipo,
                                this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                            Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                    }
                }
                else if (!this.IdentificadoresDeElementosBim.Contains(elementoBim.Identificador))
                {
                    this.IdentificadoresDeElementosBim.Add(elementoBim.Identificador);

                    this.Documento.DeshacerRehacer.AñadirElemento(this.IdentificadoresDeElementosBim,
                        elementoBim.Identificador,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_IdentificadorBimAñadido,
                            elementoBim.Identificador,
                            elementoBim.Tipo,
                            this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                        Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                }
            }

            // Marks the document modified only when the combined count of both lists increased.
            if (cantidadDeElementosOHuecosPrevia < this.IdentificadoresDeHuecosBim.Count + this.IdentificadoresDeElementosBim.Count)
            {
                this.Documento.SeHaModificado = true;
            }

            if (colecciónModificada)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }

            // True only if at least one new identifier was stored in either list.
            return cantidadDeElementosOHuecosPrevia < this.IdentificadoresDeHuecosBim.Count + this.IdentificadoresDeElementosBim.Count;
        }

        /// <summary>
        /// Removes every element and hole identifier inside one undo batch; returns false and opens
        /// no batch when both lists are already empty.
        /// </summary>
        public bool VaciarIdentificadoresDeElementosYHuecosBim()
        {
            if (this.IdentificadoresDeElementosBim.Any() || 
                this.IdentificadoresDeHuecosBim.Any())
            {
                var colecciónModificada = this.Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(
                        Resources.MAMBAlibrary_Mementor_Medición_IdentificadoresBimAVaciados,
                        this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado),
                    Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                
                // Walks from the last index down so each RemoveAt leaves the indices still to be
                // visited unchanged; each removal is recorded before the item leaves the list,
                // while it can still be read by index.
                for (var i = this.IdentificadoresDeElementosBim.Count - 1; i >= 0; i--)
                {
                    // Removal records carry empty descriptions because the batch description
                    // already names the whole operation.
                    this.Documento.DeshacerRehacer.EliminarElemento(
                        this.IdentificadoresDeElementosBim,
                        this.IdentificadoresDeElementosBim[i],
                        string.Empty, 
                        string.Empty);
                    this.IdentificadoresDeElementosBim.RemoveAt(i);
                }
                
                // Holes are cleared after elements, using the same backward walk and
                // record-then-remove order.
                for (var i = this.IdentificadoresDeHuecosBim.Count - 1; i >= 0; i--)
                {
                    this.Documento.DeshacerRehacer.EliminarElemento(
                        this.IdentificadoresDeHuecosBim,
                        this.IdentificadoresDeHuecosBim[i],
                        string.Empty, 
                        string.Empty);
                    this.IdentificadoresDeHuecosBim.RemoveAt(i);
                }

                if (colecciónModificada)
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                }
                
                // True means both lists held something and are now empty.
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// Sets the frozen flag only on measurements not generated manually; manual ones are left
        /// unchanged and the document is not marked modified for them.
        /// </summary>
        public void Congelar(bool actualizarIU = true)
        {
            if (!GeneradaManualmente)
            {
                this.Congelada = true;
                
                this.Documento.SeHaModificado = true;
                
                if (actualizarIU)
                {
                    // Passing false lets a caller that freezes many measurements skip this
                    // recursive walk from the first root decomposition and run it once afterwards.
                    this.Documento.DescomposiciónRaiz[0].RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();                 
                }
            }
        }

        /// <summary>
        /// Mirror of Congelar: clears the frozen flag for measurements not generated manually and
        /// optionally recalculates the freeze state from the first root decomposition.
        /// </summary>
        public void Descongelar(bool recalcularEstadoDeCongelaciónDeLaDescomposición = true)
        {
            if (!GeneradaManualmente)
            {
                this.Congelada = false;

                this.Documento.SeHaModificado = true;

                if (recalcularEstadoDeCongelaciónDeLaDescomposición)
                {
                    this.Documento.DescomposiciónRaiz[0].RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();                  
                }
            }
        }

        /// <summary>
        /// Returns the partial certified amount for the given certification as a fraction of
        /// MediciónParcial, or zero when there is nothing to divide by.
        /// </summary>
        public decimal ObtenerPorcentajeCertificadoParcial(Certificación certificaciónAsociada)
        {
            switch (this.MediciónParcial)
            {
                // A MediciónParcial of exactly 0 returns zero at once; null reaches the default
                // branch and is treated as 1.
                case 0: return decimal.Zero;
                default:
                    // Also returns zero when MediciónParcial rounds to zero at the measurement
                    // precision, which keeps the division below from getting a zero divisor. A
                    // negative DecimalesDeMediciones setting is read as 9 decimals, and the
                    // configuration picks banker's rounding or away-from-zero, so 2.345 at 2
                    // decimals becomes 2.34 or 2.35.
                    if (Math.Round(
                            this.MediciónParcial ?? decimal.One,
                            this.Documento.DatosGenerales.DecimalesDeMediciones < 0
                                ? 9
                                : this.Documento.DatosGenerales.DecimalesDeMediciones,
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                                ? MidpointRounding.ToEven
                                : MidpointRounding.AwayFromZero) == decimal.Zero)
                    {
                        return decimal.Zero;
                    }

                    // The quotient is rounded to the yield decimals plus 2. Example: partial
                    // amount 2.5 over MediciónParcial 10 with 3 yield decimals gives 0.25 at 5
                    // decimals, a fraction rather than a value out of 100.
                    return Math.Round(this.ObtenerCuantíaCertificadaParcial(certificaciónAsociada) /
                        Math.Round(
                            this.MediciónParcial ?? decimal.One,
                            this.Documento.DatosGenerales.DecimalesDeMediciones < 0
                                ? 9
                                : this.Documento.DatosGenerales.DecimalesDeMediciones,
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                                ? MidpointRounding.ToEven
                                : MidpointRounding.AwayFromZero),
                            (this.Documento.DatosGenerales.DecimalesDeRendimiento < 0
                                    ? 9
                                    : this.Documento.DatosGenerales.DecimalesDeRendimiento) +
                            2,
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                                ? MidpointRounding.ToEven
                                : MidpointRounding.AwayFromZero);
            }
        }
        
        /// <summary>
        /// Same calculation as the partial percentage, but dividing the cumulative certified amount
        /// up to the given certification.
        /// </summary>
        public decimal ObtenerPorcentajeCertificadoAOrigen(Certificación certificaciónAsociada)
        {
            switch (this.MediciónParcial)
            {
                case 0: return decimal.Zero;
                default:
                    if (Math.Round(
                            this.MediciónParcial ?? decimal.One,
                            this.Documento.DatosGenerales.DecimalesDeMediciones < 0
                                ? 9
                                : this.Documento.DatosGenerales.DecimalesDeMediciones,
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                                ? MidpointRounding.ToEven
                                : MidpointRounding.AwayFromZero) == decimal.Zero)
                    {
                        return decimal.Zero;
                    }

                    // Example: cumulative amount 7 over MediciónParcial 10 with 3 yield decimals
                    // gives 0.7, rounded to 5 decimals.
                    return Math.Round(this.ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada) / 
                        Math.Round(
                            this.MediciónParcial ?? decimal.One,
                            this.Documento.DatosGenerales.DecimalesDeMediciones < 0
                                ? 9
                                : this.Documento.DatosGenerales.DecimalesDeMediciones,
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar 
                                ? MidpointRounding.ToEven 
                                : MidpointRounding.AwayFromZero),
                            (this.Documento.DatosGenerales.DecimalesDeRendimiento < 0
                                ? 9
                                : this.Documento.DatosGenerales.DecimalesDeRendimiento) +
                            2, 
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar 
                                ? MidpointRounding.ToEven 
                                : MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Partial amount is the cumulative amount at this certification minus the cumulative
        /// amount at the one before it. Example: cumulative 40 now and 25 before gives 15; a
        /// certification with no value of its own inherits 40 and gives 0 over a previous 40.
        /// </summary>
        public decimal ObtenerCuantíaCertificadaParcial(Certificación certificaciónAsociada) =>
            this.ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada) -
                this.ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada?.CertificaciónAnterior);
        
        /// <summary>
        /// Uses this certification's own value, otherwise the nearest earlier certification's
        /// value, otherwise zero, rounded at the measurement precision.
        /// </summary>
        public decimal ObtenerCuantíaCertificadaAOrigen(Certificación certificaciónAsociada) =>
            Math.Round(this.ObtenerValorCertificado(certificaciónAsociada)?.Valor ??
                       this.ObtenerValorCertificadoAnterior(certificaciónAsociada)?.Valor ??
                       decimal.Zero,
                       this.Documento.DatosGenerales.DecimalesDeMediciones < 0
                           ? 9
                           : this.Documento.DatosGenerales.DecimalesDeMediciones,
                       ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar 
                           ? MidpointRounding.ToEven 
                           : MidpointRounding.AwayFromZero);

        /// <summary>
        /// Finds the cumulative amount certified for one element or hole, always starting from the
        /// document's active certification rather than from a certification passed in.
        /// </summary>
        public decimal ObtenerCuantíaCertificadaAOrigen(string identificadorDeElementoOHuecoBim)
        {
            var certificaciónAActualizar = this.Documento.Certificaciones.CertificaciónActiva;
            
            var valorResultante = decimal.Zero;

            // Walks back through CertificaciónAnterior and stops at the first certification whose
            // value holds an entry for this identifier, so a later entry, even one of zero, hides
            // every earlier entry.
            while (certificaciónAActualizar != null)
            {
                var valorCertificado = this.ObtenerValorCertificado(certificaciónAActualizar);

                // The comparison with true treats a certification with no value for this
                // measurement the same as one without this identifier, and moves on to the
                // previous certification.
                if (valorCertificado?.ValoresCertificadosPorElementoOHuecoBim.ContainsKey(identificadorDeElementoOHuecoBim) == true)
                {
                    valorResultante = valorCertificado.ValoresCertificadosPorElementoOHuecoBim[identificadorDeElementoOHuecoBim];
                    break;
                }

                certificaciónAActualizar = certificaciónAActualizar.CertificaciónAnterior;
            }

            // When no certification in the chain holds the identifier, the result is zero.
            return Math.Round(valorResultante,
                this.Documento.DatosGenerales.DecimalesDeMediciones < 0
                    ? 9
                    : this.Documento.DatosGenerales.DecimalesDeMediciones,
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                    ? MidpointRounding.ToEven
                    : MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// True when this measurement has its own value for that exact certification; inherited
        /// earlier values are not counted.
        /// </summary>
        public bool HayValorCertificado(Certificación certificaciónAConsultar) =>
            this.ValoresCertificados.Any(valorCertificado => valorCertificado.Certificación == certificaciónAConsultar);
        
        /// <summary>
        /// Returns the value whose certification is the same instance as the one given, or null;
        /// earlier certifications are not searched.
        /// </summary>
        public ValorCertificado ObtenerValorCertificado(Certificación certificaciónAConsultar) =>
            this.ValoresCertificados.FirstOrDefault(valorCertificado => valorCertificado.Certificación == certificaciónAConsultar);
        
        /// <summary>
        /// Searches only the certifications before the given one, never the given one itself, and
        /// returns the nearest value found or null.
        /// </summary>
        public ValorCertificado ObtenerValorCertificadoAnterior(Certificación certificaciónAConsultar)
        {   ValorCertificado valorCertificado = null;

            // The assignment inside the condition steps back one certification per pass; the loop
            // ends when a value is found or the chain runs out, and a null argument returns null
            // at once.
            while (valorCertificado == null &&
                   (certificaciónAConsultar = certificaciónAConsultar?.CertificaciónAnterior) != null)
            {
                valorCertificado =
                    this.ValoresCertificados.FirstOrDefault(valorCert =>
                        valorCert.Certificación == certificaciónAConsultar);
            }

            return valorCertificado;
        }
        
        /// <summary>
        /// Refreshes the four cached certified figures against the active certification, plus the
        /// previous certification's cumulative percentage, and then tells the views they changed.
        /// </summary>
        public void RecalcularPorcentajesYCuantíasCertificadas(TareaAsíncrona tareaQueLlamaAlMétodo = null)
        {
            // A cancellation requested on the calling task stops the method before its iteration
            // counter is advanced, so a cancelled run does not count this measurement.
            if (tareaQueLlamaAlMétodo?.SeHaSolicitadoCancelación == true)
            {
                return;
            }
            
            tareaQueLlamaAlMétodo?.IncrementarIteraciónActual();

            // The fields are written directly and the views are notified once at the end with all
            // four property names, rather than once per field.
            this.cuantíaCertificadaAOrigen = 
                this.ObtenerCuantíaCertificadaAOrigen(this.Documento.Certificaciones.CertificaciónActiva);
            this.cuantíaCertificadaParcial = 
                this.ObtenerCuantíaCertificadaParcial(this.Documento.Certificaciones.CertificaciónActiva);
            this.porcentajeCertificadoAOrigen = 
                this.ObtenerPorcentajeCertificadoAOrigen(this.Documento.Certificaciones.CertificaciónActiva);
            this.porcentajeCertificadoParcial =
                this.ObtenerPorcentajeCertificadoParcial(this.Documento.Certificaciones.CertificaciónActiva);
            // With no active certification, or none before it, the argument is null and this
            // percentage is computed for a null certification.
            this.PorcentajeCertificadoAOrigenAnterior = this.ObtenerPorcentajeCertificadoAOrigen(
                this.Documento.Certificaciones.CertificaciónActiva?.CertificaciónAnterior);
            // Property names are built from resource strings, and the Anterior variants append the
            // resource suffix to the base names.
            this.NotificarAVistaCambioEnLaPropiedad(Resources.MAMBAlibrary_Atributos_Medición_PorcentajeCertificado,
                Resources.MAMBAlibrary_Atributos_Medición_ValorCertificado,
                Resources.MAMBAlibrary_Atributos_Medición_PorcentajeCertificado + Resources.MAMBAlibrary_Genéricos_Anterior,
                Resources.MAMBAlibrary_Atributos_Medición_ValorCertificado + Resources.MAMBAlibrary_Genéricos_Anterior);
        }

        /// <summary>
        /// The percentage is a fraction of MediciónParcial: 10 times 0.3 gives a partial amount of
        /// 3, which is then certified as a partial amount; a null MediciónParcial gives 0.
        /// </summary>
        public TareaAsíncrona CertificarPorcentajeParcial(Certificación certificaciónAsociada, decimal porcentaje) =>
            this.CertificarCuantíaParcial(certificaciónAsociada, (this.MediciónParcial ?? 0) * porcentaje);

        /// <summary>
        /// Converts a partial amount to a cumulative one by adding the cumulative amount of the
        /// previous certification: 3 plus an earlier 4 gives 7. The certification must be non-null
        /// because its CertificaciónAnterior is read here.
        /// </summary>
        public TareaAsíncrona CertificarCuantíaParcial(Certificación certificaciónAsociada, decimal cuantía) =>
            this.CertificarCuantíaAOrigen(certificaciónAsociada, cuantía + this.ObtenerCuantíaCertificadaAOrigen(certificaciónAsociada.CertificaciónAnterior));

        /// <summary>
        /// Fraction of MediciónParcial certified directly as the cumulative amount: 10 times 0.7
        /// gives 7.
        /// </summary>
        public TareaAsíncrona CertificarPorcentajeAOrigen(Certificación certificaciónAsociada, decimal porcentaje) =>
            this.CertificarCuantíaAOrigen(certificaciónAsociada, (this.MediciónParcial ?? 0) * porcentaje);
        
        /// <summary>
        /// Per-element form: the fraction of MediciónParcial becomes the cumulative amount stored
        /// for the one identifier.
        /// </summary>
        public TareaAsíncrona CertificarPorcentajeAOrigen(Certificación certificaciónAsociada, decimal porcentaje, string identificadorDeElementoOHuecoBim) =>
            this.CertificarCuantíaAOrigen(certificaciónAsociada, 
                (this.MediciónParcial ?? 0) * porcentaje, identificadorDeElementoOHuecoBim);

        /// <summary>
        /// Sets the cumulative amount this measurement certifies in the given certification, inside
        /// one undo batch, and always returns null.
        /// </summary>
        public TareaAsíncrona CertificarCuantíaAOrigen(Certificación certificaciónAsociada, decimal cuantía)
        {   
            // The batch description shows the amount with the magnitude decimals, reading a
            // negative setting as 9, along with the unit, this measurement's position in the
            // decomposition, the concept code and the certification code.
            var colecciónModificada = this.Documento.DeshacerRehacer.ComenzarLote(
                string.Format(
                    Resources.MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada,
                    cuantía.ToString(Resources.MAMBAlibrary_FormatoND + (this.Documento.DatosGenerales.DecimalesDeMagnitudes < 
                            0
                        ? 9
                        : this.Documento.DatosGenerales.DecimalesDeMagnitudes)),
                    this.DescomposiciónAsociada.ConceptoHijo.Unidad,
                    this.DescomposiciónAsociada.Mediciones.IndexOf(this),
                    this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                    certificaciónAsociada.Código),
                Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
            
            // Both lookups happen before any change, so the choices below compare against the
            // state at the time of the call.
            var valorCertificado = this.ObtenerValorCertificado(certificaciónAsociada);
            var valorCertificadoAnterior = this.ObtenerValorCertificadoAnterior(certificaciónAsociada);

            if (valorCertificado != null)
            {
                // An existing value is removed when the new amount, rounded at the measurement
                // precision, equals the previous certification's cumulative amount, or when there
                // is no previous value and the amount is zero; in either case the result is the
                // same amount that would be inherited with no value of its own.
                if (valorCertificadoAnterior != null && valorCertificadoAnterior.CuantíaCertificadaAOrigen == 
                    Math.Round(cuantía, this.Documento.DatosGenerales.DecimalesDeMediciones <
                        0
                    ? 9
                    : this.Documento.DatosGenerales.DecimalesDeMediciones,
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar
                        ? MidpointRounding.ToEven
                        : MidpointRounding.AwayFromZero)
                    || (valorCertificadoAnterior == null && cuantía == decimal.Zero))
                {
                    // The removal is recorded before the value leaves the list, so undo can put it
                    // back into ValoresCertificados.
                    this.Documento.DeshacerRehacer.EliminarElemento(this.ValoresCertificados, valorCertificado,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificadaEliminada,
                            this.DescomposiciónAsociada.Mediciones.IndexOf(this),
                            this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            certificaciónAsociada.Código),
                        Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                    this.ValoresCertificados.Remove(valorCertificado);
                }
                else
                {
                    // Otherwise the existing value object is kept and only its Valor is replaced.
                    valorCertificado.Valor = cuantía;
                }
            }
            else
            {
                // A new value is created here but is added below only when one of the conditions
                // holds; otherwise it is dropped.
                valorCertificado = new ValorCertificado(this, certificaciónAsociada, cuantía);
                var añadido = false;

                if (valorCertificadoAnterior != null)
                {
                    foreach (var valorCertificadoAComprobar in valorCertificadoAnterior.ValoresCertificadosPorElementoOHuecoBim)
                    {
                        // Each per-element amount of the previous value is compared with the new
                        // amount split evenly over the element identifiers, or over 1 when there
                        // are none. Example: previous per-element values 5 and 5, two elements and
                        // an amount of 10 give 5 each, so nothing differs and añadido stays false.
                        if (valorCertificadoAComprobar.Value != cuantía / (this.IdentificadoresDeElementosBim.Any() ? this.IdentificadoresDeElementosBim.Count : 1))
                        {
                            añadido = true;
                            break;
                        }
                    }
                }

                // The new value is stored when there is no previous value, when the previous value
                // has no per-element amounts, or when some per-element amount differed from the
                // even split.
                if ((valorCertificadoAnterior == null || !valorCertificadoAnterior.ValoresCertificadosPorElementoOHuecoBim.Any())
                    || añadido)
                {
                    this.ValoresCertificados.Add(valorCertificado);
                    
                    // This description formats the amount with the NG format prefix and reads a
                    // negative magnitude setting as 0 decimals.
                    this.Documento.DeshacerRehacer.AñadirElemento(this.ValoresCertificados, valorCertificado, 
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada,
                            cuantía.ToString(Resources.MAMBAlibrary_FormatoNG + (this.Documento.DatosGenerales.DecimalesDeMagnitudes < 
                                    0
                                ? 0
                                : this.Documento.DatosGenerales.DecimalesDeMagnitudes)),
                            this.DescomposiciónAsociada.ConceptoHijo.Unidad,
                            this.DescomposiciónAsociada.Mediciones.IndexOf(this),
                            this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            certificaciónAsociada.Código),
                        Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                }
            }

            // The document is marked modified even when no value was added, changed or removed.
            this.Documento.SeHaModificado = true;

            // When editing in the concepts tree is allowed, certified totals are recalculated from
            // the first root decomposition and the certification's economic indicators are
            // refreshed; a document without a root decomposition would fail on the FirstOrDefault
            // result.
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
            {
                this.Documento.DescomposiciónRaiz.FirstOrDefault().RecalcularPorcentajesYCuantíasCertificadas();
                certificaciónAsociada.RefrescarIndicadoresEconómicos();
            }

            // Closes the batch only when this call's ComenzarLote returned true.
            if (colecciónModificada)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            return null;
        }
        
        /// <summary>
        /// Sets the cumulative amount of one element or hole within the given certification,
        /// keeping every other identifier's amount when a new value has to be created.
        /// </summary>
        public TareaAsíncrona CertificarCuantíaAOrigen(Certificación certificaciónAsociada, decimal cuantía, string identificadorDeElementoOHuecoBim)
        {   
            var colecciónModificada = this.Documento.DeshacerRehacer.ComenzarLote(
                string.Format(
                    Resources.MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada,
                    cuantía.ToString(Resources.MAMBAlibrary_FormatoNG + (this.Documento.DatosGenerales.DecimalesDeMagnitudes < 
                            0
                        ? 9
                        : this.Documento.DatosGenerales.DecimalesDeMagnitudes)),
                    this.DescomposiciónAsociada.ConceptoHijo.Unidad,
                    this.DescomposiciónAsociada.Mediciones.IndexOf(this),
                    this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                    certificaciónAsociada.Código),
                Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
            
            var valorCertificado = this.ObtenerValorCertificado(certificaciónAsociada);
            var valorCertificadoAnterior = this.ObtenerValorCertificadoAnterior(certificaciónAsociada);

            if (valorCertificado != null)
            {
                // The existing value is removed when it Equals the previous certification's value,
                // or when there is none before it and the amount is zero.
                if ((valorCertificadoAnterior != null && valorCertificado.Equals(valorCertificadoAnterior))
                    || (valorCertificadoAnterior == null && cuantía == decimal.Zero))

                {
                    this.Documento.DeshacerRehacer.EliminarElemento(this.ValoresCertificados, valorCertificado,
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificadaEliminada,
                            this.DescomposiciónAsociada.Mediciones.IndexOf(this),
                            this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            certificaciónAsociada.Código),
                        Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                    this.ValoresCertificados.Remove(valorCertificado);
                }
                else
                {
                    // Otherwise only this identifier's entry in the existing value is added or
                    // overwritten; the other entries are left as they are.
                    valorCertificado.AñadirOActualizarCuantíaDeElementoBim(identificadorDeElementoOHuecoBim, 
                        cuantía);
                }
            }
            else
            {
                // Elements come before holes, so with TryAdd an identifier present in both lists
                // keeps the amount it got first.
                var colecciónIdentificadoresACopiar = this.IdentificadoresDeElementosBim.Concat(this.IdentificadoresDeHuecosBim)
                    .ToList();
                var valoresAAñadir = new ConcurrentDictionary<string, decimal>();
                var añadido = false;

                foreach (var identificador in colecciónIdentificadoresACopiar)
                {
                    // The target identifier gets the new amount; every other identifier copies its
                    // cumulative amount as found from the active certification backwards, not from
                    // the certification being edited.
                    valoresAAñadir.TryAdd(identificador, 
                        identificador.Equals(identificadorDeElementoOHuecoBim) ? cuantía : this.ObtenerCuantíaCertificadaAOrigen(identificador));
                }
                
                // añadido becomes true if the previous value has an identifier missing from the
                // new set, or any amount that differs from the one gathered here.
                if (valorCertificadoAnterior != null)
                {
                    foreach (var valorCertificadoAComprobar in valorCertificadoAnterior.ValoresCertificadosPorElementoOHuecoBim)
                    {
                        if (!valoresAAñadir.ContainsKey(valorCertificadoAComprobar.Key))
                        {
                            añadido = true;
                            break;
                        }
                        else if (valoresAAñadir[valorCertificadoAComprobar.Key] != valorCertificadoAComprobar.Value)
                        {
                            añadido = true;
                            break;
                        }
                    }
                }

                // The new value is built and stored only when there is no previous value, when the
                // previous value has no per-element amounts, or when the comparison found a
                // difference; otherwise no value is created.
                if ((valorCertificadoAnterior == null || !valorCertificadoAnterior.ValoresCertificadosPorElementoOHuecoBim.Any())
                    || añadido)
                {
                    valorCertificado = new ValorCertificado(this, certificaciónAsociada, valoresAAñadir);
                    this.ValoresCertificados.Add(valorCertificado);
                    
                    this.Documento.DeshacerRehacer.AñadirElemento(this.ValoresCertificados, valorCertificado, 
                        string.Format(
                            Resources.MAMBAlibrary_Mementor_Medición_CuantíaAOrigenCertificada,
                            cuantía.ToString(Resources.MAMBAlibrary_FormatoNG + (this.Documento.DatosGenerales.DecimalesDeMagnitudes < 
                                    0
                                ? 9
                                : this.Documento.DatosGenerales.DecimalesDeMagnitudes)),
                            this.DescomposiciónAsociada.ConceptoHijo.Unidad,
                            this.DescomposiciónAsociada.Mediciones.IndexOf(this),
                            this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                            certificaciónAsociada.Código),
                        Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                }
            }

            // Marks the document modified whether or not a value was stored.
            this.Documento.SeHaModificado = true;

            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
            {
                this.Documento.DescomposiciónRaiz.FirstOrDefault().RecalcularPorcentajesYCuantíasCertificadas();
                certificaciónAsociada.RefrescarIndicadoresEconómicos();
            }

            if (colecciónModificada)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }

            return null;
        }

        /// <summary>
        /// Removes this measurement's own value for the given certification, so amounts for it fall
        /// back to earlier certifications; returns false when there is none.
        /// </summary>
        public bool EliminarValorCertificado(Certificación certificaciónAsociada)
        {
            var valorCertificado = this.ObtenerValorCertificado(certificaciónAsociada);
            if (valorCertificado != null)
            {
                // The removal is recorded on the decomposition's document before the value leaves
                // the list, and no batch is opened, so it stands as a single undo step unless a
                // caller already opened one.
                this.DescomposiciónAsociada.Documento.DeshacerRehacer.EliminarElemento(this.ValoresCertificados, 
                    valorCertificado, string.Format(
                    Resources.MAMBAlibrary_Mementor_Medición_ValorCertificadoEliminado,
                    valorCertificado.Valor,
                    this.ComentarioDeEjemplar,
                    this.DescomposiciónAsociada.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado,
                    certificaciónAsociada.Código), Resources.MAMBAlibrary_Mementor_TareaMementor_Descripción);
                this.ValoresCertificados.Remove(valorCertificado);
                this.Documento.SeHaModificado = true;
                return true;
            }
            return false;
        }
    }
}
