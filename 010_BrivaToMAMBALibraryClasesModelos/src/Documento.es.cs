/*
 * Runs four long document operations on a background task: measuring BIM elements against their
 * measurement rules, loading the price banks those rules need, deleting a mixed selection of
 * objects, and giving simple concepts a price under an identification label. Each public method
 * starts its work with Task.Factory.StartNew and returns at once. A non-null TareaAsíncrona is
 * polled between iterations for cancellation and receives progress and results. Measurement and
 * deletion wrap their changes in one undo/redo batch and switch off concept-tree editing while
 * they run. Work that must run on the caller's thread is posted to the SynchronizationContext
 * captured before the task starts.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Threading;
using Concepto = BrivaTo.MAMBA.Library.Clases.Modelos.Concepto;
using Precio = BrivaTo.MAMBA.Library.Clases.Modelos.Precio;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// <see cref="Documento"/> es la clase central de toda la aplicación MAMBA. Cada sesión de trabajo corresponde con un único Documento. Este a su vez está compuesto de un conjunto de <see cref="ModelosBim"/> que están ligados a elementos externos, normalmente, ficheros IFC de extensión <i>.ifc</i>), y <see cref="Descomposición"/> que serán los conceptos padres los cuales se podrán asocias aquellos procedentes de los <see cref="BancosDePrecios"/>
    /// </summary>
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Constantes estáticas
        /// <summary>
        /// Shared by every method of the class to log exceptions, cancellations and result
        /// summaries.
        /// </summary>
        private static ILogger Logger = LogManager.GetCurrentClassLogger();
        #endregion

        #region Métodos
        /// <summary>
        /// Mide los <see cref="ModelosBim"/> del presente <see cref="Documento"/>
        /// </summary>
        /// <param name="cualquierTarea">Operación asíncrona solicitante de medición de <see cref="ModelosBim"/>. Puede valor <see langword="null"/> por lo que el método no contemplará operaciones de cancelación</param>
        public void MedirModelosBim(TareaAsíncrona cualquierTarea)
        {
            // The element list is taken on the calling thread. Count below enumerates it to get
            // the total that is shown in the final report.
            IEnumerable<ElementoBim> elementosBim = AlmacénDeElementosBim.ObtenerElementos();
            // Combined with &= for every active rule, so one failed GenerarMedición makes the
            // whole run report an error while the remaining rules are still measured.
            bool exitoGeneral = true;
            // Captured before the task starts because code on a pool thread would not see the
            // caller's context. The continuation posts the final recalculation back to it.
            SynchronizationContext contextoDeTareaInterfaz = SynchronizationContext.Current;
            // Written only inside the first task and read in the continuation. ContinueWith runs
            // after that task ends, so the continuation sees the final values.
            int totalDeCómputosExitosos = 0;
            // Set only when the task body throws. It suppresses the summary message and, when a
            // task is given, triggers the rollback of the batch.
            bool algunErrorDurante = false;
            int totalDeElementosBim = elementosBim.Count();
            // Holds whether this call opened the batch, so FinalizarLote is called only in that
            // case.
            bool lote = DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Tareas_Documento_MediciónDeModelosBim);

            // The body catches every exception, so the continuation always runs and is the single
            // place where results are reported and state is restored.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    Descomposición raizDelConceptoActivo = DescomposiciónRaiz[0];
                    // Tree editing is blocked for the whole measurement. The continuation sets it
                    // back to true whatever its earlier value was.
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
                    // Earlier BIM measurements are cleared before measuring again.
                    LimpiarMedicionesDeModelosBim(out int totalDeReglasIfcDesacopladas, out int totalDeReglasIfcRelacionadas);
                    // Every rule starts as measured without errors. Deactivated rules are changed
                    // to NoMedido in the loop, and unused rules get their state after it.
                    AsignarEstadoDeMediciónAReglas(EstadoDeMedición.MedidoSinErrores);
                    // Returning here still runs the continuation, which reports the cancellation
                    // and rolls back the batch.
                    if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) return;

                    /*Mediciones previas*/
                    foreach (ElementoBim elementoBim in elementosBim)
                    {
                        // Frozen elements are skipped before the progress step, so they neither
                        // advance the progress nor get measured.
                        if (elementoBim.EstáCongelado) continue;
                        if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) break;
                        cualquierTarea?.IncrementarIteraciónActual();

                        // Only rules of type ReglaDeMedición among those attached to the element
                        // are handled.
                        foreach (ReglaDeMedición reglaDeMedición in AlmacénDeElementosBim.ObtenerReglasPorElemento(elementoBim).OfType<ReglaDeMedición>())
                        {
                            // A deactivated rule is not measured and not counted. Its filter and
                            // its linked concepts are only marked NoMedido.
                            if (!reglaDeMedición.Activada)
                            {
                                reglaDeMedición.FiltroBim.NotificarResultadoDeMedición(EstadoDeMedición.NoMedido);
                                reglaDeMedición.AsignarEstadoDeMediciónAConceptosVinculados(EstadoDeMedición.NoMedido);
                            }
                            else
                            {
                                /*Generamos las mediciones para ModelosBim*/
                                exitoGeneral &= reglaDeMedición.GenerarMedición(elementoBim, contextoDeTareaInterfaz);

                                /*Contamos el elemento si la regla, o sus conceptos vinculados, lo incluyen*/
                                if (reglaDeMedición.ConceptosVinculados.Any(v => v.Contenedor.EstáVisible))
                                    totalDeCómputosExitosos += AlmacénDeElementosBim.ObtenerElementosPorConceptoVinculado(reglaDeMedición.ConceptosVinculados).Contains(elementoBim) ? 1 : 0;
                                else totalDeCómputosExitosos += AlmacénDeElementosBim.ObtenerElementosPorRegla(reglaDeMedición).Contains(elementoBim) ? 1 : 0;
                            }
                        }
                    }
                    // Runs only when the loop ends without a cancellation return and without an
                    // exception.
                    AsignarEstadoDeMediciónAReglasNoUsadas();
                }
                catch (Exception ex)
                {
                    // The exception goes into the log entry's properties and into the task's
                    // object collection, so the caller can inspect it.
                    Logger.Error(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(MedirModelosBim)), Properties = { { nameof(ex), ex } } });

                    algunErrorDurante = true;
                    cualquierTarea?.ColecciónDeObjetos.Add(ex);
                }


            }
            ).ContinueWith(_ =>
            {
                // Cancellation has priority over every other outcome. If an exception occurred, no
                // status message is shown here, because it was already logged.
                if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación)
                {
                    Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario);
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_CualquierClase_OperaciónCanceladaPorUsuario, 3000);
                }
                else
                {
                    if (!exitoGeneral)
                    {
                        Logger.Info(Resources.MAMBAlibrary_Logger_Documento_ErrorMiendoModelosBim);
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorMidiendoModelosBim, 3000);
                    }
                    else if (!algunErrorDurante)
                    {
                        // With no counted element, a "not measured" message is shown instead of
                        // the counts.
                        if (totalDeCómputosExitosos > 0)
                        {
                            Logger.Info(string.Format(Resources.MAMBAlibrary_Logger_Documento_ElementosBimMedidos, totalDeCómputosExitosos, totalDeElementosBim, ModelosBim.Count));
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_BarraDeEstado_Documento_ElementosBimMedidos, totalDeCómputosExitosos, totalDeElementosBim, ModelosBim.Count), 3000);
                        }
                        else
                        {
                            Logger.Info(string.Format(Resources.MAMBAlibrary_Logger_Documento_ElementosBimNoMedidos, ModelosBim.Count));
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_Logger_Documento_ElementosBimNoMedidos, ModelosBim.Count), 3000);
                        }
                    }
                }

                /*En este punto volvemos a activar el modo edición en árbol de conceptos porque no sabemos en qué estado se ha invocado el método*/
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = true;
                //Hemos comenzado la transacción
                if(lote) DeshacerRehacer.FinalizarLote();

                // Rollback needs a task. After a cancellation or exception, the batch is undone
                // only if it is still on top of the undo stack, recognised by its description
                // text. The redo entry that the undo creates is then popped, so the partial
                // measurement cannot be redone.
                if (cualquierTarea != null && (cualquierTarea.SeHaSolicitadoCancelación || algunErrorDurante))
                {
                    if(DeshacerRehacer.PilaDeshacer.Peek().DescripciónDelEvento.Equals(Resources.MAMBAlibrary_Tareas_Documento_MediciónDeModelosBim))
                    {
                        DeshacerRehacer.Deshacer(InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso, contextoDeTareaInterfaz);
                        DeshacerRehacer.PilaRehacer.Pop();
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                    }
                }
                // The measure button flag is recalculated from the state the store is left in.
                AlmacénDeElementosBim.ProcesandoAlmacénDeElementosBim = AlmacénDeElementosBim.DebeDesactivarseElBotónMedir();
                ControladorDeRefresco.RefrescarControlesVisuales(true);

                /*Al final de todo recalculamos en caso de que al ocultar un concepto o en el cambio de estado de 
                 * las entidades que se corresponden con una regla cambiar el cálculo de las cuantías certificadas*/
                contextoDeTareaInterfaz.Post(
                        o =>
                        {
                            // The recalculation is posted to the caller's context, so it runs
                            // there after this continuation ends, not on the pool thread.
                            DescomposiciónRaiz.First().RecalcularPorcentajesYCuantíasCertificadas();
                            Certificaciones.CertificaciónActiva?.RefrescarIndicadoresEconómicos();
                        }, null);
            }
            );
        }

        /// <summary>
        /// Añade los bancos de precios requeridos por las reglas de medición del presente <see cref="Documento"/>
        /// </summary>
        /// <param name="cualquierTarea">Operación asíncrona solicitante de la carga de bancos de precios. Puede valor <see langword="null"/> por lo que el método no contemplará operaciones de cancelación</param>
        public void AplicarBancosDePreciosRequeridos(TareaAsíncrona cualquierTarea)
        {
            Task.Factory.StartNew(() =>
            {
                // The set removes duplicate routes that several rules share, so each bank is
                // requested only once.
                var rutas = new HashSet<string>();
                foreach (var reglaDeMedición in AlmacénDeElementosBim.ObtenerReglas().OfType<ReglaDeMedición>())
                {
                    // The required routes of each rule come from its first matching element. When
                    // the rule matches nothing, FirstOrDefault passes null.
                    rutas.AddRange(reglaDeMedición.ObtenerRutasDeBancosDePreciosRequeridos(AlmacénDeElementosBim.ObtenerElementosPorRegla(reglaDeMedición).FirstOrDefault()));
                }
                
                // The progress total is the number of distinct routes, including any empty ones
                // that are skipped later.
                if (cualquierTarea != null) cualquierTarea.IteracionesTotales = rutas.Count;
                
                // Banks are loaded in parallel only when the machine has at least the configured
                // number of cores. In that case AñadirBancoDePrecios may run on several threads at
                // once.
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(rutas, (cualquierRuta, estado) => {
                        if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación)
                        {
                            // Break stops new iterations from starting. Iterations already running
                            // finish their bank.
                            estado.Break();
                            return;
                        }

                        // Null or empty routes are skipped without loading anything.
                        if(!string.IsNullOrEmpty(cualquierRuta))
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AñadirBancoDePrecios(cualquierRuta, cualquierTarea);
                    });
                }
                else
                {
                    foreach (var cualquierRuta in rutas)
                    {
                        if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación)
                            break;

                        if (!string.IsNullOrEmpty(cualquierRuta))
                            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AñadirBancoDePrecios(cualquierRuta, cualquierTarea);
                    }
                }
            }
            );
        }

        /// <summary>
        /// Elimina los elementos seleccionados.
        /// </summary>
        /// <param name="cualquierTarea">Operación asíncrona solicitante de la eliminación. Puede valor <see langword="null"/> por lo que el método no contemplará operaciones de cancelación</param>
        /// <param name="elementos">Colección de elementos a eliminar</param>
        public void EliminarElementos(IEnumerable<object> elementos, TareaAsíncrona cualquierTarea)
        {
            Task.Factory.StartNew(() =>
            {
                // The refresh event is raised before any deletion starts.
                InvocarEventoDeRefrescoDeControles(true);

                // The earlier editing flag is saved so that the end of the method can restore it
                // instead of forcing true.
                bool seePermitíaEdiciónEnÁrbolDeConceptos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
                bool lote = DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_EliminaciónDeObjetos);

                // Objects are split by runtime type. An object matching none of these types is
                // ignored.
                var descomposicionesSeleccionadas = elementos.OfType<Descomposición>().ToList();
                var conceptos = elementos.OfType<Concepto>().ToList();
                var entidades = elementos.OfType<Entidad>().ToList();
                var medicionesManuales = elementos.OfType<Medición>().ToList();
                var reglasSeleccionadas = elementos.OfType<ReglaDeMedición>().ToList();
                var conjuntosSeleccionados = elementos.OfType<ConjuntoDeSelección>().ToList();

                HashSet<Descomposición> descomposicionesAEliminar = new HashSet<Descomposición>();
                int totalRetornado = 0;

                // If any selected object is among those being deleted, the selection is cleared so
                // it does not point to removed objects.
                if (ObjetoSeleccionado.Intersect(elementos).Any()) ObjetoSeleccionado = null;

                // A decomposition is kept only if no child of an already kept decomposition is
                // among its child's ancestors, apart from the first entry of the ancestor set.
                // Only earlier kept items are checked, so the result depends on selection order.
                foreach (var cualquierDescomposición in descomposicionesSeleccionadas)
                {
                    HashSet<Concepto> ascendientes = new HashSet<Concepto>();
                    cualquierDescomposición.ConceptoHijo.ObtenerAscendientesRecursivamente(ref ascendientes);

                    if (!descomposicionesAEliminar.Select(d => d.ConceptoHijo).Intersect(ascendientes.Skip(1)).Any())
                        descomposicionesAEliminar.Add(cualquierDescomposición);
                }

                // The progress total first counts decompositions. The concept stage replaces it,
                // and the later stages only add iterations.
                if (descomposicionesAEliminar.Any() && cualquierTarea != null) cualquierTarea.IteracionesTotales = descomposicionesAEliminar.Count;
                foreach (var descomposición in descomposicionesAEliminar)
                {
                    if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) break;
                    cualquierTarea?.IncrementarIteraciónActual();
                    // The true argument is passed only here. Each successful removal adds one to
                    // the returned total.
                    if (descomposición.ConceptoPadre.EliminarDescomposición(descomposición, true)) totalRetornado++;
                }

                //eliminamos todas las descomposiciones padre en caso de que el concepto seleccionado esté aislado del documento
                if (conceptos.Any())
                {
                    // The progress total becomes the sum of parent links over all selected
                    // concepts.
                    if (cualquierTarea != null) cualquierTarea.IteracionesTotales = conceptos.Sum(c => c.ConceptosPadre.Count());
                    foreach (var conceptoAEliminar in conceptos)
                        foreach (var conceptoPadre in conceptoAEliminar.ConceptosPadre)
                        {
                            // This break leaves only the loop over the current concept's parents.
                            // The outer loop goes on, but each following inner loop breaks at
                            // once.
                            if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) break;
                            cualquierTarea?.IncrementarIteraciónActual();
                            foreach (var descom in conceptoPadre.Descomposición)
                                if (descom.ConceptoHijo == conceptoAEliminar && conceptoPadre.EliminarDescomposición(descom, false)) totalRetornado++;
                        }
                }

                foreach (var entidad in entidades)
                {
                    if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) break;
                    cualquierTarea?.IncrementarIteraciónActual();
                    // The entity is counted only if it is in Entidades, but EliminarEntidad is
                    // called in every case.
                    if (Entidades.Contains(entidad))
                        totalRetornado++;

                    EliminarEntidad(entidad);
                }

                foreach (var medición in medicionesManuales)
                {
                    if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) break;
                    cualquierTarea?.IncrementarIteraciónActual();
                    // Only manually created measurements are removed. Each automatic measurement
                    // produces its own status message and log entry and is left in place.
                    if (medición.GeneradaManualmente)
                    {
                        if (medición.DescomposiciónAsociada.EliminarMediciónManual(medición)) totalRetornado++;
                    }
                    else
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_LíneasDeMediciónAutomáticasNoEliminadas, 3000);
                        Logger.Info(Resources.MAMBAlibrary_BarraDeEstado_Documento_LíneasDeMediciónAutomáticasNoEliminadas);
                    }
                }

                foreach (var regla in reglasSeleccionadas)
                {
                    if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) break;
                    cualquierTarea?.IncrementarIteraciónActual();
                    // A rule with an ancestor is removed from that ancestor. A rule without one is
                    // removed from the configuration repository.
                    if (regla.Ancestro != null ? regla.Ancestro.EliminarReglaDeMedición(regla): ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarReglaDeMediciónDeRepositorio(regla, true)) totalRetornado++;
                }

                foreach (var conjunto in conjuntosSeleccionados)
                {
                    if (cualquierTarea != null && cualquierTarea.SeHaSolicitadoCancelación) break;
                    cualquierTarea?.IncrementarIteraciónActual();
                    // A set whose ancestor is a Documento is removed from that document, which may
                    // be a different one. Any other set is removed from the repository.
                    if (conjunto.Ancestro is Documento documento ? documento.EliminarConjuntoDeSelección(conjunto) : ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.EliminarConjuntoDeSelecciónDeRepositorio(conjunto, true)) totalRetornado++;
                }

                //Purgamos todos los elementos no usados para que no queden descomposiciones sin relacionar
                Conceptos.PurgarConceptosNoUtilizados();
                // The caller receives the number of successful removals as an int in the task's
                // object collection.
                cualquierTarea?.ColecciónDeObjetos.Add(totalRetornado);

                // The batch is closed before the refresh, so the refresh shows the deletion as one
                // undo step.
                if(lote)
                    DeshacerRehacer.FinalizarLote();
                ControladorDeRefresco.RefrescarControlesVisuales(true);
                // Restores the editing flag saved at the start.
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = seePermitíaEdiciónEnÁrbolDeConceptos;
            }
            );
        }

        /// <summary>
        /// Aplica a los conceptos simples del documento el precio correspondiente al rótulo de identificación
        /// </summary>
        /// <param name="cualquierRuta">Ruta del banco de precios a aplicar</param>
        /// <param name="cualquierTarea">Operación asíncrona solicitante de la aplicación del diccionario. Puede valor <see langword="null"/> por lo que el método no contemplará operaciones de cancelación</param>
        /// <param name="rótuloDeIdentificación">Rótulo de identificación cuyo precio se busca en cada concepto</param>
        public void AplicarDiccionario(MetadatosDeRuta? cualquierRuta, TareaAsíncrona cualquierTarea, RótuloDeIdentificación rótuloDeIdentificación = null)
        {
            // Captured on the calling thread because every price change and the final cleanup are
            // posted back to it.
            SynchronizationContext contextoDeTareaInterfaz = SynchronizationContext.Current;
            // With no label given, the route must have a value, and an identification label whose
            // value equals the route's code must exist. First throws otherwise.
            RótuloDeIdentificación rótuloAplicado = rótuloDeIdentificación ?? DatosGenerales.RótulosDeIdentificación.First(r => r.Valor.Equals(cualquierRuta.Código));
            // Decides at the end whether the undo batch is ended and the views refreshed. Clearing
            // the progress does not depend on it.
            bool rutaAplicada = cualquierRuta != null;

            Task.Factory.StartNew(() =>
            {
                #region Prepare data
                // Every concept advances the progress, but only simple concepts that are not of
                // type Precio get a price.
                foreach (var concepto in Conceptos.ColecciónObservable)
                {
                    cualquierTarea?.IncrementarIteraciónActual();
                    if (concepto.EsSimple && concepto.Tipo != TipoDeConcepto.Precio)
                    {
                        // The lookup uses the label parameter as passed, which may be null. The
                        // price is stored under rótuloAplicado, and when the lookup finds nothing
                        // the concept's last price supplies the value.
                        var precioCandidato = concepto.ObtenerPrecio(rótuloDeIdentificación)
                                              ?? concepto.Precios.Last();
                        // Each price change is posted rather than run here, so the concepts are
                        // changed on the caller's context after this loop queues them.
                        contextoDeTareaInterfaz.Post(_ => concepto.AñadirPrecio(rótuloAplicado, precioCandidato.ValorDePrecio, DateTime.Now, false), null);
                    }
                }

                // This post is queued after every price post, so on a context that runs posts in
                // order, the batch ends only after all prices have been added.
                contextoDeTareaInterfaz.Post(
                    c => {
                        if (rutaAplicada)
                        {
                            DeshacerRehacer.FinalizarLote();
                            ControladorDeRefresco.RefrescarControlesVisuales(true);
                            ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo(null);
                        }

                        // The progress information is cleared whether or not a route was applied.
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                    },
                    null);
                #endregion
            }
            );
        }
        #endregion
    }
}
