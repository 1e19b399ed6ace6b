/*
 * Manages the two ordered label lists held by the general data, code labels and identification
 * labels, and keeps the document's concepts consistent with them. Adding a code label links
 * matching concept codes to it. Removing or clearing labels walks every concept and deletes the
 * code or price that carries a label, or only clears that label when it is the concept's single
 * code or price. All methods except adding an identification label share one pattern: start a task
 * on the single progress instance, open an undo batch, force concept-tree editing off and restore
 * it in the finally, then close the batch, refresh the views and clear the progress. The concept
 * walk uses Parallel.ForEach when the processor count reaches the configured minimum and a plain
 * loop otherwise, and some parallel paths move changes onto the captured synchronization context.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using BrivaTo.MAMBA.Library.Interfaces;
    using BrivaTo.MAMBA.Utilities;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
    using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
    using BrivaTo.MAMBA.Utilities.Interfaces;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using NLog;

    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas, INotifyPropertyChanged, IAncestroDeClasificaciónDeLíneasDeMedición, ICustomTypeDescriptor
    {
        #region Métodos públicos

        /// <summary>
        /// Returns the first label whose Valor equals the argument by exact, case-sensitive
        /// comparison, or null when none does; SeleccionarRótuloDeCódigosPorValor passes that null
        /// straight through to clear the selection.
        /// </summary>
        public RótuloDeCódigo GetRótuloDeCódigoPorValor(string valor) => this.RótulosDeCódigos.FirstOrDefault(cualquierRótulo => cualquierRótulo.Valor.Equals(valor));

        /// <summary>
        /// Creates a new code label and, in every concept, points the first code whose Valor equals
        /// valor at it. No check is made against existing labels here, so the same value can end up
        /// in the list twice. On success the new label is returned and selected; the count of
        /// relinked codes and the label are left in the progress task's object collection.
        /// </summary>
        public RótuloDeCódigo AgregarRótuloDeCódigos(string valor, int? posición = null, bool notificarAVista = true)
        {
            // The selection stays null during the concept walk and, if an exception escapes, stays
            // null afterwards, because it is set to the new label only at the end of the try
            // block.
            this.Documento.RótuloDeCódigosSeleccionado = null;
            var rótuloDeCódigo = new RótuloDeCódigo(null, valor);
            // The using block disposes the progress task on every exit path, including the rethrow
            // in the catch, while Limpiar in the finally resets the shared progress instance.
            using (var tareaAsíncrona = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ComenzarTarea(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAgregado))
            {
                // The returned flag decides in the finally whether this call closes the batch and
                // refreshes the views.
                var loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAgregado, rótuloDeCódigo.Valor));
                // The caller's current value is kept here so the finally can restore it after
                // editing is forced off for the duration of the change.
                var sePermiteEdiciónEnÁrbolDeConceptos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
                try
                {
                    // Shared by all parallel iterations, so it is only changed through
                    // Interlocked.Increment; it ends up holding the number of concepts whose code
                    // was relinked.
                    var incrementoPosiciónElementoInicial = 0;
                    // One body serves both the parallel and the sequential walk, so both behave
                    // the same per concept. Only the first matching code in a concept is relinked;
                    // a second code with the same value in that concept keeps its old label.
                    Action<Concepto> accionPorConcepto = cualquierConcepto =>
                    {
                        tareaAsíncrona.IncrementarIteraciónActual();
                        var cualquierCódigo = cualquierConcepto.Códigos.FirstOrDefault(cualquierCódigoInterno => cualquierCódigoInterno.Valor.Equals(valor));
                        if (cualquierCódigo != null)
                        {
                            Interlocked.Increment(ref incrementoPosiciónElementoInicial);
                            cualquierCódigo.RótuloDeCódigo = rótuloDeCódigo;
                        }
                    };
                    // The walk runs in parallel only when the machine has at least the configured
                    // minimum of cores; for example, with a minimum of 4, a 2-core machine takes
                    // the foreach branch below.
                    if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                    {
                        Parallel.ForEach(this.Documento.Conceptos.ColecciónObservable, accionPorConcepto);
                    }
                    else
                    {
                        foreach (var cualquierConcepto in this.Documento.Conceptos.ColecciónObservable)
                        {
                            accionPorConcepto(cualquierConcepto);
                        }
                    }

                    // The undo entry is recorded inside the open batch, before the label is
                    // inserted into the list.
                    this.Documento.DeshacerRehacer.AñadirElemento(this.RótulosDeCódigos, rótuloDeCódigo, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosAgregado, rótuloDeCódigo.Valor), default);
                    if (posición.HasValue)
                    {
                        // With a position, the label is inserted there; without one, it is appended
                        // at the end.
                        this.RótulosDeCódigos.Insert(posición.Value, rótuloDeCódigo);
                    }
                    else
                    {
                        this.RótulosDeCódigos.Add(rótuloDeCódigo);
                    }

                    // The document is marked modified, the view is notified of the list change,
                    // and only then does the new label become the selection.
                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(RótulosDeCódigos));
                    this.Documento.RótuloDeCódigosSeleccionado = rótuloDeCódigo;
                    // The progress task receives the relinked-code count first and the label
                    // second.
                    tareaAsíncrona.ColecciónDeObjetos.Add(incrementoPosiciónElementoInicial);
                    tareaAsíncrona.ColecciónDeObjetos.Add(rótuloDeCódigo);
                    return rótuloDeCódigo;
                }
                catch (Exception excepción)
                {
                    // The exception is logged through NLog with the exception attached as a
                    // property and then rethrown unchanged, so the finally still restores the flag
                    // and closes the batch.
                    Logg.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(AgregarRótuloDeCódigos)), Properties = { { nameof(excepción), excepción } } });
                    throw;
                }
                finally
                {
                    // The flag is restored before the batch is closed and the views are refreshed.
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = sePermiteEdiciónEnÁrbolDeConceptos;
                    if (loteComenzado)
                    {
                        this.Documento.DeshacerRehacer.FinalizarLote();
                        this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                        this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                    }

                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            }
        }

        /// <summary>
        /// Selects the label with that value, or clears the selection when no label has it.
        /// </summary>
        public void SeleccionarRótuloDeCódigosPorValor(string valor) => this.Documento.RótuloDeCódigosSeleccionado = this.GetRótuloDeCódigoPorValor(valor);

        /// <summary>
        /// Removes a code label from the list and from the concepts. In each concept, the first
        /// code carrying the label is deleted, unless it is the concept's only code, in which case
        /// the code stays and only its label is cleared. The label's position is read before
        /// removal so that a neighbour can be selected afterwards. Exceptions are logged and
        /// rethrown.
        /// </summary>
        public void EliminarRótuloDeCódigos(RótuloDeCódigo rótulo)
        {
            // The context captured on the calling thread is the target for the removals that start
            // on worker threads below.
            var contexto = SynchronizationContext.Current;
            var tareaAsíncrona = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ComenzarTarea(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosEliminado);
            var loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosEliminado, rótulo.Valor));
            var sePermiteEdiciónEnÁrbolDeConceptos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            // The index is taken before the label leaves the list and is used for the selection at
            // the end.
            var índice = this.RótulosDeCódigos.IndexOf(rótulo);
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
            try
            {
                // Counts the concepts that had a code with this label, whether that code was
                // deleted or only had its label cleared.
                var códigosAfectados = 0;
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(this.Documento.Conceptos.ColecciónObservable, cualquierConcepto =>
                    {
                        tareaAsíncrona.IncrementarIteraciónActual();
                        var cualquierCódigo = cualquierConcepto.Códigos.FirstOrDefault(cualquierCódigoInterno => cualquierCódigoInterno.RótuloDeCódigo == rótulo);
                        if (cualquierCódigo != null)
                        {
                            Interlocked.Increment(ref códigosAfectados);
                            // Post queues the deletion on the captured context and returns at
                            // once, so code deletions run later on the context's thread, while the
                            // single-code case below is changed directly on the worker thread.
                            if (cualquierConcepto.Códigos.Count > 1)
                            {
                                contexto.Post(_ => cualquierConcepto.EliminarCódigo(cualquierCódigo), null);
                            }
                            else
                            {
                                cualquierCódigo.RótuloDeCódigo = null;
                            }
                        }
                    });
                }
                else
                {
                    foreach (var cualquierConcepto in this.Documento.Conceptos.ColecciónObservable)
                    {
                        tareaAsíncrona.IncrementarIteraciónActual();
                        var cualquierCódigo = cualquierConcepto.Códigos.FirstOrDefault(cualquierCódigoInterno => cualquierCódigoInterno.RótuloDeCódigo == rótulo);
                        if (cualquierCódigo != null)
                        {
                            // Only one thread runs this loop, so a plain increment is enough here.
                            códigosAfectados++;
                            if (cualquierConcepto.Códigos.Count > 1)
                            {
                                // In this path the deletion runs immediately on the calling
                                // thread, with no context involved.
                                cualquierConcepto.EliminarCódigo(cualquierCódigo);
                            }
                            else
                            {
                                cualquierCódigo.RótuloDeCódigo = null;
                            }
                        }
                    }
                }

                // The undo entry is recorded before the removal it describes, inside the open
                // batch.
                this.Documento.DeshacerRehacer.EliminarElemento(this.RótulosDeCódigos, rótulo, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosEliminado, rótulo.Valor));
                // Send blocks until the list removal has run on the context's thread, so the
                // selection below sees the shortened list.
                contexto.Send(_ => this.RótulosDeCódigos.Remove(rótulo), null);
                this.Documento.SeHaModificado = true;
                this.NotificarAVistaCambioEnLaPropiedad(nameof(RótulosDeCódigos));
                // Here the batch is closed and the views are refreshed inside the try block, after
                // the list change; the finally below does not touch the batch.
                if (loteComenzado)
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                    this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                tareaAsíncrona.ColecciónDeObjetos.Add(códigosAfectados);
                // Selects the label before the removed one, or the new first label when the
                // removed one was first. For example, with [A, B, C], removing B (index 1) leaves
                // [A, C] and selects A at index 0; removing A (index 0) leaves [B, C] and selects
                // B. An empty list gives null.
                this.Documento.RótuloDeCódigosSeleccionado = !this.RótulosDeCódigos.Any() ? null : this.RótulosDeCódigos[índice == 0 ? 0 : índice - 1];
            }
            catch (Exception excepción)
            {
                Logg.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(EliminarRótuloDeCódigos)), Properties = { { nameof(excepción), excepción } } });
                throw;
            }
            finally
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = sePermiteEdiciónEnÁrbolDeConceptos;
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
            }
        }

        /// <summary>
        /// Removes every code label and, in each concept, deletes or unlabels the codes that carry
        /// them, with the same only-code rule as EliminarRótuloDeCódigos. Cancellation of the
        /// progress task is checked during the walk; if it was requested, the labels themselves
        /// stay in the list. Notification, the modified flag and the batch closing happen in the
        /// finally, so they also run after an exception or a cancellation.
        /// </summary>
        public void VaciarRótulosDeCódigos()
        {
            var tareaAsíncrona = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ComenzarTarea(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótulosDeCódigosVaciados);
            // Only a call that actually opened the batch closes it and refreshes the views at the end.
            var loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótulosDeCódigosVaciados);
            var sePermiteEdiciónEnÁrbolDeConceptos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
            try
            {
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    // Deletions found by worker threads are queued here and are not applied while
                    // other threads are still walking the concepts; the queue is run on the
                    // calling thread once Parallel.ForEach has returned.
                    var códigosPendientes = new ConcurrentQueue<Action>();
                    Parallel.ForEach(this.Documento.Conceptos.ColecciónObservable, cualquierConcepto =>
                    {
                        // After cancellation, concepts not yet started are skipped; return only
                        // ends this iteration's body.
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        {
                            return;
                        }

                        tareaAsíncrona.IncrementarIteraciónActual();
                        // Each concept is checked against every label, from last to first, and for
                        // each label only the first code in the concept carrying it is handled.
                        // Nothing is removed from the label list during this walk, so the index
                        // stays valid.
                        var índice = this.RótulosDeCódigos.Count - 1;
                        while (índice >= 0)
                        {
                            if (tareaAsíncrona.SeHaSolicitadoCancelación)
                            {
                                break;
                            }

                            var cualquierCódigo = cualquierConcepto.Códigos.FirstOrDefault(cualquierCódigoInterno => cualquierCódigoInterno.RótuloDeCódigo == this.RótulosDeCódigos[índice]);
                            if (cualquierCódigo != null)
                            {
                                // As when removing a single label, a concept's last remaining code
                                // is kept with its label cleared. The change is queued and applied
                                // on the calling thread after the loop.
                                códigosPendientes.Enqueue(() =>
                                {
                                    // Count is read when the queued action runs, not when it was
                                    // queued, so earlier deletions in the same concept are already
                                    // reflected. For example, if a concept has two codes with
                                    // different labels, the first action deletes its code and the
                                    // second, with one code left, only clears its label.
                                    if (cualquierConcepto.Códigos.Count > 1)
                                    {
                                        cualquierConcepto.EliminarCódigo(cualquierCódigo);
                                    }
                                    else
                                    {
                                        cualquierCódigo.RótuloDeCódigo = null;
                                    }
                                });
                            }

                            índice--;
                        }
                    });

                    // Running the actions in queue order applies every concept change one after
                    // another on this thread; the queue is local and is discarded after this loop.
                    foreach (var pendiente in códigosPendientes)
                    {
                        pendiente();
                    }
                }
                else
                {
                    // Same per-concept logic as the parallel path, but each change is applied at
                    // once, and cancellation is checked only between concepts, not between labels.
                    foreach (var cualquierConcepto in this.Documento.Conceptos.ColecciónObservable)
                    {
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        {
                            break;
                        }

                        tareaAsíncrona.IncrementarIteraciónActual();
                        var índice = this.RótulosDeCódigos.Count - 1;
                        while (índice >= 0)
                        {
                            var cualquierCódigo = cualquierConcepto.Códigos.FirstOrDefault(cualquierCódigoInterno => cualquierCódigoInterno.RótuloDeCódigo == this.RótulosDeCódigos[índice]);
                            if (cualquierCódigo != null)
                            {
                                if (cualquierConcepto.Códigos.Count > 1)
                                {
                                    cualquierConcepto.EliminarCódigo(cualquierCódigo);
                                }
                                else
                                {
                                    cualquierCódigo.RótuloDeCódigo = null;
                                }
                            }

                            índice--;
                        }
                    }
                }

                // Labels are removed only when no cancellation was requested, so a cancelled run
                // may already have changed codes but leaves the whole label list in place.
                if (!tareaAsíncrona.SeHaSolicitadoCancelación)
                {
                    // Walking from the last index down means no Remove shifts an element that has
                    // not been visited yet; for example, [A, B, C] removes C at 2, then B at 1,
                    // then A at 0. Each removal gets its own undo entry inside the batch.
                    var índice = this.RótulosDeCódigos.Count - 1;
                    while (índice >= 0)
                    {
                        this.Documento.DeshacerRehacer.EliminarElemento(this.RótulosDeCódigos, this.RótulosDeCódigos[índice], string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeCódigosEliminado, this.RótulosDeCódigos[índice].Valor));
                        this.RótulosDeCódigos.Remove(this.RótulosDeCódigos[índice]);
                        índice--;
                    }
                }
            }
            catch (Exception excepción)
            {
                Logg.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(VaciarRótulosDeCódigos)), Properties = { { nameof(excepción), excepción } } });
                throw;
            }
            finally
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = sePermiteEdiciónEnÁrbolDeConceptos;
                // Because this runs in the finally, the view is notified and the document is
                // marked modified even after a cancellation or an exception.
                this.NotificarAVistaCambioEnLaPropiedad(nameof(RótulosDeCódigos));
                this.Documento.SeHaModificado = true;
                if (loteComenzado)
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                    this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
            }
        }

        /// <summary>
        /// Same lookup as for code labels, over the identification list: the first exact match or
        /// null.
        /// </summary>
        public RótuloDeIdentificación GetRótuloDeIdentificaciónPorValor(string valor) => this.RótulosDeIdentificación.FirstOrDefault(cualquierRótulo => cualquierRótulo.Valor.Equals(valor));

        /// <summary>
        /// Adds an identification label unless one with the same value already exists; in that case
        /// the existing label is selected and returned with no undo entry, no progress task and no
        /// change to the document. Unlike adding a code label, this touches no concept or price and
        /// leaves the tree-editing flag unchanged.
        /// </summary>
        public RótuloDeIdentificación AgregarRótuloDeIdentificación(string valor, int? posición = null, bool notificarAVista = true)
        {
            var rótuloDeIdentificaciónExistente = this.RótulosDeIdentificación.FirstOrDefault(cualquierRótulo => cualquierRótulo.Valor == valor);
            if (rótuloDeIdentificaciónExistente != null)
            {
                this.Documento.RótuloDeIdentificaciónSeleccionado = rótuloDeIdentificaciónExistente;
                return rótuloDeIdentificaciónExistente;
            }

            this.Documento.RótuloDeIdentificaciónSeleccionado = null;
            var rótuloDeIdentificación = new RótuloDeIdentificación(null, valor);
            using (var tareaAsíncrona = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ComenzarTarea(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAgregado))
            {
                // True when the document had no unsaved changes before this call. The value goes
                // to RefrescarControlesVisuales in the finally, where the other methods pass a
                // constant true.
                var modificacionesExternas = !this.Documento.SeHaModificado;
                // The result of ComenzarLote is not kept, so FinalizarLote in the finally runs on
                // every exit path.
                this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAgregado, rótuloDeIdentificación.Valor));
                try
                {
                    this.Documento.DeshacerRehacer.AñadirElemento(this.RótulosDeIdentificación, rótuloDeIdentificación, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónAgregado, rótuloDeIdentificación.Valor), default);
                    // As with code labels, a given position inserts the label there and no
                    // position appends it.
                    if (posición.HasValue)
                    {
                        this.RótulosDeIdentificación.Insert(posición.Value, rótuloDeIdentificación);
                    }
                    else
                    {
                        this.RótulosDeIdentificación.Add(rótuloDeIdentificación);
                    }

                    this.Documento.SeHaModificado = true;
                    this.NotificarAVistaCambioEnLaPropiedad(nameof(RótulosDeIdentificación));
                    this.Documento.RótuloDeIdentificaciónSeleccionado = rótuloDeIdentificación;
                    return rótuloDeIdentificación;
                }
                catch (Exception excepción)
                {
                    Logg.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(AgregarRótuloDeIdentificación)), Properties = { { nameof(excepción), excepción } } });
                    throw;
                }
                finally
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(modificacionesExternas);
                    this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                }
            }
        }

        public void SeleccionarRótuloDeIdentificaciónPorValor(string valor) => this.Documento.RótuloDeIdentificaciónSeleccionado = this.GetRótuloDeIdentificaciónPorValor(valor);

        /// <summary>
        /// Removes an identification label. In each concept, the first price carrying the label is
        /// deleted through EliminarPrecio, or kept with its label cleared when it is the concept's
        /// only price. An exception is logged but not rethrown, so the caller returns normally and
        /// the finally still notifies, closes the batch and clears progress. The document's
        /// modified flag is not set by this method.
        /// </summary>
        public void EliminarRótuloDeIdentificación(RótuloDeIdentificación rótulo)
        {
            var contexto = SynchronizationContext.Current;
            var tareaAsíncrona = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ComenzarTarea(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónEliminado);
            var loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónEliminado, rótulo.Valor));
            var sePermiteEdiciónEnÁrbolDeConceptos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            var índice = this.RótulosDeIdentificación.IndexOf(rótulo);
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
            try
            {
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(this.Documento.Conceptos.ColecciónObservable, (cualquierConcepto, estado) =>
                    {
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        {
                            // Break stops iterations that come later in source order from
                            // starting, but the current body continues to the lines below and
                            // still processes this concept.
                            estado.Break();
                        }

                        tareaAsíncrona.IncrementarIteraciónActual();
                        var cualquierPrecio = cualquierConcepto.Precios.FirstOrDefault(cualquierPrecioInterno => cualquierPrecioInterno.RótuloDeIdentificación == rótulo);
                        if (cualquierPrecio != null)
                        {
                            if (cualquierConcepto.Precios.Count > 1)
                            {
                                // The deletion is posted to the captured context and runs later on
                                // that context's thread, not on this worker.
                                contexto.Post(_ => cualquierConcepto.EliminarPrecio(cualquierPrecio, false), null);
                            }
                            else
                            {
                                cualquierPrecio.RótuloDeIdentificación = null;
                            }
                        }
                    });
                }
                else
                {
                    foreach (var cualquierConcepto in this.Documento.Conceptos.ColecciónObservable)
                    {
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        {
                            break;
                        }

                        tareaAsíncrona.IncrementarIteraciónActual();
                        var cualquierPrecio = cualquierConcepto.Precios.FirstOrDefault(cualquierPrecioInterno => cualquierPrecioInterno.RótuloDeIdentificación == rótulo);
                        if (cualquierPrecio != null)
                        {
                            if (cualquierConcepto.Precios.Count > 1)
                            {
                                cualquierConcepto.EliminarPrecio(cualquierPrecio, false);
                            }
                            else
                            {
                                cualquierPrecio.RótuloDeIdentificación = null;
                            }
                        }
                    }
                }

                // The label leaves the list and the selection moves only when no cancellation was
                // requested; a cancelled run keeps the label even though some prices may already
                // have changed.
                if (!tareaAsíncrona.SeHaSolicitadoCancelación)
                {
                    this.Documento.DeshacerRehacer.EliminarElemento(this.RótulosDeIdentificación, rótulo, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónEliminado, rótulo.Valor));
                    // Send blocks until the removal has run, so the selection on the next line
                    // reads the shortened list.
                    contexto.Send(_ => this.RótulosDeIdentificación.Remove(rótulo), null);
                    // Same neighbour rule as for code labels: the previous label, the first one
                    // when the removed label was at index 0, or null when the list is now empty.
                    this.Documento.RótuloDeIdentificaciónSeleccionado = !this.RótulosDeIdentificación.Any() ? null : this.RótulosDeIdentificación[índice == 0 ? 0 : índice - 1];
                }
            }
            catch (Exception excepción)
            {
                Logg.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(EliminarRótuloDeIdentificación)), Properties = { { nameof(excepción), excepción } } });
            }
            finally
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = sePermiteEdiciónEnÁrbolDeConceptos;
                // The view is notified in the finally, so it also hears of the list after a
                // cancellation or a logged exception.
                this.NotificarAVistaCambioEnLaPropiedad(nameof(RótulosDeIdentificación));
                if (loteComenzado)
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                    this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
            }
        }

        /// <summary>
        /// Removes all identification labels and, in each concept, deletes or unlabels the prices
        /// that carry them. In the parallel path, deletions are posted to the captured context one
        /// by one instead of being queued and run afterwards, as is done for code labels. Labels
        /// leave the list, each with an undo entry, and the selection is cleared only when the
        /// progress task was not cancelled. Exceptions are logged and not rethrown.
        /// </summary>
        public void VaciarRótulosDeIdentificación()
        {
            var contexto = SynchronizationContext.Current;
            var tareaAsíncrona = InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ComenzarTarea(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótulosDeIdentificaciónVaciados);
            var loteComenzado = this.Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótulosDeIdentificaciónVaciados);
            var sePermiteEdiciónEnÁrbolDeConceptos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
            try
            {
                if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
                {
                    Parallel.ForEach(this.Documento.Conceptos.ColecciónObservable, (cualquierConcepto, estado) =>
                    {
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        {
                            // Same Break behaviour as in EliminarRótuloDeIdentificación; the label
                            // loop below checks cancellation again and stops early.
                            estado.Break();
                        }

                        tareaAsíncrona.IncrementarIteraciónActual();
                        // For each label, from last to first, only the first price in the concept
                        // carrying that label is handled.
                        var índice = this.RótulosDeIdentificación.Count - 1;
                        while (índice >= 0)
                        {
                            if (tareaAsíncrona.SeHaSolicitadoCancelación)
                            {
                                break;
                            }

                            var cualquierPrecio = cualquierConcepto.Precios.FirstOrDefault(cualquierPrecioInterno => cualquierPrecioInterno.RótuloDeIdentificación == this.RótulosDeIdentificación[índice]);
                            if (cualquierPrecio != null)
                            {
                                if (cualquierConcepto.Precios.Count > 1)
                                {
                                    contexto.Post(_ => cualquierConcepto.EliminarPrecio(cualquierPrecio, false), null);
                                }
                                else
                                {
                                    cualquierPrecio.RótuloDeIdentificación = null;
                                }
                            }

                            índice--;
                        }
                    });
                }
                else
                {
                    // The sequential path checks cancellation between concepts and between labels,
                    // and it deletes prices immediately on the calling thread.
                    foreach (var cualquierConcepto in this.Documento.Conceptos.ColecciónObservable)
                    {
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        {
                            break;
                        }

                        tareaAsíncrona.IncrementarIteraciónActual();
                        var índice = this.RótulosDeIdentificación.Count - 1;
                        while (índice >= 0)
                        {
                            if (tareaAsíncrona.SeHaSolicitadoCancelación)
                            {
                                break;
                            }

                            var cualquierPrecio = cualquierConcepto.Precios.FirstOrDefault(cualquierPrecioInterno => cualquierPrecioInterno.RótuloDeIdentificación == this.RótulosDeIdentificación[índice]);
                            if (cualquierPrecio != null)
                            {
                                if (cualquierConcepto.Precios.Count > 1)
                                {
                                    cualquierConcepto.EliminarPrecio(cualquierPrecio, false);
                                }
                                else
                                {
                                    cualquierPrecio.RótuloDeIdentificación = null;
                                }
                            }

                            índice--;
                        }
                    }
                }

                if (!tareaAsíncrona.SeHaSolicitadoCancelación)
                {
                    // Same back-to-front removal as for code labels: for example, [A, B, C]
                    // removes index 2, then 1, then 0, so no removal shifts an element that has
                    // not been visited yet.
                    var índice = this.RótulosDeIdentificación.Count - 1;
                    while (índice >= 0)
                    {
                        this.Documento.DeshacerRehacer.EliminarElemento(this.RótulosDeIdentificación, this.RótulosDeIdentificación[índice], string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_RótuloDeIdentificaciónEliminado, this.RótulosDeIdentificación[índice].Valor));
                        // The lambda captures índice, and Send runs it before the decrement on the
                        // next line, so it removes the element this iteration recorded the undo
                        // entry for.
                        contexto.Send(_ => this.RótulosDeIdentificación.Remove(this.RótulosDeIdentificación[índice]), null);
                        índice--;
                    }

                    // With every label gone there is nothing left to select.
                    this.Documento.RótuloDeIdentificaciónSeleccionado = null;
                }
            }
            catch (Exception excepción)
            {
                Logg.Error(new LogEventInfo { Message = string.Format(Resources.MAMBAlibrary_Logger_CualquierClase_ExcepciónEnMétodo, nameof(VaciarRótulosDeIdentificación)), Properties = { { nameof(excepción), excepción } } });
            }
            finally
            {
                // The caller's tree-editing value is restored whether the method finished, was
                // cancelled or logged an exception.
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = sePermiteEdiciónEnÁrbolDeConceptos;
                this.NotificarAVistaCambioEnLaPropiedad(nameof(RótulosDeIdentificación));
                if (loteComenzado)
                {
                    this.Documento.DeshacerRehacer.FinalizarLote();
                    this.Documento.ControladorDeRefresco.RefrescarControlesVisuales(true);
                    this.Documento.ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo();
                }

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
            }
        }

        #endregion
    }
}
