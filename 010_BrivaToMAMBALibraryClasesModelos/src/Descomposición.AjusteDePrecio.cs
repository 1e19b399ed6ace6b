using Newtonsoft.Json;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase de elemento que representa la descomposición de un concepto.
    /// </summary>
    public partial class Descomposición : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeClasificaciónDeLíneasDeMedición, ICertificable, IAncestroDeImagen
    {
        #region Métodos de instancia

        #region Métodos generales

        /// <summary>
        /// Ajusta el precio de la descomposición para que presente el valor indicado.
        /// Si el concepto hijo es simple, se fija su precio; si no lo es, se ajustan iterativamente las descomposiciones anidadas.
        /// </summary>
        /// <param name="contextoDeSincronización">Contexto de sincronización de la operación.</param>
        /// <param name="tareaAsíncrona">Indicador del seguimiento de progreso de la operación.</param>
        /// <param name="precioObjetivo">Precio que se desea obtener.</param>
        /// <param name="publicarProgreso">Indica si se debe de actualizar la barra de progreso de la operación o no.</param>
        /// <param name="rótulo">Rótulo de identificación sobre el que se ajusta el precio; si es nulo, se emplea el seleccionado en el documento.</param>
        private void AjustarPrecioDeDescomposición(SynchronizationContext contextoDeSincronización, TareaAsíncrona tareaAsíncrona, decimal precioObjetivo, bool publicarProgreso = true, RótuloDeIdentificación rótulo = null)
        {
            // Si se ha cancelado la operación, termina.
            if (tareaAsíncrona.SeHaSolicitadoCancelación)
                return;
            // Si no está bloqueada la descomposición, ejecuta el ajuste.
            if (ConceptoHijo.Desbloqueado)
            {
                // A simple child of an admitted type is the base case of the recursion: its price
                // is set directly and no iteration is needed.
                if (ConceptoHijo.EsSimple && ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TiposDeConceptoAdmitidosEnAjusteDePrecios.Contains(ConceptoHijo.Tipo))
                {
                    /// Puede comportarse de forma polimorfa en función de si se ajusta por rotulación o no.
                    Precio precio = ConceptoHijo.ObtenerPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado);
                    // The price is rounded to DecimalesDePrecios, or to 9 places when that setting
                    // is negative, with the midpoint rule chosen in the configuration; the same
                    // rule is used wherever prices are compared or stored.
                    if (precio != null)
                        precio.ValorDePrecio = Math.Round(precioObjetivo, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                    return;
                }
                // A simple child of a type that is not admitted falls through here and is left
                // unchanged.
                if (!ConceptoHijo.EsSimple)
                {
                    // The sign of the remaining difference is kept so that a change of sign after
                    // a pass can be counted as an overshoot; the loop below stops once those sign
                    // changes reach the configured maximum.
                    int signoContrarioDePrecio = Math.Sign(precioObjetivo - CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado));
                    // Only the passes that publish progress are counted toward the iteration
                    // limit, so nested calls with publicarProgreso false are bounded only by the
                    // reroundings and by the sign-change limit.
                    int iteracionesAjusteDePrecio = 0, iteracionesPositivasAjusteDePrecio = 0;
                    /// Realiza la operación en cada iteración mientras que el precio sea distinto de cero en la representación de calculo actual.
                    /// - No consideramos válido asumir como resuelto el ajuste redondeando el resultado final para mostrar. Dejamos este control a la expresión que invoca a este método.
                    /// - El control de iteraciones es preventivo en caso de que no se llegue al valor deseado en un número excesivo de iteraciones.
                    while (Math.Round(CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado), Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) != Math.Round(precioObjetivo, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)
                    && iteracionesPositivasAjusteDePrecio < ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios
                    && iteracionesAjusteDePrecio < ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios)
                    {
                        /// Si se ha solicitado la cancelación de la operación, termina.
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                            break;
                        /// Publica la información de progreso, cuando sea necesario.
                        if (publicarProgreso)
                        {
                            // Only the outermost call reports progress; nested calls receive
                            // false, so the progress bar counts top-level passes only.
                            tareaAsíncrona.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_AjustandoPrecio, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado).ToString("N" + (Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios)), Documento.DatosGenerales.Divisa));
                            iteracionesAjusteDePrecio++;
                        }
                        /// Obtiene las descomposiciones anidadas en orden descendente por importe. Deben de ser descomposiciones cuyo concepto hijo sea descompuesto o simple de mano de obra, maquinaria o materiales y deben incluir las reclasificaciones.
                        /// - No se puede ajustar precios en conceptos que tengan valores paramétricos en los campos de precios.
                        ConcurrentCollections.ConcurrentHashSet<Descomposición> descomposiciones = new();
                        decimal precioDeRendtotal = CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado, false);
                        // The factor scales only the part of the price that CalcularPrecio(..., false)
                        // returns and keeps the rest fixed. Example: current price 120 with 100
                        // from that part, target 150 gives (150 - 20) / 100 = 1.3, so that part
                        // moves to 130 and the total reaches 150.
                        var factorDeAjuste = (double)(precioObjetivo - (CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado) - precioDeRendtotal)) / (double)precioDeRendtotal;
                        signoContrarioDePrecio = Math.Sign(precioObjetivo - CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado));
                        /// - Si el factor de ajuste es negativo o no es un número válido, se informa del error y no se contempla el ajuste de precio.
                        if (factorDeAjuste < 0)
                        {
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios1, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado), precioObjetivo, precioDeRendtotal, Documento.DatosGenerales.Divisa), 3000);
                            return;
                        }
                        // A zero value of precioDeRendtotal makes the division yield NaN or
                        // infinity in double arithmetic instead of throwing, so this check is what
                        // stops a line with no adjustable part.
                        if (double.IsNaN(factorDeAjuste) || double.IsPositiveInfinity(factorDeAjuste) || double.IsNegativeInfinity(factorDeAjuste))
                        {
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios2, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado), precioObjetivo, precioDeRendtotal, Documento.DatosGenerales.Divisa), 3000);
                            return;
                        }
                        // When converting to a lump sum, only the "Delimitador" type is passed and
                        // no ordering by amount is needed, because every remaining composite child
                        // is scaled by the same ratio.
                        ObtenerDescomposicionesAnidadasRecursivamente(ref descomposiciones, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.TipoDeAjusteDePrecios == TipoDeAjusteDePrecios.ConvertirAPartidaAlzada ? new() { "Delimitador" } : ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.TiposDeConceptoAdmitidosEnAjusteDePrecios);
                        if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.TipoDeAjusteDePrecios == TipoDeAjusteDePrecios.ConvertirAPartidaAlzada)
                        {
                            // The total is read before any child is flattened, because every child
                            // price is scaled by precioObjetivo / precioBackup. Example: a total
                            // of 200 and a target of 250 multiply each child by 1.25.
                            decimal precioBackup = CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado);
                            /// Elimina de la lista los conceptos hijo que no sean descompuestos.
                            for (int i = descomposiciones.Count - 1; i >= 0; i--)
                            {
                                Descomposición descomposición = descomposiciones.ElementAt(i);
                                // Only composite children are flattened, and the set is walked
                                // backwards by index so that removing items does not shift the
                                // ones not yet visited.
                                if (!descomposición.ConceptoHijo.EsDescompuesto)
                                    descomposiciones.TryRemove(descomposición);
                            }
                            /// Ajusta proporcionalmente el precio de las descomposiciones hijo.
                            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.NúmeroMínimoDeCoresParalelismo)
                            {
                                // Nested calls share the same TareaAsíncrona, so a cancellation
                                // from any thread stops every branch at its next check.
                                Parallel.ForEach(descomposiciones, descomposición =>
                                {
                                    /// Obtiene el valor del precio en las distintas rotulaciones del concepto hijo.
                                    List<decimal> valoresPrecioRotuladosPreajuste = Documento.DatosGenerales.RótulosDeIdentificación.Select(r => descomposición.CalcularPrecio(r ?? Documento.RótuloDeIdentificaciónSeleccionado)).ToList();
                                    decimal valorPrecioPreajustePaístabajo = descomposición.CalcularPrecio(rótulo ?? descomposición.Documento.RótuloDeIdentificaciónSeleccionado);
                                    /// Vacía la descomposición del concepto hijo y le asigna, para cada rotulación, el precio previo al ajuste.
                                    descomposición.ConceptoHijo.VaciarDescomposición();
                                    // Without labels a single unlabeled price is stored; with
                                    // labels each one gets its own saved value, in the same order
                                    // as RótulosDeIdentificación.
                                    if (Documento.DatosGenerales.RótulosDeIdentificación.Any())
                                    {
                                        for (int i = 0; i < valoresPrecioRotuladosPreajuste.Count; i++)
                                        {
                                            descomposición.ConceptoHijo.AñadirPrecio(Documento.DatosGenerales.RótulosDeIdentificación[i], valoresPrecioRotuladosPreajuste[i], DateTime.Now, true);
                                        }
                                    }
                                    else
                                        descomposición.ConceptoHijo.AñadirPrecio(null, valorPrecioPreajustePaístabajo, DateTime.Now, false);
                                    Precio precio = descomposición.ConceptoHijo.ObtenerPrecio(rótulo ?? descomposición.Documento.RótuloDeIdentificaciónSeleccionado);
                                    // The price is read again after it has been restored as a
                                    // direct price, then scaled and rounded to the document's
                                    // price decimals.
                                    if (precio != null)
                                        precio.ValorDePrecio = Math.Round(descomposición.CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado) * precioObjetivo / precioBackup, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                                });
                            }
                            else
                            {
                                foreach (Descomposición descomposición in descomposiciones)
                                {
                                    /// Obtiene el valor del precio en las distintas rotulaciones del concepto hijo.
                                    List<decimal> valoresPrecioRotuladosPreajuste = Documento.DatosGenerales.RótulosDeIdentificación.Select(r => descomposición.CalcularPrecio(r ?? Documento.RótuloDeIdentificaciónSeleccionado)).ToList();
                                    decimal valorPrecioPreajustePaístabajo = descomposición.CalcularPrecio(rótulo ?? descomposición.Documento.RótuloDeIdentificaciónSeleccionado);
                                    /// Vacía la descomposición del concepto hijo y le asigna, para cada rotulación, el precio previo al ajuste.
                                    descomposición.ConceptoHijo.VaciarDescomposición();
                                    if (Documento.DatosGenerales.RótulosDeIdentificación.Any())
                                    {
                                        for (int i = 0; i < valoresPrecioRotuladosPreajuste.Count; i++)
                                        {
                                            descomposición.ConceptoHijo.AñadirPrecio(Documento.DatosGenerales.RótulosDeIdentificación[i], valoresPrecioRotuladosPreajuste[i], DateTime.Now, true);
                                        }
                                    }
                                    else
                                        descomposición.ConceptoHijo.AñadirPrecio(null, valorPrecioPreajustePaístabajo, DateTime.Now, false);
                                    Precio precio = descomposición.ConceptoHijo.ObtenerPrecio(rótulo ?? descomposición.Documento.RótuloDeIdentificaciónSeleccionado);
                                    if (precio != null)
                                        precio.ValorDePrecio = Math.Round(descomposición.CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado) * precioObjetivo / precioBackup, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                        else
                        {
                            /// Si el número de CPU es superior al parametrizado mínimo, obtiene en paralelo la nueva precio ajustado para la descomposición seleccionada y las subdescomposiciones anidadas.
                            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.NúmeroMínimoDeCoresParalelismo)
                                /// El objeto de referencia de la tarea asíncrona se mantiene porque las invocaciones anidadas están relacionadas con la misma barra de progreso.
                                Parallel.ForEach(descomposiciones, descomposición => descomposición.AjustarPrecioDeDescomposición(contextoDeSincronización, tareaAsíncrona, descomposición.CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado) * (decimal)factorDeAjuste, false, rótulo));
                            /// En caso contrario, obtiene secuencial la nueva precio ajustado para la descomposición seleccionada y las subdescomposiciones anidadas.
                            else
                            {
                                foreach (Descomposición descomposición in descomposiciones)
                                {
                                    // Each child receives its own price multiplied by the common
                                    // factor, so children keep their relative weight within the
                                    // line.
                                    descomposición.AjustarPrecioDeDescomposición(contextoDeSincronización, tareaAsíncrona, descomposición.CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado) * (decimal)factorDeAjuste, false, rótulo);
                                }
                            }
                        }
                        /// - Se realizan iteraciones correctoras del precio si el signo de la diferencia respecto al queridio ha invertido en alguna de las descomposiciones recalculadas.
                        if (Math.Sign(precioObjetivo - CalcularPrecio(rótulo ?? Documento.RótuloDeIdentificaciónSeleccionado)) != signoContrarioDePrecio)
                        {
                            // Each pass whose result crosses the target counts as one sign change,
                            // and this count is the second way the loop can end besides matching
                            // the rounded target.
                            iteracionesPositivasAjusteDePrecio++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ajusta el precio de la descomposición al valor indicado modificando el factor de rendimiento o el rendimiento de las descomposiciones anidadas, según el tipo de ajuste de precios configurado.
        /// </summary>
        /// <param name="tareaAsíncrona">Indicador del seguimiento de progreso de la operación.</param>
        /// <param name="precioObjetivo">Precio que se desea obtener.</param>
        /// <param name="publicarProgreso">Indica si se debe de actualizar la barra de progreso de la operación o no.</param>
        private void AjustarPrecioPorFactorORendimiento(TareaAsíncrona tareaAsíncrona, decimal precioObjetivo, bool publicarProgreso = true)
        {
            // Si se ha cancelado la operación, termina.
            if (tareaAsíncrona.SeHaSolicitadoCancelación)
                return;
            // Si no está bloqueada la descomposición, ejecuta el ajuste.
            if (ConceptoHijo.Desbloqueado)
            {
                /// ¡Evalúa el precio si se trata de un concepto simple o auxiliar si está deshabilitada la iteración!
                if (ConceptoHijo.EsSimple || (ConceptoHijo.EsAuxiliar && !publicarProgreso))
                {
                    // A simple child whose type is not admitted, or whose current price is zero
                    // (no ratio scales it), does not return here and continues into the iterative
                    // branch below; at zero that leaves it unchanged, and reports the error when
                    // the target is not zero.
                    if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TiposDeConceptoAdmitidosEnAjusteDePrecios.Contains(ConceptoHijo.Tipo) && Precio != 0)
                    {
                        // This scales the factor or the yield by target over current price.
                        // Example: a price of 10 with a target of 12 multiplies it by 1.2.
                        if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TipoDeAjusteDePrecios == TipoDeAjusteDePrecios.SobreFactor)
                            FactorDeRendimiento *= (precioObjetivo / Precio);
                        else if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TipoDeAjusteDePrecios == TipoDeAjusteDePrecios.SobreRendimiento)
                            Rendimiento *= (precioObjetivo / Precio);
                        return;
                    }
                }
                int signoContrarioDePrecio = Math.Sign(precioObjetivo - Precio);
                int iteracionesAjusteDePrecio = 0, iteracionesPositivasAjusteDePrecio = 0;
                /// Realiza la operación en cada iteración mientras que el precio sea distinto de cero en la representación de calculo actual.
                /// - No consideramos válido asumir como resuelto el ajuste redondeando el resultado final para mostrar. Dejamos este control a la expresión que invoca a este método.
                /// - El control de iteraciones es preventivo en caso de que no se llegue al valor deseado en un número excesivo de iteraciones.
                while (Math.Round(Precio, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero) != Math.Round(precioObjetivo, Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)
                && iteracionesPositivasAjusteDePrecio < ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.NúmeroMáximoDeInversionesDeSignoEnOperacionesDeAjusteDePrecios
                && iteracionesAjusteDePrecio < ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.NúmeroMáximoDeIteracionesEnOperacionesDeAjusteDePrecios)
                {
                    /// Si se ha solicitado la cancelación de la operación, termina.
                    if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        break;
                    /// Publica la información de progreso, cuando sea necesario.
                    if (publicarProgreso)
                    {
                        tareaAsíncrona.IncrementarIteraciónActual(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_AjustandoPrecio, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, Precio.ToString($"N{(Documento.DatosGenerales.DecimalesDePrecios < 0 ? 9 : Documento.DatosGenerales.DecimalesDePrecios)}"), Documento.DatosGenerales.Divisa));
                        iteracionesAjusteDePrecio++;
                    }
                    /// Obtiene las descomposiciones anidadas en orden descendente por importe. Deben de ser descomposiciones cuyo concepto hijo sea descompuesto o simple de mano de obra, maquinaria o materiales y deben incluir las reclasificaciones.
                    /// - No se puede ajustar precios en conceptos que tengan valores paramétricos en los campos de precios.
                    ConcurrentCollections.ConcurrentHashSet<Descomposición> descomposiciones = new();
                    decimal precioDeRendtotal = CalcularPrecio(Documento.RótuloDeIdentificaciónSeleccionado, false);
                    // This is the same split as in the price method: the fixed part is the current
                    // price minus the adjustable part, and only the adjustable part is scaled.
                    var factorDeAjuste = (double)(precioObjetivo - (Precio - precioDeRendtotal)) / (double)precioDeRendtotal;
                    /// - Se realizan iteraciones correctoras del precio si el signo de la diferencia respecto al queridio ha invertido en alguna de las descomposiciones recalculadas.
                    signoContrarioDePrecio = Math.Sign(precioObjetivo - Precio);
                    /// - Si el factor de ajuste es negativo o no es un número válido, se informa del error y no se contempla el ajuste de precio.
                    if (factorDeAjuste < 0)
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios1, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, Precio, precioObjetivo, precioDeRendtotal, Documento.DatosGenerales.Divisa), 3000);
                        return;
                    }
                    if (double.IsNaN(factorDeAjuste) || double.IsPositiveInfinity(factorDeAjuste) || double.IsNegativeInfinity(factorDeAjuste))
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_ErrorEnAjusteDePrecios2, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, Precio, precioObjetivo, precioDeRendtotal, Documento.DatosGenerales.Divisa), 3000);
                        return;
                    }
                    // Amounts are refreshed while collecting, because the factors and yields of
                    // the previous pass have changed the prices that feed the next one.
                    ObtenerDescomposicionesAnidadasRecursivamente(ref descomposiciones, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TiposDeConceptoAdmitidosEnAjusteDePrecios);
                    /// Elimina de la lista los conceptos hijo que sean capítulos o descompuestos.
                    for (int i = descomposiciones.Count - 1; i >= 0; i--)
                    {
                        Descomposición descomposición = descomposiciones.ElementAt(i);
                        // Chapters and composites are removed so that only leaf lines have their
                        // factor or yield scaled; nested levels are already covered by the
                        // recursive collection.
                        if (descomposición.ConceptoHijo.EsCapítulo || descomposición.ConceptoHijo.EsDescompuesto)
                            descomposiciones.TryRemove(descomposición);
                    }
                    /// Si el número de CPU es superior al parametrizado mínimo, obtiene en paralelo la nueva precio ajustado para la descomposición seleccionada y las subdescomposiciones anidadas.
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración!.NúmeroMínimoDeCoresParalelismo)
                        /// El objeto de referencia de la tarea asíncrona se mantiene porque las invocaciones anidadas están relacionadas con la misma barra de progreso.
                        Parallel.ForEach(descomposiciones, descomposición => descomposición.AjustarPrecioPorFactorORendimiento(tareaAsíncrona, descomposición.Precio * (decimal)factorDeAjuste, false));
                    /// En caso contrario, obtiene secuencial la nueva precio ajustado para la descomposición seleccionada y las subdescomposiciones anidadas.
                    else
                    {
                        foreach (Descomposición descomposición in descomposiciones)
                        {
                            descomposición.AjustarPrecioPorFactorORendimiento(tareaAsíncrona, descomposición.Precio * (decimal)factorDeAjuste, false);
                        }
                    }
                    // Clearing this cached field forces Precio to be computed again before the
                    // sign comparison below.
                    ImporteBase = null;
                    if (Math.Sign(precioObjetivo - Precio) != signoContrarioDePrecio)
                    {
                        iteracionesPositivasAjusteDePrecio++;
                    }
                }
            }
        }

        #endregion //Métodos generales
        #region Métodos para la implementación de ICertificable

        #region Eventos

        /// <summary>
        /// Evento que se inicia cuando se agrega o elimina un valor certificado de la colección en la descomposición.
        /// </summary>
        /// <param name="objeto"></param>
        /// <param name="argumentos"></param>
        private void AlCambiarLaColecciónDeValoresCertificados(object objeto, System.Collections.Specialized.NotifyCollectionChangedEventArgs argumentos)
        {
            /// Evalúa si ha de incorporar los manejadores de evento por cambio de propiedad.
            bool evaluarColecciones = false, hayQueAgregar = false, hayQueEliminar = false;
            switch (argumentos.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    hayQueAgregar = true;
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    hayQueEliminar = true;
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    hayQueAgregar = hayQueEliminar = true;
                    break;
                // A Reset gives no list of items, so this descomposición is unregistered from
                // every certification in the document.
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    evaluarColecciones = true;
                    break;
            }
            if (hayQueAgregar)
                foreach (ValorCertificado nuevoValorCertificado in argumentos.NewItems)
                {
                    // Each new value registers this descomposición with its certification and
                    // subscribes to its changes, so the change event can be raised again from
                    // here.
                    nuevoValorCertificado.Certificación.AñadirObjetoCertificado(this);
                    nuevoValorCertificado.EventoDeCambioDeValor += AlCambiarValorCertificado;
                }
            // OldItems is null on Reset, so in that case the unsubscription loop does not run and
            // the following sweep over all certifications does the unregistering.
            if ((hayQueEliminar || evaluarColecciones) && argumentos.OldItems != null)
                foreach (ValorCertificado viejoValorCertificado in argumentos.OldItems)
                {
                    viejoValorCertificado.Certificación.EliminarObjetoCertificado(this);
                    viejoValorCertificado.EventoDeCambioDeValor -= AlCambiarValorCertificado;
                }
            if (evaluarColecciones)
                /// Elimina la indicación de que esta descomposición aporta cuantías a origen no certificadas.
                foreach (Certificación certificación in Documento!.Certificaciones.ColecciónDeCertificaciones)
                {
                    certificación.EliminarObjetoCertificado(this);
                }
        }

        /// <summary>
        /// Evento que se inicia cuando cambia el valor certificado de la descomposición.
        /// </summary>
        /// <param name="certificadoCuyoValorCambia"></param>
        /// <param name="argumentos"></param>
        private void AlCambiarValorCertificado(object certificadoCuyoValorCambia, ArgumentosDelEventoDeObjetoModificado argumentos) => eventoDeValorCertificadoCambiado?.Invoke(this, new ArgumentosDeValorCertificadoCambiado(certificadoCuyoValorCambia as ValorCertificado, (decimal)argumentos.ValorAnterior!, (decimal)argumentos.NuevoValor!));
        #endregion //Eventos

        /// <summary>
        /// Aprueba una cuantía para la certificación.
        /// </summary>
        /// <param name="certificación">Certificación en la que se certifica la cuantía.</param>
        /// <param name="cuantía">Cuantía a origen que se certifica.</param>
        /// <param name="tareaAsíncrona">Indicador del seguimiento de progreso de la operación.</param>
        private void CertificarCuantíaDeDescomposición(Certificación certificación, decimal cuantía, TareaAsíncrona? tareaAsíncrona = null)
        {
            // All changes, including those cascaded to measurements and nested lines, go into one
            // undo batch; it is closed only when this call opened it, so nested calls join their
            // caller's batch.
            bool loteIniciado = Documento!.DeshacerRehacer.ComenzarLote(String.Format(Resources.MAMBAlibrary_Mementor_Descomposición_CuantíaAOrigenCertificada, cuantía.ToString($"N{(Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes)}"), ConceptoHijo.Unidad, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, certificación.Código));
            // Determina si la operación se hará sobre descomposición simple o compuesta.
            if (ConceptoHijo.EsDescompuesto || (ConceptoHijo.EsSimple && ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
            {
                if (Mediciones.Any())
                {
                    // The amount is spread over the measurements in proportion to each partial
                    // measurement. Example: an amount of 50 with a yield of 100 gives a factor of
                    // 0.5, so a partial of 40 is certified as 20. A yield of zero gives no
                    // proportion, so each measurement gets zero, as a chapter's child with no
                    // price does below.
                    decimal factorDeCuantía = Rendimiento != 0 ? cuantía / Rendimiento : 0;
                    // Se descompone la partida compuesta.
                    foreach (Medición medición in Mediciones)
                    {
                        decimal cuantíaDeMedición = (medición.MediciónParcial ?? 0) * factorDeCuantía;
                        // Cancellation is checked before each measurement, so measurements handled
                        // before a cancellation stay certified within the batch.
                        if (tareaAsíncrona is not null && tareaAsíncrona.SeHaSolicitadoCancelación)
                            break;
                        tareaAsíncrona?.IncrementarIteraciónActual(String.Format(Resources.MAMBAlibrary_BarraDeEstado_Descomposición_CertificandoCuantíaAOrigen, cuantíaDeMedición.ToString($"N{(Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes)}"), ConceptoHijo.Unidad, (medición.MediciónParcial ?? 0).ToString($"N{(Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes)}"), ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, certificación.Código));
                        medición.CertificarCuantíaAOrigen(certificación, cuantíaDeMedición);
                    }
                }
                else
                {
                    ValorCertificado valorCertificado = ObtenerValorCertificado(certificación)!;
                    // The first certification of this line creates the value and records the
                    // addition for undo; later ones record the previous value before overwriting
                    // it.
                    if (valorCertificado == null)
                    {
                        valorCertificado = new(this, certificación, cuantía);
                        ValoresCertificados!.Add(valorCertificado);
                        Documento!.DeshacerRehacer.AñadirElemento(ValoresCertificados, valorCertificado, string.Empty, string.Empty);
                    }
                    else
                    {
                        Documento!.DeshacerRehacer.PropiedadModificada(valorCertificado, () => valorCertificado.Valor, String.Format(Resources.MAMBAlibrary_Mementor_ValorCertificado_ValorActualizado, ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado, certificación.Código, cuantía.ToString($"N{(Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : Documento.DatosGenerales.DecimalesDeMagnitudes)}"), ConceptoHijo.Unidad), null);
                        valorCertificado.Valor = cuantía;
                    }
                }
            }
            else if (ConceptoHijo.EsCapítulo)
            {
                // Se descompone el capítulo.
                foreach (Descomposición descomposición in ConceptoHijo.Descomposición!)
                {
                    // A chapter's amount is shared among its children by their share of the amount
                    // divided by the factor. When the amount is not positive, every child gets
                    // zero.
                    decimal proporción = Importe > 0 ? ((descomposición.Importe) / (Importe / FactorDeRendimiento)) : 0;
                    // Composite and item-type children take the amount converted to quantity by
                    // dividing by their price; a price of zero or less gives zero. Other children
                    // take the amount directly.
                    if (descomposición.ConceptoHijo.EsDescompuesto || (descomposición.ConceptoHijo.EsSimple && descomposición.ConceptoHijo.Tipo == TipoDeConcepto.Unitario))
                        descomposición.CertificarCuantíaDeDescomposición(certificación, (descomposición.Precio > 0 ? (cuantía * proporción / descomposición.Precio) : 0), tareaAsíncrona);
                    else
                        descomposición.CertificarCuantíaDeDescomposición(certificación, cuantía * proporción, tareaAsíncrona);
                }
            }
            /// Marca el documento como modificado.
            Documento!.SeHaModificado = true;
            // The document is marked as modified even when the operation was cancelled partway
            // through.
            if (loteIniciado)
                Documento!.DeshacerRehacer.FinalizarLote();
        }

        #endregion //Métodos para la implementación de ICertificable

        #endregion //Métodos de instancia
    }
}
