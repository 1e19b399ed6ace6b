/*
 * Keeps a document's certifications in one ordered observable list, plus a private index by code
 * that a CollectionChanged handler keeps in step with that list. Certifications enter by the
 * checked or generated add methods or by a BC3 import, and leave only from the end of the list.
 * Changing the active certification queues a background task that recalculates the certified
 * percentages and quantities of the document's tree. Removal and import also run as queued tasks;
 * they send their list changes back through the captured synchronization context and group their
 * undo entries into one batch. Both constructors end up subscribing the index handler, so the
 * index has to exist before the list changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using IX.Observable;
using Newtonsoft.Json;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using NLog;
using NLog.Targets;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Certificaciones
{
    /// <summary>
    /// The NotificarAVistaCambioEnLaPropiedad calls throughout come from the NotificaciónAVistas
    /// base and tell the views which properties to reread.
    /// </summary>
    public class AlmacénDeCertificaciones : NotificaciónAVistas
    {
        #region VARIABLES GLOBALES

        /// <summary>
        /// Backing delegate of the custom event below; it is null while nobody is subscribed, which
        /// is why the setter invokes it with ?.Invoke.
        /// </summary>
        private EventoDeObjetoModificado _eventoDeCertificaciónActivaModificada;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region PROPIEDADES

        /// <summary>
        /// Set only by the constructor that takes a document or by the deserializer through the
        /// private setter; the parameterless constructor leaves it null until deserialization fills
        /// it.
        /// </summary>
        [JsonProperty("Documento")]
        [Browsable(false)]
        public Documento Documento { get; private set; }

        /// <summary>
        /// The ordered list that is serialized and is the source for ÚltimaCertificación and for
        /// the previous/next lookups. Order is insertion order, which the checked add keeps by day
        /// of emission.
        /// </summary>
        [JsonProperty("ColecciónDeCertificaciones")]
        public ColecciónObservableConcurrente<Certificación> ColecciónDeCertificaciones { get; private set; }

        /// <summary>
        /// Null when the list is empty; many checks below lean on that null to accept any date or
        /// to start codes from "0".
        /// </summary>
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_AlmacénDeCertificaciones_ÚltimaCertificaciónTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Certificación, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public Certificación ÚltimaCertificación => ColecciónDeCertificaciones.LastOrDefault();

        /// <summary>
        /// Index by Código, not serialized, rebuilt from the list after deserialization and updated
        /// only by ProcesarCambiosEnColecciónDeCertificaciones, so any change to the list goes
        /// through that handler to stay in step.
        /// </summary>
        [JsonIgnore]
        private readonly ConcurrentObservableDictionary<string, Certificación> _colecciónDeCertificaciones;

        /// <summary>
        /// Written only by the setter of CertificaciónActiva, so every change goes through the
        /// recalculation and the event below.
        /// </summary>
        [JsonIgnore]
        private Certificación _certificaciónActiva;

        /// <summary>
        /// Setting a different value, null included, queues a recalculation of the certified
        /// percentages and quantities, selects the new value in the document and raises
        /// EventoDeCertificaciónActivaModificada with old and new values.
        /// </summary>
        [JsonIgnore]
        [NombreAMostrar("MAMBAlibrary_Atributos_AlmacénDeCertificaciones_CertificaciónActivaTexto")]
        [DisponibilidadEnExportación(TipoDeValorMamba.Certificación, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public Certificación CertificaciónActiva
        {
            get => _certificaciónActiva;
            set
            {
                // Reference comparison unless Certificación overloads the operator; assigning the
                // same object again does nothing, so no extra task is queued.
                if (value != _certificaciónActiva)
                {
                    var certificaciónAnteriorActiva = _certificaciónActiva;
                    // The variable is declared null first so the task's lambda can refer to the
                    // task object itself, to set its total iterations and pass it to the
                    // recalculation for progress reporting.
                    TareaAsíncrona eliminadorDeId = null; eliminadorDeId = new TareaAsíncrona(Documento, TipoDeTareaAsíncrona.Certificación,
                        Resources.MAMBAlibrary_Tareas_AlmacénDeCertificaciones_ActualizaciónPorcentajesYCuantías)
                    {
                        Tarea = new Task(() =>
                        {
                            // Gathers every nested decomposition of the first root decomposition
                            // into a set, so a shared decomposition is counted once.
                            var todasLasDescomposiciones = new HashSet<Descomposición>();
                            Documento.DescomposiciónRaiz.First()
                                .ObtenerDescomposicionesAnidadasRecursivamente(ref todasLasDescomposiciones, true, false);
                            // Only lines whose child is a chapter or a composite concept are kept,
                            // so the progress total matches the lines the recalculation walks.
                            todasLasDescomposiciones.RemoveWhere(cualquierDescomposición => !cualquierDescomposición.ConceptoHijo.EsCapítulo && !cualquierDescomposición.ConceptoHijo.EsDescompuesto);
                            eliminadorDeId.IteracionesTotales = todasLasDescomposiciones.Count;
                            // Reads _certificaciónActiva when the task runs, not when it is built;
                            // the field has been set by then because the task only starts after it
                            // is queued.
                            Documento.DescomposiciónRaiz.First().RecalcularPorcentajesYCuantíasCertificadas(eliminadorDeId);
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                        })
                    };
                    // An unfinished task of the same type and description is an earlier
                    // recalculation for a previous active certification, still queued or running.
                    var cualquierTareaActualizaciónPorcentajesYCuantíasYaExistente =
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.FirstOrDefault(
                            cualquierTarea => cualquierTarea.TipoDeTarea ==
                                              TipoDeTareaAsíncrona.Certificación &&
                                              cualquierTarea.Descripción == eliminadorDeId.Descripción &&
                                              !cualquierTarea.Finalizada);

                    // Assigned before the task is queued, so the task, once started, sees the new
                    // value.
                    _certificaciónActiva = value;
                    // The new task is made to wait for the old one and the old one is told to
                    // cancel, so two recalculations never overlap and the last change of active
                    // certification wins.
                    if (cualquierTareaActualizaciónPorcentajesYCuantíasYaExistente != null)
                    {
                        var unaTarea = eliminadorDeId;
                        var otraTarea = cualquierTareaActualizaciónPorcentajesYCuantíasYaExistente;
                        unaTarea.TareasQueDebenHaberTerminadoParaIniciarse = new[] { otraTarea };
                        otraTarea.CancelarTarea();
                    }

                    // Queued in the shared progress list; the setter returns without waiting for
                    // the recalculation.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(eliminadorDeId);
                    NotificarAVistaCambioEnLaPropiedad(nameof(CertificaciónActiva));
                    // Replaces the document's selection with a list holding just the new active
                    // certification, which may be null.
                    Documento.ObjetoSeleccionado = new List<object> { _certificaciónActiva };
                    _eventoDeCertificaciónActivaModificada?.Invoke(this,
                        new ArgumentosDelEventoDeObjetoModificado(nameof(CertificaciónActiva), typeof(Certificación),
                            certificaciónAnteriorActiva, _certificaciónActiva));
                }
            }
        }

        #endregion

        #region EVENTOS

        /// <summary>
        /// Custom add and remove so the backing field can be invoked directly from the setter.
        /// </summary>
        public event EventoDeObjetoModificado EventoDeCertificaciónActivaModificada
        {
            add
            {
                EventoDeObjetoModificado inicial;
                EventoDeObjetoModificado calculado;
                do
                {
                    // Read, combine, then swap only if the field still holds what was read; if
                    // another thread changed it in between, the loop retries, so concurrent
                    // subscriptions are never lost and no lock is taken.
                    inicial = _eventoDeCertificaciónActivaModificada;
                    calculado = (EventoDeObjetoModificado) Delegate.Combine(inicial, value);
                } while (Interlocked.CompareExchange(ref _eventoDeCertificaciónActivaModificada, calculado, inicial) !=
                         inicial);
            }
            remove
            {
                EventoDeObjetoModificado inicial;
                EventoDeObjetoModificado calculado;
                do
                {
                    // Same compare-and-swap retry as add; removing a handler that is not
                    // subscribed leaves the delegate unchanged.
                    inicial = _eventoDeCertificaciónActivaModificada;
                    calculado = (EventoDeObjetoModificado) Delegate.Remove(inicial, value);
                } while (Interlocked.CompareExchange(ref _eventoDeCertificaciónActivaModificada, calculado, inicial) !=
                         inicial);
            }
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Runs after Json.NET has filled the properties; it fills the code index from the list and
        /// only then subscribes the handler, so the entries added here are not indexed twice.
        /// </summary>
        [OnDeserialized]
        private void ProcesarAlTerminarDeserialización(StreamingContext _)
        {
            foreach (var cualquierCertificación in ColecciónDeCertificaciones)
            {
                _colecciónDeCertificaciones.Add(cualquierCertificación.Código, cualquierCertificación);
            }

            // From here on every change to the list is mirrored in the index and may move the
            // active certification.
            ColecciónDeCertificaciones.CollectionChanged += ProcesarCambiosEnColecciónDeCertificaciones;
        }

        /// <summary>
        /// Mirrors list changes into the code index, then makes sure the active certification is
        /// still one held in the list.
        /// </summary>
        private void ProcesarCambiosEnColecciónDeCertificaciones(object _, NotifyCollectionChangedEventArgs e)
        {
            var cualquierClear = false;
            var cualquierAdd = false;
            var cualquierRemove = false;

            // A Move leaves all three flags false, so the index is left alone and only the active
            // certification is rechecked.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    cualquierAdd = true;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    cualquierRemove = true;
                    break;
                // A Replace is handled as an add of the new items followed by a removal of the old
                // ones.
                case NotifyCollectionChangedAction.Replace:
                    cualquierAdd = true;
                    cualquierRemove = true;
                    break;
                case NotifyCollectionChangedAction.Reset:
                    cualquierClear = true;
                    break;
            }

            // Index keys are certification codes; two certifications in the list with the same
            // code go to the same key.
            if (cualquierAdd)
            {
                foreach (Certificación cualquierCertificaciónNueva in e.NewItems)
                {
                    _colecciónDeCertificaciones.Add(cualquierCertificaciónNueva.Código, cualquierCertificaciónNueva);
                }
            }

            if (cualquierRemove)
            {
                foreach (Certificación cualquierCertificaciónAntigua in e.OldItems)
                {
                    _colecciónDeCertificaciones.Remove(cualquierCertificaciónAntigua.Código);
                }
            }

            // Reset carries no item lists, so the whole index is dropped.
            if (cualquierClear)
            {
                _colecciónDeCertificaciones.Clear();
            }

            // Falls back to the last certification when nothing is active, when the list is now
            // empty (the last one is null), or when the active code has left the index; each
            // assignment goes through the setter and so queues a recalculation. Example: list A,
            // B, C with B active; removing B moves the active one to C.
            if (CertificaciónActiva == null)
            {
                CertificaciónActiva = ÚltimaCertificación;
            }
            else if ((ÚltimaCertificación == null) || (!_colecciónDeCertificaciones.ContainsKey(CertificaciónActiva.Código)))
            {
                CertificaciónActiva = ÚltimaCertificación;
            }

            // Raised after the active certification may have changed, so the views reread both
            // properties together.
            NotificarAVistaCambioEnLaPropiedad(nameof(ColecciónDeCertificaciones), nameof(CertificaciónActiva));
        }

        #region PARA CERTIFICACIONES

        /// <summary>
        /// Checks the list itself, by the list's Contains, unlike the overload by code, which
        /// checks the index.
        /// </summary>
        public bool Existe(Certificación certificación)
        {
            return ColecciónDeCertificaciones.Contains(certificación);
        }

        /// <summary>
        /// Looks the code up in the index, so it is only current while the index handler is
        /// subscribed.
        /// </summary>
        public bool Existe(string código)
        {
            return _colecciónDeCertificaciones.ContainsKey(código);
        }

        /// <summary>
        /// Returns null when the certification is not in the list or is the first one. Example: for
        /// list A, B, C, B gives A and A gives null.
        /// </summary>
        public Certificación ObtenerCertificaciónAnterior(Certificación certificación)
        {
            if (Existe(certificación))
            {
                var índiceDeCertificación = ColecciónDeCertificaciones.IndexOf(certificación);

                // IndexOf returns 0 for the first item, which has no predecessor.
                if (índiceDeCertificación > 0)
                {
                    return ColecciónDeCertificaciones.ElementAt(índiceDeCertificación - 1);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null when the certification is not in the list or is the last one. Example: for
        /// list A, B, C, B gives C and C gives null.
        /// </summary>
        public Certificación ObtenerCertificaciónPosterior(Certificación certificación)
        {
            if (Existe(certificación))
            {
                var índiceDeCertificación = ColecciónDeCertificaciones.IndexOf(certificación);

                // Count - 1 is the last index; on a one-item list the index 0 is not below 0, so
                // null comes back.
                if (índiceDeCertificación < ColecciónDeCertificaciones.Count - 1)
                {
                    return ColecciónDeCertificaciones.ElementAt(índiceDeCertificación + 1);
                }
            }

            return null;
        }

        /// <summary>
        /// Certifications must be added in order of emission date. One dated on a day before the
        /// current last one's, one that belongs to another document, or one already in the list is
        /// rejected and false is returned. The same day is accepted, whatever the time. With an
        /// empty list, any date passes.
        /// </summary>
        public bool AñadirCertificación(Certificación certificaciónAAñadir)
        {
            // A certification already in the list is turned down before any date check, so adding
            // the same object twice returns false.
            if (!Existe(certificaciónAAñadir))
            {
                // Dates are compared on the day only. Example: last emitted on the 10th at 18:00,
                // new one on the 10th at 09:00: 10 <= 10, so it is accepted.
                if ((ÚltimaCertificación?.FechaDeEmisión ?? DateTime.MinValue).Date <= certificaciónAAñadir.FechaDeEmisión.Date && Documento == certificaciónAAñadir.Documento)
                {
                    ColecciónDeCertificaciones.Add(certificaciónAAñadir);
                    // The undo entry is recorded after the list has the item, and its text shows
                    // the code and emission date.
                    Documento.DeshacerRehacer.AñadirElemento(ColecciónDeCertificaciones, certificaciónAAñadir,
                        string.Format(Resources.MAMBAlibrary_Mementor_AlmacénDeCertificaciones_CertificaciónAñadida,
                            certificaciónAAñadir.Código,
                            certificaciónAAñadir.FechaDeEmisión.ToString("yyyy-MM-dd hh:mm:ss")));

                    // Becoming active queues the recalculation task and selects the new
                    // certification in the document.
                    CertificaciónActiva = certificaciónAAñadir;
                    Documento.SeHaModificado = true;
                    NotificarAVistaCambioEnLaPropiedad(nameof(ColecciónDeCertificaciones));
                    // The certification that now has a successor is told to refresh both its
                    // neighbour properties.
                    certificaciónAAñadir.CertificaciónAnterior?.NotificarAVistaCambioEnLaPropiedad(
                        nameof(Certificación.CertificaciónAnterior), nameof(Certificación.CertificaciónPosterior));

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Builds, adds and activates a new ordinary certification with the next code and returns
        /// it. The checked overload is not used; the dates chosen below are never before the last
        /// certification's.
        /// </summary>
        public Certificación AñadirCertificación()
        {
            var códigoGenerado = GenerarSiguienteCódigoDeCertificación();
            // The name is the class display text, a space and the code. Each date is now, unless
            // the last certification's date is later, in which case it is copied. Example: last
            // emission dated a day ahead of now, so the new one gets that same date.
            var certificaciónGenerada = new Certificación(Documento, códigoGenerado,
                                            Resources.MAMBAlibrary_Atributos_Certificación_NombreDeClaseTexto + " " +
                                            códigoGenerado,
                                            TipoDeCertificación.Ordinaria, string.Empty,
                                            DateTime.Now >= (ÚltimaCertificación?.FechaDeVisita ?? DateTime.MinValue) ? DateTime.Now : ÚltimaCertificación?.FechaDeVisita,
                                            DateTime.Now >= (ÚltimaCertificación?.FechaDeEmisión ?? DateTime.MinValue) ? DateTime.Now : ÚltimaCertificación?.FechaDeEmisión);
            // The list change runs the index handler before the undo entry and the change of
            // active certification.
            ColecciónDeCertificaciones.Add(certificaciónGenerada);
            Documento.DeshacerRehacer.AñadirElemento(ColecciónDeCertificaciones, certificaciónGenerada,
                string.Format(Resources.MAMBAlibrary_Mementor_AlmacénDeCertificaciones_CertificaciónAñadida,
                    certificaciónGenerada.Código,
                    certificaciónGenerada.FechaDeEmisión.ToString("yyyy-MM-dd hh:mm:ss")));

            // Goes through the setter, so a recalculation is queued for the new certification.
            CertificaciónActiva = certificaciónGenerada;
            Documento.SeHaModificado = true;
            NotificarAVistaCambioEnLaPropiedad(nameof(ColecciónDeCertificaciones));
            certificaciónGenerada.CertificaciónAnterior?.NotificarAVistaCambioEnLaPropiedad(
                nameof(Certificación.CertificaciónAnterior), nameof(Certificación.CertificaciónPosterior));

            return certificaciónGenerada;
        }

        /// <summary>
        /// Does nothing when there is no certification, because the clone is then null.
        /// </summary>
        public void DuplicarÚltimaCertificación()
        {
            // The clone is made for the last certification's own document, so the checked add's
            // document test can pass.
            var clon = ÚltimaCertificación?.Clonar(ÚltimaCertificación.Documento);

            if (clon != null)
            {
                // The checked add runs; the clone's emission date equals the last one's, so the
                // day test passes, and the result is not looked at.
                AñadirCertificación(clon);
                // Raises the modified event of the clone's predecessor for CertificaciónPosterior;
                // this uses the clone's CertificaciónAnterior, which must not be null here.
                clon.CertificaciónAnterior.InvocarEventoDeObjetoModificado(nameof(Certificación.CertificaciónPosterior));
            }
        }

        /// <summary>
        /// Removes the last certification in two stages: a queued task empties its certified
        /// values, and the task's completion handler takes it out of the list, all under one undo
        /// batch. With an empty list nothing is queued.
        /// </summary>
        public void EliminarÚltimaCertificación()
        {
            if (ColecciónDeCertificaciones.Any())
            {
                // loteMemento tells whether a batch was opened here; it is closed in the
                // completion handler only in that case.
                var loteMemento = Documento.DeshacerRehacer.ComenzarLote(
                    string.Format(
                        Resources
                            .MAMBAlibrary_Mementor_AlmacénDeCertificaciones_CertificaciónEliminada,
                        ÚltimaCertificación.Código));
                // The current tree-editing setting is kept so the completion handler can restore
                // it after the task turns editing off.
                var permiteEdiciónEnÁrbolDeConceptosPersistido = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración
                    .SePermiteEdiciónEnÁrbolDeConceptos;
                // Without a current context, a plain SynchronizationContext is used, whose Send
                // runs the callback at once on the calling thread.
                var contextoActual = SynchronizationContext.Current ?? new SynchronizationContext();
                // Declared null first so the lambda can store the emptied certification in the
                // task's own object collection.
                TareaAsíncrona eliminadorDeId = null; eliminadorDeId = new TareaAsíncrona(Documento, TipoDeTareaAsíncrona.Certificación,
                    Resources.MAMBAlibrary_Tareas_AlmacénDeCertificaciones_EliminaciónDeÚltimaCertificación)
                {
                    Tarea = new Task(() =>
                    {
                        // Turns tree editing off while certified values are being emptied.
                        ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración
                            .SePermiteEdiciónEnÁrbolDeConceptos = false;
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                            string.Format(
                                Resources
                                    .MAMBAlibrary_BarraDeEstado_AlmacénDeCertificaciones_EliminandoCertificación,
                                ÚltimaCertificación?.Código));
                        // Read again inside the task, because the list may have changed between
                        // queuing and running.
                        var certificaciónModificada = ÚltimaCertificación;

                        if (certificaciónModificada != null)
                        {
                            // Empties the certified values first, so the removal below only has to
                            // take the certification out of the list.
                            certificaciónModificada.VaciarValoresCertificados();
                            // Handing the certification over through the task's collection lets
                            // the completion handler act on the very object that was emptied.
                            eliminadorDeId.ColecciónDeObjetos.Add(certificaciónModificada);
                        }
                    })
                };

                // Runs when the task ends; the parts that touch the list go through the captured
                // context.
                eliminadorDeId.EventoDeFinalizaciónDeTarea += (c, _) =>
                {
                    // ReSharper disable once PossibleUnintendedReferenceComparison
                    // Al tratarse de una referencia al mismo objeto, no es necesario usar Equals y hacer complejo y lento el código
                    var certificaciónModificada = eliminadorDeId.ColecciónDeObjetos.FirstOrDefault() as Certificación;

                    // Empty when the task found no certification, in which case the list is left
                    // alone but the flags, batch and progress are still handled below.
                    if (certificaciónModificada != null)
                    {
                        // Send blocks until the callback has run on the captured context, so the
                        // list is changed before the flag is restored and the batch is closed.
                        contextoActual.Send(___ =>
                        {
                            // If the certification has left the list meanwhile, nothing is removed
                            // and no undo entry is made.
                            if (ColecciónDeCertificaciones.Contains(certificaciónModificada))
                            {
                                // The undo removal entry is recorded before the item leaves the
                                // list.
                                Documento.DeshacerRehacer.EliminarElemento(ColecciónDeCertificaciones,
                                    certificaciónModificada,
                                    string.Format(
                                        Resources
                                            .MAMBAlibrary_Mementor_AlmacénDeCertificaciones_CertificaciónEliminada,
                                        certificaciónModificada.Código));
                                // Removing it runs the index handler, which may already move the
                                // active certification to the new last one.
                                c = ColecciónDeCertificaciones.Remove(certificaciónModificada);

                                // When the removed certification is still active, its predecessor
                                // becomes active, which may be null if it was the only one.
                                if (ReferenceEquals(certificaciónModificada, CertificaciónActiva))
                                {
                                    CertificaciónActiva = certificaciónModificada.CertificaciónAnterior;
                                }
                                else if (Documento.ObjetoSeleccionado.Contains(certificaciónModificada) || Documento.ObjetoSeleccionado.Any(cualquierObjeto => (cualquierObjeto is ValorCertificado valorCertificado) && (valorCertificado.Certificación == certificaciónModificada)))
                                {
                                    // Otherwise any selection holding it, or holding one of its
                                    // certified values, is cleared so nothing removed stays
                                    // selected.
                                    Documento.ObjetoSeleccionado = null;
                                }
                            }
                        }, null);
                    }

                    // Marked modified whether or not anything was removed.
                    Documento.SeHaModificado = true;
                    // Restores the setting saved before the task ran, not a fixed value.
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos =
                        permiteEdiciónEnÁrbolDeConceptosPersistido;
                    // The new last certification is told to refresh its neighbour properties,
                    // since it has lost its successor.
                    ÚltimaCertificación?.NotificarAVistaCambioEnLaPropiedad(
                        nameof(Certificación.CertificaciónAnterior), nameof(Certificación.CertificaciónPosterior));

                    if (loteMemento)
                    {
                        Documento.DeshacerRehacer.FinalizarLote();
                    }

                    // Clears the shared progress display once removal is done.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.Limpiar();
                };
                // The method returns after queuing; removal finishes later, when the task ends.
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(eliminadorDeId);
            }
        }

        /// <summary>
        /// Gives the code after the one passed in, or after the last certification's code, or after
        /// "0" when neither exists.
        /// </summary>
        public string GenerarSiguienteCódigoDeCertificación(string código = null)
        {
            var códigoCertificación = código ?? (ÚltimaCertificación?.Código ?? "0");
            // The format keeps the width with leading zeros. Example: "007" gives "#000", so 7 + 1
            // becomes "008"; "9" gives "#0", so 10 prints as "10".
            var formatoNumérico = "#" + new string('0', códigoCertificación.Length);

            // Numeric codes are incremented once and not checked against existing codes.
            if (int.TryParse(códigoCertificación, out var códigoCertificaciónNumérico))
            {
                códigoCertificación = (códigoCertificaciónNumérico + 1).ToString(formatoNumérico);
            }
            else
            {
                // Non-numeric codes raise their last character by one until the document has no
                // certification with that code. Example: "1A" with "1A" and "1B" taken gives "1C".
                while (Documento.Certificaciones.Existe(códigoCertificación))
                {
                    // Keeps everything but the last character and appends that character's next
                    // character code, so a one-character code is replaced whole.
                    códigoCertificación =
                        (((códigoCertificación.Length > 1)
                            ? códigoCertificación.Substring(0, (códigoCertificación.Length - 1))
                            : string.Empty) +
                         (char) (códigoCertificación.ToList().Last() + 1))
                        .ToString();
                }
            }

            // With no argument and an empty list, the result is "1".
            return códigoCertificación;
        }

        /// <summary>
        /// The import runs as a queued task and the task handle is returned. Each check below stops
        /// the import with a status message and a warning in the log. In order, the checks are: the
        /// file exists, it has a BC3 extension (in any letter case), it loads, it is a
        /// certification, its code is new, and it is not dated on a day before the last
        /// certification's (a BC3 date is a day, read as midnight).
        /// </summary>
        public TareaAsíncrona ImportarCertificación(string rutaDeArchivoBc3)
        {
            // Captured on the calling thread so the new certification is added there; with no
            // current context, Send runs the callback inline on the task's thread.
            var contextoActual = SynchronizationContext.Current ?? new SynchronizationContext();
            // Declared null first so the task body can set progress totals and read the
            // cancellation request.
            TareaAsíncrona identificador = null; identificador = new TareaAsíncrona(Documento, TipoDeTareaAsíncrona.Certificación, string.Empty, true)
            {
                Tarea = new Task(() =>
                {
                    // Tree editing stays off for the whole import and is set to true at the end
                    // whatever it was before.
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;

                    // Every failed check leaves the store unchanged and only reports through the
                    // status bar for 3000 and through the log.
                    if (!File.Exists(rutaDeArchivoBc3))
                    {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                            string.Format(
                                Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoNoExiste,
                                rutaDeArchivoBc3), 3000);
                        Logger.Warn(new LogEventInfo
                        {
                            Message = string.Format(
                                Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoNoExiste,
                                rutaDeArchivoBc3),
                            Properties =
                            {
                                [nameof(AlmacénDeCertificaciones)] = this
                            }
                        });
                    }
                    else
                    {
                        // The check is on the path upper-cased, so "bc3", "Bc3" and "BC3" all
                        // pass.
                        if (!rutaDeArchivoBc3.ToUpper().EndsWith("BC3"))
                        {
                            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                                string.Format(
                                    Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoDeTipoIncorrecto,
                                    rutaDeArchivoBc3), 3000);
                            Logger.Warn(new LogEventInfo
                            {
                                Message =
                                    string.Format(
                                        Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoDeTipoIncorrecto,
                                        rutaDeArchivoBc3),
                                Properties =
                                {
                                    [nameof(AlmacénDeCertificaciones)] = this
                                }
                            });
                        }
                        else
                        {
                            // Loads the BC3 into a separate document; only that document's active
                            // certification and its tree are read.
                            if (!Documento.CargarFormatoBC3(rutaDeArchivoBc3, out Documento documentoCargado))
                            {
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                                    Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo, 3000);
                                Logger.Warn(new LogEventInfo
                                {
                                    Message = Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorLeyendoArchivo,
                                    Properties =
                                    {
                                        [nameof(AlmacénDeCertificaciones)] = this
                                    }
                                });
                            }
                            else if (documentoCargado.DatosGenerales.TipoDeInformación !=
                                     TipoDeInformaciónDeDocumento.Certificación)
                            {
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                                    string.Format(
                                        Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoBc3NoEsCertificación,
                                        rutaDeArchivoBc3), 3000);
                                Logger.Warn(new LogEventInfo
                                {
                                    Message =
                                        string.Format(
                                            Resources.MAMBAlibrary_BarraDeEstado_Certificación_ErrorArchivoBc3NoEsCertificación,
                                            rutaDeArchivoBc3),
                                    Properties =
                                    {
                                        [nameof(documentoCargado.DatosGenerales) + "." +
                                         nameof(documentoCargado.DatosGenerales.TipoDeInformación)] =
                                            documentoCargado.DatosGenerales.TipoDeInformación
                                    }
                                });
                            }
                            else if (Documento.Certificaciones.Existe(documentoCargado.Certificaciones.CertificaciónActiva.Código))
                            {
                                // Codes are compared against the code index of this document's
                                // store.
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                                    string.Format(
                                        Resources
                                            .MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónYaExiste,
                                        documentoCargado.Certificaciones.CertificaciónActiva.Código), 3000);
                                Logger.Warn(new LogEventInfo
                                {
                                    Message = string.Format(
                                        Resources
                                            .MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónYaExiste,
                                        documentoCargado.Certificaciones.CertificaciónActiva.Código),
                                    Properties =
                                    {
                                        [nameof(Certificación.Código)] =
                                            documentoCargado.Certificaciones.CertificaciónActiva.Código
                                    }
                                });
                            }
                            else if (documentoCargado.Certificaciones.CertificaciónActiva.FechaDeEmisión.Date <
                                     Documento.Certificaciones.ÚltimaCertificación?.FechaDeEmisión.Date)
                            {
                                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                                    string.Format(
                                        Resources
                                            .MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónAnteriorAÚltima,
                                        documentoCargado.Certificaciones.CertificaciónActiva.Código,
                                        documentoCargado.Certificaciones.CertificaciónActiva.FechaDeEmisión.ToString
                                            ("yyyy-MM-dd hh:mm:ss"),
                                        Documento.Certificaciones.ÚltimaCertificación.Código,
                                        Documento.Certificaciones.ÚltimaCertificación.FechaDeEmisión.ToString
                                            ("yyyy-MM-dd hh:mm:ss")), 3000);
                                Logger.Warn(new LogEventInfo
                                {
                                    Message = string.Format(
                                        Resources
                                            .MAMBAlibrary_BarraDeEstado_Certificación_ErrorCertificaciónAnteriorAÚltima,
                                        documentoCargado.Certificaciones.CertificaciónActiva.Código,
                                        documentoCargado.Certificaciones.CertificaciónActiva.FechaDeEmisión.ToString
                                            ("yyyy-MM-dd hh:mm:ss"),
                                        Documento.Certificaciones.ÚltimaCertificación.Código,
                                        Documento.Certificaciones.ÚltimaCertificación.FechaDeEmisión.ToString
                                            ("yyyy-MM-dd hh:mm:ss")),
                                    Properties =
                                    {
                                        [nameof(Certificación.Código)] = documentoCargado
                                            .Certificaciones.CertificaciónActiva,
                                        [nameof(Certificación.FechaDeEmisión)] =
                                            Documento.Certificaciones.ÚltimaCertificación
                                    }
                                });
                            }
                            else
                            {
                                // The adding of the certification and all certified quantities go
                                // into one undo batch, closed below only when it was opened here.
                                var loteMemento = Documento.DeshacerRehacer.ComenzarLote(
                                    string.Format(
                                        Resources.MAMBAlibrary_Mementor_AlmacénDeCertificaciones_CertificaciónAñadida,
                                        documentoCargado.Certificaciones.CertificaciónActiva.Código,
                                        documentoCargado.Certificaciones.CertificaciónActiva.FechaDeEmisión.ToString(
                                            "yyyy-MM-dd hh:mm:ss")));
                                // A set, so a decomposition reached along two paths is counted and
                                // certified once.
                                var descomposiciones = new HashSet<Descomposición>();

                                // A new certification is built in this document from the loaded
                                // code and dates, with an empty name and ordinary type, instead of
                                // taking the loaded object.
                                var certificaciónNueva = new Certificación(Documento,
                                    documentoCargado.Certificaciones.CertificaciónActiva.Código,
                                    string.Empty,
                                    TipoDeCertificación.Ordinaria, string.Empty,
                                    documentoCargado.Certificaciones.CertificaciónActiva.FechaDeVisita,
                                    documentoCargado.Certificaciones.CertificaciónActiva.FechaDeEmisión);
                                // Collects the nested decompositions of the loaded document's
                                // tree, not this document's.
                                documentoCargado.DescomposiciónRaiz.First().ObtenerDescomposicionesAnidadasRecursivamente(ref descomposiciones, true);
                                // The progress total is the number of loaded decompositions,
                                // counted whether or not each is certified.
                                identificador.IteracionesTotales = descomposiciones.Count;
                                // Runs the checked add on the captured context and waits for it;
                                // its result is ignored, and becoming active there queues a
                                // recalculation.
                                contextoActual.Send(c => AñadirCertificación(certificaciónNueva), null);

                                foreach (var cualquierDescomposición in descomposiciones)
                                {
                                    // A cancellation request stops the loop, but the wait,
                                    // recalculation and batch closing below still run.
                                    if (identificador.SeHaSolicitadoCancelación)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        identificador.IncrementarIteraciónActual();

                                        // Only composite lines and simple lines directly under a
                                        // chapter are certified; simple lines inside a composite
                                        // are skipped.
                                        if ((cualquierDescomposición.ConceptoHijo.EsDescompuesto) || ((cualquierDescomposición.ConceptoHijo.EsSimple) && (cualquierDescomposición.ConceptoPadre.EsCapítulo)))
                                        {
                                            // Finds this document's concept matching the loaded
                                            // child concept; lines with no match are skipped.
                                            if (Documento.Conceptos.IntentarObtenerConcepto(
                                                cualquierDescomposición.ConceptoHijo, out var conceptoDelÁrbol))
                                            {
                                                // For each parent of the matching concept, takes its
                                                // decomposition that points to that concept, then
                                                // keeps the first whose position equals the loaded
                                                // line's position; the result is null when no
                                                // position matches.
                                                var cualquierDescomposiciónDelÁrbol = conceptoDelÁrbol.ConceptosPadre.Select(cualquierPadre => cualquierPadre.Descomposición.First(cualquierOtraDescomposición => cualquierOtraDescomposición.ConceptoHijo == conceptoDelÁrbol)).FirstOrDefault(cualquierOtraDescomposición => cualquierOtraDescomposición.ObtenerPosición() == cualquierDescomposición.ObtenerPosición());
                                                // Certifies the loaded line's Rendimiento as the
                                                // quantity at origin for the new certification.
                                                cualquierDescomposiciónDelÁrbol?.CertificarCuantíaAOrigen(certificaciónNueva,
                                                    cualquierDescomposición.Rendimiento);
                                            }
                                        }
                                    }
                                }

                                // Waits for every other queued task, including the recalculation started
                                // by the change of active certification, so those changes land
                                // inside the same undo batch. Imports, this one and others waiting likewise, are skipped.
                                Task.WhenAll(InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso
                                    .ColecciónDeTareas
                                    .Where(cualquierTarea => cualquierTarea.TipoDeTarea != identificador.TipoDeTarea || cualquierTarea.Descripción != identificador.Descripción)
                                    .Select(cualquierTarea => cualquierTarea.Tarea)).Wait();

                                // Tree editing is off, so no line certified above recalculated, and the
                                // recalculation queued by the change of active certification may have run
                                // before the quantities were certified: once the certifying tasks have
                                // ended, the tree's certified quantities and the new certification's
                                // indicators are recalculated once.
                                Documento.DescomposiciónRaiz.First().RecalcularPorcentajesYCuantíasCertificadas();
                                // Refreshes the new certification's economic indicators after the
                                // tree has its final certified quantities.
                                certificaciónNueva.RefrescarIndicadoresEconómicos();

                                // Closed only if this import opened the batch.
                                if (loteMemento)
                                {
                                    Documento.DeshacerRehacer.FinalizarLote();
                                }
                            }
                        }
                    }

                    // Runs on every path, failed checks included, so editing is turned back on
                    // whatever stopped the import.
                    ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = true;
                })
            };
            // Queued in the shared progress list, which starts it; the caller gets the task handle
            // back to follow or wait on.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(identificador);

            return identificador;
        }
        #endregion

        #region CONSTRUCTORES

        /// <summary>
        /// Used by Json.NET; both collections start empty, and the deserializer then fills the
        /// properties and calls the OnDeserialized step, which builds the index.
        /// </summary>
        [JsonConstructor]
        public AlmacénDeCertificaciones()
        {
            ColecciónDeCertificaciones = new ColecciónObservableConcurrente<Certificación>();
            _colecciónDeCertificaciones = new ConcurrentObservableDictionary<string, Certificación>();
        }

        /// <summary>
        /// For a new, empty store owned by the given document.
        /// </summary>
        public AlmacénDeCertificaciones(Documento documento)
        {
            Documento = documento;
            ColecciónDeCertificaciones = new ColecciónObservableConcurrente<Certificación>();
            _colecciónDeCertificaciones = new ConcurrentObservableDictionary<string, Certificación>();
            // Called directly on the empty list, so it indexes nothing and only subscribes the
            // handler that keeps the index in step with the list.
            ProcesarAlTerminarDeserialización(new StreamingContext());
        }
        #endregion

        #endregion
    }
}
