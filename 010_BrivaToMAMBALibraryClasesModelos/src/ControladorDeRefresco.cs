/*
 * Runs a document's visual refresh, either at once or after a one-shot delay that restarts on
 * every new request. The timer or an immediate call reaches the Elapsed handler, which raises the
 * document's refresh event with true and cancels an earlier matching UI task. It then queues a new
 * task that voids cached quantities, amounts and dynamic values on every nested decomposition and
 * concept, raising the event with false at its end. The shared model configuration both gates this
 * work through SePermiteEdiciónEnÁrbolDeConceptos and, through a subscribed handler, retunes the
 * delay or forces a refresh.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Timers;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ControladorDeRefresco
    {
        private readonly Documento documento;
        /// <summary>
        /// AutoReset is false, so each Start produces at most one Elapsed.
        /// </summary>
        private readonly System.Timers.Timer relojRetrasoRefrescoVisualización;
        /// <summary>
        /// Set when a deferred refresh is requested and cleared when the handler runs, so
        /// ReanudarRefrescos restarts the timer only while a request is pending.
        /// </summary>
        private bool solicidudDeRefrescoAgregada;
        /// <summary>
        /// The same delegate instance is kept so Liberar can unsubscribe it from the configuration
        /// event.
        /// </summary>
        private readonly EventoDeObjetoModificado alCambiarLaConfiguración;


        /// <summary>
        /// Stopping leaves solicidudDeRefrescoAgregada set, so a pending request survives and
        /// ReanudarRefrescos can restart it.
        /// </summary>
        public void SuspenderRefrescos()
        {
            relojRetrasoRefrescoVisualización.Stop();
        }
        /// <summary>
        /// Called when the document is closed: stops a pending refresh and unsubscribes from the
        /// process-wide configuration, so the closed document is no longer refreshed.
        /// </summary>
        public void Liberar()
        {
            SuspenderRefrescos();
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EventoDePropiedadCambiada -= alCambiarLaConfiguración;
        }
        /// <summary>
        /// Start restarts the whole interval rather than the time that was left.
        /// </summary>
        public void ReanudarRefrescos()
        {
            if (solicidudDeRefrescoAgregada)
            {
                relojRetrasoRefrescoVisualización.Start();
            }
        }
        /// <summary>
        /// Pushes a pending refresh back by one full interval; does nothing if none is pending.
        /// </summary>
        public void ReiniciarRefrescos()
        {
            SuspenderRefrescos();
            ReanudarRefrescos();
        }

        /// <summary>
        /// Nothing happens while editing in the concept tree is disabled. The deferred path
        /// restarts the countdown on each call, so a burst of requests gives one refresh. For
        /// example, with a 100 ms delay and calls at 0, 50 and 120 ms, it fires once at about 220
        /// ms.
        /// </summary>
        public void RefrescarControlesVisuales(bool actualizaciónInmediada = false)
        {
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
            {
                if (actualizaciónInmediada)
                {
                    // Stopping first keeps a pending deferred refresh from running again right
                    // after this immediate one; the handler runs on the caller's thread.
                    relojRetrasoRefrescoVisualización.Stop();
                    temporizadorRelojRetrasoRefrescoVisualización_Elapsed(null, null);
                }
                else
                {
                    solicidudDeRefrescoAgregada = true;
                    relojRetrasoRefrescoVisualización.Stop();
                    relojRetrasoRefrescoVisualización.Start();
                }
            }
        }
        /// <summary>
        /// On the timed path this runs on a thread-pool thread. Neither sender nor e is read, so
        /// the immediate path passes null for both.
        /// </summary>
        private void temporizadorRelojRetrasoRefrescoVisualización_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The flag is cleared before the configuration check, so a pending request is dropped
            // even when editing has been disabled meanwhile.
            solicidudDeRefrescoAgregada = false;
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos)
            {
                documento.InvocarEventoDeRefrescoDeControles(true);
                // The resource text up to its first apostrophe, or all of it if there is none, is
                // the prefix matched against earlier task descriptions. Only the first such UI
                // task found is cancelled.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.FirstOrDefault(cualquierTarea => cualquierTarea.TipoDeTarea == TipoDeTareaAsíncrona.InterfazDeUsuario && cualquierTarea.Descripción.StartsWith(Resources.MAMBAlibrary_Tareas_Concepto_RefrescoPropiedadesDescomposición.Split('\'').First()))?.CancelarTarea();
                // A null root chapter yields a null format argument, which string.Format renders
                // as empty text.
                TareaAsíncrona nuevaTareaDeRefresco = new TareaAsíncrona(documento, TipoDeTareaAsíncrona.InterfazDeUsuario, string.Format(Resources.MAMBAlibrary_Tareas_Concepto_RefrescoPropiedadesDescomposición, documento.Conceptos.CapítuloRaiz?.ValorDeCódigoAsociadoARótuloSeleccionado), false, 0L, 0);

                // The task is only built here; it is handed to the progress information below.
                nuevaTareaDeRefresco.Tarea = new Task(new Action(delegate ()
                {
                    HashSet<Descomposición> todasLasDescomposiciones = new HashSet<Descomposición>();
                    // The nested decompositions go into a set, so a decomposition reachable by
                    // several paths is cleared only once. While the document is being built (the
                    // refresh at the end of a BC3 read) the root breakdown is null, and a document with no
                    // root chapter (pasted BC3 content) has none.
                    documento.DescomposiciónRaiz?.FirstOrDefault()?.ObtenerDescomposicionesAnidadasRecursivamente(ref todasLasDescomposiciones, true, true);
                    // The progress total counts distinct decompositions, because duplicates were
                    // merged by the set.
                    nuevaTareaDeRefresco.IteracionesTotales = todasLasDescomposiciones.Count();

                    // Parallel loops are used only when the processor count reaches the configured
                    // minimum; for example, with a minimum of 4 a two-core machine takes the
                    // sequential branch, which does the same work.
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        // estado.Break does not leave the delegate, so the current decomposition
                        // is still processed. It only stops iterations that have not yet started,
                        // while the inner loops check the cancellation flag themselves.
                        object resultadoDeParalelismo = Parallel.ForEach(todasLasDescomposiciones, delegate (Descomposición cualquierDescomposición, ParallelLoopState estado)
                        {
                            if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                            {
                                estado.Break();
                            }
                            // The stored base amount and the three quantities of each
                            // decomposition are set to null.
                            cualquierDescomposición.ImporteBase = null;
                            cualquierDescomposición.Cantidad = null;
                            cualquierDescomposición.CantidadSinFactorDeResiduo = null;
                            cualquierDescomposición.CantidadAcumuladaSinFactorDeResiduo = null;
                            // Only entries that are ValorDinámico are voided; other values in the
                            // dictionary are left as they are.
                            foreach (object cualquierPropiedad in cualquierDescomposición.InformacionesTécnicas.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                            // Indicators are recalculated after technical-information values are
                            // voided and before price, amount and price-variation values are.
                            cualquierDescomposición.CalidadBim.RecalcularIndicadores();
                            foreach (object cualquierPropiedad in cualquierDescomposición.PreciosPorRótulo.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                            foreach (object cualquierPropiedad in cualquierDescomposición.ImportesPorRótulo.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                            foreach (object cualquierPropiedad in cualquierDescomposición.VariacionesDePrecioPorRótulo.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }                            
                        });

                        // Parallel.ForEach blocks until done, so concepts are processed only after
                        // every decomposition. For concepts, only technical-information values are
                        // voided.
                        Parallel.ForEach(documento.Conceptos.ColecciónObservable, delegate (Concepto cualquierConcepto, ParallelLoopState estado)
                        {
                            if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                            {
                                estado.Break();
                            }
                            foreach (object cualquierPropiedad in cualquierConcepto.InformacionesTécnicas.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                        });
                    }
                    else
                    {
                        // Here cancellation leaves the loop at once through break, before the
                        // current decomposition is touched.
                        foreach (Descomposición cualquierDescomposición in todasLasDescomposiciones)
                        {
                            if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                            {
                                break;
                            }
                            cualquierDescomposición.ImporteBase = null;
                            cualquierDescomposición.Cantidad = null;
                            cualquierDescomposición.CantidadSinFactorDeResiduo = null;
                            cualquierDescomposición.CantidadAcumuladaSinFactorDeResiduo = null;
                            foreach (object cualquierPropiedad in cualquierDescomposición.InformacionesTécnicas.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                            cualquierDescomposición.CalidadBim.RecalcularIndicadores();
                            foreach (object cualquierPropiedad in cualquierDescomposición.PreciosPorRótulo.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                            foreach (object cualquierPropiedad in cualquierDescomposición.ImportesPorRótulo.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                            foreach (object cualquierPropiedad in cualquierDescomposición.VariacionesDePrecioPorRótulo.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                        }

                        // As in the parallel branch, concepts are handled after all
                        // decompositions, and only their technical-information values are voided.
                        foreach (Concepto cualquierConcepto in documento.Conceptos.ColecciónObservable)
                        {
                            if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                            {
                                break;
                            }
                            foreach (object cualquierPropiedad in cualquierConcepto.InformacionesTécnicas.Values)
                            {
                                if (nuevaTareaDeRefresco.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }
                                if (cualquierPropiedad is ValorDinámico valorDinámico)
                                {
                                    valorDinámico.AnularValor();
                                }
                            }
                        }
                    }

                    // These two steps run even after cancellation, so the event raised with true
                    // before the task is always followed by one with false.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                    documento.InvocarEventoDeRefrescoDeControles(false);
                }));
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(nuevaTareaDeRefresco);
            }
        }


        public ControladorDeRefresco(Documento documento)
        {
            this.documento = documento;
            // A delay of 0 is replaced by 100 in the shared configuration itself, because
            // System.Timers.Timer rejects an interval of zero.
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RetrasoRefresco == 0)
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RetrasoRefresco = 100;
            }
            this.relojRetrasoRefrescoVisualización = new Timer(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RetrasoRefresco) { AutoReset = false };
            solicidudDeRefrescoAgregada = false;
            this.relojRetrasoRefrescoVisualización.Elapsed += temporizadorRelojRetrasoRefrescoVisualización_Elapsed;
            // The controller subscribes to the process-wide configuration until Liberar, when its
            // document is closed.
            alCambiarLaConfiguración = delegate (object sender, ArgumentosDelEventoDeObjetoModificado e)
            {
                // Toggling the editing flag forces an immediate refresh; if editing was just
                // disabled, RefrescarControlesVisuales returns without doing anything.
                if (e.NombreDeLaPropiedadModificada.Equals(nameof(ConfiguraciónDeModelo.SePermiteEdiciónEnÁrbolDeConceptos)))
                {
                    RefrescarControlesVisuales(true);
                }
                else if (e.NombreDeLaPropiedadModificada.Equals(nameof(ConfiguraciónDeModelo.RetrasoRefresco)))
                {
                    // The interval is held at 100 ms or more; a setting of 20 gives 100, while 250
                    // stays 250. A pending countdown picks up the new value.
                    relojRetrasoRefrescoVisualización.Interval = Math.Max(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RetrasoRefresco, 100);
                }
            };
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EventoDePropiedadCambiada += alCambiarLaConfiguración;
        }
    }
}
