/*
 * These methods clear whole catalogues of a document's general data: code labels, specification
 * types and technical-information units. First they detach the matching entries from every
 * concept, then they delete the catalogue entries. The heavy loops run on a worker thread through
 * Task.Run. Each method captures the caller's SynchronizationContext first, so that changes to
 * observable collections can be sent back to it. Each deletion is registered with the document's
 * undo/redo manager before the item leaves its collection. A private helper converts the root
 * decomposition's amount when the currency changes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Parser;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using ConcurrentCollections;
using Newtonsoft.Json;
using NLog;
using Excel = ClosedXML.Excel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas
    {
        #region Métodos

        #region Métodos virtuales

        /// <summary>
        /// Desvincula los rótulos de código de todos los conceptos del documento y, a continuación, los elimina
        /// </summary>
        /// <param name="tareaAsíncrona">Tarea asíncrona asociada</param>
        public async Task VaciarRótulosDeCódigosAsync(TareaAsíncrona tareaAsíncrona)
        {
            // The context is captured before Task.Run, because inside the worker thread Current
            // would no longer be the caller's. Without a current context, a plain
            // SynchronizationContext is used, whose Send runs the delegate synchronously on the
            // thread that calls it.
            SynchronizationContext synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();

            await Task.Run(() =>
            {
                // ComenzarLote reports whether this call opened an undo/redo batch. Only then does
                // the finally block close it and refresh the views, so an enclosing batch is left
                // to its owner.
                bool lotedDeshacerRehacer = Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótulosDeCódigosVaciados, nameof(RótulosDeCódigos));
                // The concept-tree editing flag is saved and switched off for the whole operation,
                // and the finally block puts it back even if an exception occurs.
                bool configuraciónDeEdiciónAlFinalLote = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

                try
                {
                    // Concepts are processed in parallel only when the machine has at least the
                    // configured minimum number of cores; otherwise the sequential loop below does
                    // the same work.
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        Parallel.ForEach(Documento.Conceptos.ColecciónObservable, (cualquierConcepto, estado) =>
                        {
                            if (tareaAsíncrona.SeHaSolicitadoCancelación)
                            {
                                estado.Break();
                            }

                            // Progress advances once per concept, so the task's iteration count
                            // matches the number of concepts visited.
                            tareaAsíncrona.IncrementarIteraciónActual(null);

                            // Labels are walked from last to first. For each label, at most one
                            // code of the concept is affected: the first code carrying it.
                            for (int i = RótulosDeCódigos.Count - 1; i >= 0; i--)
                            {
                                if (tareaAsíncrona.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }

                                Código códigoConRótulo = cualquierConcepto.Códigos.FirstOrDefault(cualquierCódigo => cualquierCódigo.RótuloDeCódigo == RótulosDeCódigos[i]);
                                if (códigoConRótulo is { })
                                {
                                    // A concept keeps at least one code. If it has several codes,
                                    // the labelled code is removed. If it is the concept's only
                                    // code, it stays and only its label is cleared.
                                    if (cualquierConcepto.Códigos.Count > 1)
                                    {
                                        // Removing a code changes an observable collection, so it
                                        // is sent synchronously to the captured context instead of
                                        // being done on the parallel worker thread.
                                        synchronizationContext.Send((c) => cualquierConcepto.EliminarCódigo(códigoConRótulo), null);
                                    }
                                    else
                                    {
                                        códigoConRótulo.RótuloDeCódigo = null;
                                    }
                                }
                            }
                        });
                    }
                    else
                    {
                        foreach (Concepto concepto in Documento.Conceptos.ColecciónObservable)
                        {
                            if (tareaAsíncrona.SeHaSolicitadoCancelación)
                            {
                                break;
                            }

                            tareaAsíncrona.IncrementarIteraciónActual(null);

                            for (int i = RótulosDeCódigos.Count - 1; i >= 0; i--)
                            {
                                if (tareaAsíncrona.SeHaSolicitadoCancelación)
                                {
                                    break;
                                }

                                Código códigoConRótulo = concepto.Códigos.FirstOrDefault(cualquierCódigo => cualquierCódigo.RótuloDeCódigo == RótulosDeCódigos[i]);
                                if (códigoConRótulo is { })
                                {
                                    if (concepto.Códigos.Count > 1)
                                    {
                                        concepto.EliminarCódigo(códigoConRótulo);
                                    }
                                    else
                                    {
                                        códigoConRótulo.RótuloDeCódigo = null;
                                    }
                                }
                            }
                        }
                    }

                    // The labels are deleted only if no cancellation was requested. After a
                    // cancellation the label list stays as it was, although concepts already
                    // visited may have lost their labelled codes.
                    if (!tareaAsíncrona.SeHaSolicitadoCancelación)
                    {
                        // The list is walked backwards so each removal leaves the lower indices
                        // untouched. For each label, the undo entry is recorded first and then the
                        // removal is sent to the captured context; Send waits, so index i is still
                        // valid when the delegate runs.
                        for (int i = RótulosDeCódigos.Count - 1; i >= 0; i--)
                        {
                            Documento.DeshacerRehacer.EliminarElemento(RótulosDeCódigos, RótulosDeCódigos[i], string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosEliminado, RótulosDeCódigos[i].Valor), nameof(RótulosDeCódigos));
                            synchronizationContext.Send((c) => RótulosDeCódigos.Remove(RótulosDeCódigos[i]), null);
                        }

                        // The selection is cleared because the selected label no longer exists in
                        // the list.
                        Documento.RótuloDeCódigosSeleccionado = null;
                    }
                }
                catch (Exception excepción)
                {
                    Logg.Error(new LogEventInfo() { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(VaciarRótulosDeCódigosAsync)), Properties = { { Resources.MAMBAlibrary_Logger_CualquierClase_ParámetroExcepción, excepción } } });
                }
                finally
                {
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónDeEdiciónAlFinalLote;
                    NotificarAVistaCambioEnLaPropiedad(nameof(RótulosDeCódigos));

                    if (lotedDeshacerRehacer)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                        Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                        Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo(null);
                    }

                    // Progress information is cleared on every exit path, including cancellation
                    // and exceptions.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            });
        }

        /// <summary>
        /// Vacía las secciones de pliego de los conceptos y, a continuación, elimina los tipos de pliego.
        /// </summary>
        public virtual async Task VaciarTiposDePliegoAsync()
        {
            SynchronizationContext synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();

            await Task.Run(() =>
            {
                // This method has no cancellation check and does not touch the editing flag. Types
                // are removed from last to first, and each one is fully detached from its concepts
                // before it is deleted.
                for (int i = this.TiposDePliego.Count - 1; i >= 0; i--)
                {
                    // Progress is reported as i + 1 out of the current count. With three types,
                    // the reports read 3/3, 2/2 and 1/1, because the count shrinks after each
                    // removal.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ActualizarProgreso(string.Format(Resources.MAMBAlibrary_BarraDeEstado_DatosGenerales_EliminandoTipoDePliego, this.TiposDePliego[i].Código), i + 1, this.TiposDePliego.Count, false);

                    TipoDePliego tipoDePliego = this.TiposDePliego[i];
                    var conceptos = tipoDePliego.Conceptos();
                    for (int j = 0; j < conceptos.Count; j++)
                    {
                        // The captured context is handed to each concept, so it can marshal its
                        // own collection changes.
                        conceptos.ElementAt(j).VaciarSeccionesDePliego(synchronizationContext);
                    }

                    this.Documento.DeshacerRehacer.EliminarElemento(this.TiposDePliego, tipoDePliego, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoEliminado, tipoDePliego.Código));       // Borramos lo primero para que el EDT se entere
                    this.TiposDePliego.Remove(tipoDePliego);    // Eliminamos el tipo de pliego
                }

                // Views are notified once at the end, including the selected concept's
                // specification sections.
                NotificarAVistaCambioEnLaPropiedad(nameof(this.TiposDePliego));
                this.Documento.ConceptoSeleccionado?.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.SeccionesDePliego));
            });
        }

        /// <summary>
        /// Vacía las unidades de información técnica
        /// </summary>
        /// <param name="tareaAsíncrona">Tarea asíncrona asociada</param>
        /// <param name="lote">Opcional, con valor true si se desea seccionar el borrado</param>
        public virtual async Task VaciarInformacionesTécnicasAsync(TareaAsíncrona tareaAsíncrona, bool lote = false)
        {
            SynchronizationContext synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();

            await Task.Run(() =>
            {
                // The concept-tree editing flag is saved here and restored after the loop, not in
                // a finally block.
                bool configuraciónDeEdiciónAlFinalLote = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

                // Units are removed from last to first, with a cancellation check before each one.
                // Units already handled stay removed when the loop stops early.
                for (int i = this.InformacionesTécnicas.Count - 1; i >= 0; i--)
                {
                    if (tareaAsíncrona.SeHaSolicitadoCancelación)
                    {
                        break;
                    }

                    // One iteration is counted per technical-information unit, not per concept.
                    tareaAsíncrona.IncrementarIteraciónActual(null);

                    InformaciónTécnica informaciónTécnica = this.InformacionesTécnicas[i];
                    var conceptos = informaciónTécnica.Conceptos();
                    // Every concept that references this unit has its technical-information pairs
                    // cleared before the unit itself is removed.
                    for (int j = conceptos.Count - 1; j >= 0; j--)
                    {
                        conceptos.ElementAt(j).VaciarParesDeInformaciónTécnica(synchronizationContext);
                    }

                    // The undo entry is recorded with an empty description.
                    this.Documento.DeshacerRehacer.EliminarElemento(this.InformacionesTécnicas, informaciónTécnica, string.Empty);       // Borramos lo primero para que el EDT se entere
                    // The unit is removed through the captured context because the collection is
                    // observable and this code runs on a worker thread.
                    synchronizationContext.Send((c) => this.InformacionesTécnicas.Remove(informaciónTécnica), null);    // Eliminamos la información técnica
                }

                // Notificaciones pertinentes
                this.Documento.SeHaModificado = true;
                // A change is notified for each key of UnidadesDeInformacionesTécnicas, so every
                // view bound to one of those properties refreshes.
                this.NotificarAVistaCambioEnLaPropiedad(this.UnidadesDeInformacionesTécnicas.Keys.ToArray());
                this.Documento.ConceptoSeleccionado?.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.ParesDeDatosDeInformaciónTécnica));

                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = configuraciónDeEdiciónAlFinalLote;

                // This method never opens a batch itself. It closes one only when the caller
                // passes lote as true.
                if (lote)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
            });
        }

        /// <summary>
        /// Elimina de los conceptos las secciones de pliego asignadas a un tipo de pliego dado y, a continuación, elimina el tipo de pliego.
        /// </summary>
        public void VaciarSeccionesDePliegoDeTipo(TipoDePliego tipoDePliego)
        {
            // The counter is incremented inside the Send delegate each time
            // EliminarSecciónDePliego returns true.
            int numeroConceptosCambiados = 0;
            // Borramos sin parsear
            SynchronizationContext synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();
            // A ConcurrentBag collects the pairs because the Parallel.ForEach below adds to it
            // from several threads.
            ConcurrentBag<(Concepto Concepto, SecciónDePliego Sección)> seccionesAEliminar = new ConcurrentBag<(Concepto Concepto, SecciónDePliego Sección)>();
            // The parallel pass only looks up sections and changes nothing. First throws if a
            // concept has no section of this type, and Parallel.ForEach then raises an
            // AggregateException.
            Parallel.ForEach(tipoDePliego.Conceptos(), concepto =>
            {
                SecciónDePliego seccionDePliego = concepto.SeccionesDePliego.First(cualquierSecciónDePliego => cualquierSecciónDePliego.TipoDePliego == tipoDePliego); // No se cubre el caso aún en que no se halle
                seccionesAEliminar.Add((concepto, seccionDePliego));
            });

            // The removals are sent to the calling thread's context and completed before the
            // code below runs.
            foreach ((Concepto concepto, SecciónDePliego seccionDePliego) in seccionesAEliminar)
            {
                // Each removal is sent synchronously to the caller's context, so all sections are
                // gone before the type is checked and removed. This method runs synchronously, not
                // on a worker thread.
                synchronizationContext.Send(x =>
                {
                    if (concepto.EliminarSecciónDePliego(seccionDePliego))
                    {
                        numeroConceptosCambiados++;
                    }
                }, null);
            }

            // The type is deleted only if it is non-null and belongs to this TiposDePliego
            // collection. Otherwise only the sections are removed.
            if (EstáCorrectamenteDefinida(tipoDePliego))
            {
                // The undo entry is registered through the document reached from the type's own
                // DatosGenerales.
                tipoDePliego.DatosGenerales.Documento.DeshacerRehacer.EliminarElemento(TiposDePliego, tipoDePliego, string.Format(Utilities.Recursos.Resources.MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoEliminado, tipoDePliego.Código));     // Borramos lo primero para que el EDT se entere
                TiposDePliego.Remove(tipoDePliego);
            }

            // The views are notified whether or not the type was removed.
            NotificarAVistaCambioEnLaPropiedad(nameof(TiposDePliego));
            if (Documento.ConceptoSeleccionado is { } conceptoSeleccionado)
            {
                conceptoSeleccionado.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.SeccionesDePliego));
            }
        }

        #endregion Métodos virtuales

        #region Métodos privados

        /// <summary>
        /// Un tipo de pliego está correctamente definido cuando pertenece a los tipos de pliego de este documento.
        /// </summary>
        private bool EstáCorrectamenteDefinida(TipoDePliego tipoDePliego) => tipoDePliego != null && TiposDePliego.Contains(tipoDePliego);

        /// <summary>
        /// Converts the document's amounts to a new currency by scaling only the first root line
        /// and letting its update propagate. The method is async void, so callers cannot await it,
        /// and an exception thrown after the await is not returned to them.
        /// </summary>
        private async void CambiarPorDivisaAsync(TipoDeDivisa divisaActual, TipoDeDivisa nuevaDivisa)
        {
            // Obtenemos el FactorDeCambio
            var factorDeCambio = await Constantes.Divisa.ObtenerFactorDeConversiónDeDivisa(divisaActual, nuevaDivisa);

            // A factor of zero means no conversion was obtained. It is logged and shown in the
            // status bar, and the amounts stay unchanged. Otherwise, a root amount of 1000 with a
            // factor of 1.1 becomes 1100.
            if (factorDeCambio == Decimal.Zero)
            {
                Logg.Warn(string.Format(Resources.MAMBAlibrary_Logger_DatosGenerales_ErrorPreciosNoConvertidosAlCambiarDivisa, divisaActual, nuevaDivisa));
                // The status-bar message repeats the logged warning and is shown with a value of
                // 3000.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAlibrary_Logger_DatosGenerales_ErrorPreciosNoConvertidosAlCambiarDivisa, divisaActual, nuevaDivisa), 3000);
                // Returning here leaves the root line's amount unchanged.
                return;
            }

            // Establecemos sólo en la línea base el nuevo importe y propagamos el cambio
            Documento.DescomposiciónRaiz.First().AjustarImporteDeConceptoYActualizar(Documento.DescomposiciónRaiz.First().Importe * factorDeCambio);
        }

        #endregion Métodos privados

        #endregion Métodos
    }
}
