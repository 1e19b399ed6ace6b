/*
 * Extends Documento with operations on its selection sets, BIM measurement, breakdown-tree
 * lookups, freezing of measurements and a few generic helpers. Most mutating methods wrap their
 * work in an undo batch and call FinalizarLote only when ComenzarLote returned true. When one of
 * these methods calls another, such as duplicate calling add or bulk removal calling single
 * removal, the inner call's work becomes part of the outer batch and is undone with it. Changes to
 * ConjuntosDeSelección are recorded through AñadirElemento or EliminarElemento so they can be
 * undone, and SeHaModificado marks the document as changed. Measurement is packaged as a
 * TareaAsíncrona whose task is built here and registered with the shared progress information.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using NLog;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using BrivaTo.MAMBA.Parser;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Métodos para Conjutos de selección

        /// <summary>
        /// Adds the set only when no set with the same Código is present, returning true when it is
        /// added. A duplicate code returns false with no batch opened and nothing changed. A set
        /// whose Ancestro is another owner is cloned into this document first, so the stored
        /// instance may not be the argument; callers that need it should look it up by code.
        /// </summary>
        public bool AñadirConjuntoDeSelección(ConjuntoDeSelección conjuntoAAñadir)
        {
            if (!ConjuntosDeSelección.Any(c => c.Código == conjuntoAAñadir.Código))
            {
                bool loteExistente =
                    DeshacerRehacer.ComenzarLote(
                        string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónAñadido,
                            conjuntoAAñadir.Código), nameof(ReglaDeMedición));

                if (conjuntoAAñadir.Ancestro != this)
                {
                    // Reassigning the parameter makes the clone, not the argument, the object that
                    // is inserted and recorded below.
                    conjuntoAAñadir = conjuntoAAñadir.Clonar(this, true);
                }
                ConjuntosDeSelección.Add(conjuntoAAñadir);

                // Recorded after the insert, so the undo entry refers to the same instance that
                // now sits in the collection.
                DeshacerRehacer.AñadirElemento(ConjuntosDeSelección, conjuntoAAñadir,
                    string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónAñadido,
                        conjuntoAAñadir.Código), nameof(ReglaDeMedición));

                SeHaModificado = true;

                if (loteExistente)
                {
                    DeshacerRehacer.FinalizarLote();
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Duplicates are checked only against sets already in the document, not among the incoming
        /// items, because colecciónTemporal is never consulted. Two incoming sets that share a code
        /// not yet present are both added. Foreign sets are cloned exactly as in the single-set
        /// overload.
        /// </summary>
        public void AñadirConjuntoDeSelección(IEnumerable<ConjuntoDeSelección> ConjuntoDeSelección)
        {
            bool loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ConjuntosDeSelecciónAñadidos,
                    nameof(ReglaDeMedición));

            var colecciónTemporal = new List<ConjuntoDeSelección>();
            foreach (var conjuntoAAñadirTemporal in ConjuntoDeSelección)
            {
                if (!ConjuntosDeSelección.Any(c => c.Código == conjuntoAAñadirTemporal.Código))
                {
                    colecciónTemporal.Add(conjuntoAAñadirTemporal.Ancestro==this ? 
                        conjuntoAAñadirTemporal :
                        conjuntoAAñadirTemporal.Clonar(this, true));
                }
            }
            // All accepted sets are inserted in one AddRange before any is recorded, then each
            // gets its own undo entry inside the shared batch.
            ConjuntosDeSelección.AddRange(colecciónTemporal);

            foreach (var conjunto in colecciónTemporal)
            {
                DeshacerRehacer.AñadirElemento(ConjuntosDeSelección, conjunto,
                    Resources.MAMBAlibrary_Mementor_Documento_ConjuntosDeSelecciónAñadidos, nameof(ReglaDeMedición));
            }


            // Set even when the input was empty or every incoming set had a code already present.
            SeHaModificado = true;

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }


        /// <summary>
        /// Clones the set into this document and passes it to AñadirConjuntoDeSelección, whose own
        /// batch call takes part in this one. The add rejects a code already in the collection, so
        /// whether the copy is stored depends on the code Clonar gives it. The add's return value
        /// is ignored here.
        /// </summary>
        public void DuplicarConjuntoDeSelección(ConjuntoDeSelección conjuntoADuplicar)
        {
            bool loteExistente =
                DeshacerRehacer.ComenzarLote(
                    string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónDuplicado, conjuntoADuplicar.Código), nameof(ReglaDeMedición));

            ConjuntoDeSelección conjuntoDuplicado = conjuntoADuplicar.Clonar(this, true);
            AñadirConjuntoDeSelección(conjuntoDuplicado);

            SeHaModificado = true;

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }


        /// <summary>
        ///     Inserta en la colección un conjunto de selección que pertenece a este documento, reemplazando el que tenga el mismo código.
        /// </summary>
        /// <param name="conjuntoAAñadir">Conjunto de selección que se añadirá</param>
        /// <param name="posición">Posición en la colección en la que se tratará de insertar el conjunto</param>
        public bool InsertarConjuntoDeSelección(ConjuntoDeSelección conjuntoAAñadir, int posición)
        {
            // Only sets whose Documento is this one are inserted; any other set returns false with
            // no change. True means a fresh insert, and false after a replacement means a
            // same-code set was swapped out, so false does not by itself mean nothing happened.
            if (conjuntoAAñadir.Documento == this)
            {
                bool loteExistente =
                    DeshacerRehacer.ComenzarLote(
                        string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónAñadido,
                            conjuntoAAñadir.Código), nameof(ReglaDeMedición));

                var conjuntoAReemplazar = ConjuntosDeSelección.FirstOrDefault(c => c.Código == conjuntoAAñadir.Código);
                var resultado = true;
                if (conjuntoAReemplazar != null)
                {
                    // The old set is removed through EliminarConjuntoDeSelección, which records
                    // its own entry in this batch, so the removal and the insert are undone
                    // together. If the argument is the very instance already stored, this removes
                    // it and the insert below puts it back, moving it to the new position.
                    EliminarConjuntoDeSelección(conjuntoAReemplazar);
                    resultado = false;
                }

                // The position is clamped against the count after any removal. For example, with 3
                // sets where one is replaced, 2 remain, and posición 5 becomes index 2, the end of
                // the list.
                ConjuntosDeSelección.Insert(Math.Min(posición, ConjuntosDeSelección.Count), conjuntoAAñadir);
                DeshacerRehacer.AñadirElemento(ConjuntosDeSelección, conjuntoAAñadir,
                    string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónAñadido,
                        conjuntoAAñadir.Código), nameof(ReglaDeMedición));
                SeHaModificado = true;
                if (loteExistente)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                return resultado;
            }

            return false;
        }

        /// <summary>
        /// Only ConjuntoDeSelección items are used; other IContenedorDeFiltroBim types are skipped.
        /// A set already in the collection, compared by reference, is passed on as is. Any other
        /// set is cloned into this document first. The returned list holds the instances passed to
        /// the insert, which may be clones, whatever each insert returned. Null or empty input
        /// returns an empty list without opening a batch.
        /// </summary>
        public IEnumerable<IContenedorDeFiltroBim> InsertarConjuntoDeSelección(IEnumerable<IContenedorDeFiltroBim> conjuntosAAñadir, int posición)
        {
            var conjuntosAñadidos = new List<IContenedorDeFiltroBim>();
            if (conjuntosAAñadir != null && conjuntosAAñadir.Any())
            {
                bool loteExistente =
                    DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ConjuntosDeSelecciónAñadidos, nameof(ReglaDeMedición));
                
                foreach (var conjuntoSeleccion in conjuntosAAñadir.OfType<ConjuntoDeSelección>())
                {
                    var conjuntoAAñadir = ConjuntosDeSelección.IndexOf(conjuntoSeleccion) >= 0 ?
                        conjuntoSeleccion : 
                        conjuntoSeleccion.Clonar(this, true);

                    // posición++ advances once per item, so three sets starting at 2 are aimed at
                    // 2, 3 and 4. Each target is then clamped, and a replaced set removed earlier
                    // in the list shifts the later indices.
                    InsertarConjuntoDeSelección(conjuntoAAñadir, posición++);
                    conjuntosAñadidos.Add(conjuntoAAñadir);
                }

                if (loteExistente)
                {
                    DeshacerRehacer.FinalizarLote();
                }
            }
            return conjuntosAñadidos;
        }


        /// <summary>
        /// Returns false without opening a batch when the instance is not in the collection. The
        /// removal is recorded while the set is still in the collection, before it is actually
        /// removed.
        /// </summary>
        public bool EliminarConjuntoDeSelección(ConjuntoDeSelección conjuntoAEliminar)
        {
            if (ConjuntosDeSelección.Contains(conjuntoAEliminar))
            {
                bool loteExistente =
                    DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónEliminado,
                        conjuntoAEliminar.Nombre), nameof(ReglaDeMedición));

                DeshacerRehacer.EliminarElemento(ConjuntosDeSelección, conjuntoAEliminar, String.Format(Resources.MAMBAlibrary_Mementor_Documento_ConjuntoDeSelecciónEliminado, conjuntoAEliminar.Nombre), nameof(ReglaDeMedición));
                ConjuntosDeSelección.Remove(conjuntoAEliminar);
                SeHaModificado = true; 

                if (loteExistente)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes a non-generic IEnumerable and keeps only its ConjuntoDeSelección items. ToList
        /// takes a snapshot first, so removing from ConjuntosDeSelección cannot disturb the
        /// enumeration of the caller's sequence. Returns true when at least one set was removed.
        /// </summary>
        public bool EliminarConjuntoDeSelección(IEnumerable conjuntosAEliminar)
        {
            bool loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ConjuntosDeSelecciónEliminados, nameof(ReglaDeMedición));

            var conjuntos = conjuntosAEliminar.OfType<ConjuntoDeSelección>().ToList();

            var conjuntosEliminados = new List<ConjuntoDeSelección>();
            foreach (var conjunto in conjuntos)
            {
                if (EliminarConjuntoDeSelección(conjunto))
                {
                    conjuntosEliminados.Add(conjunto);
                }
            }

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
            }

            return conjuntosEliminados.Count > 0;
        }

        /// <summary>
        /// Passes a snapshot of the collection so that every set is removed inside one batch. An
        /// empty collection just opens and closes an empty batch.
        /// </summary>
        public void VaciarConjuntosDeSelección()
        {
            EliminarConjuntoDeSelección(ConjuntosDeSelección.ToList());
        }

        #endregion
        #region Métodos para medición

        /// <summary>
        /// Builds a measurement TareaAsíncrona and registers it, but does not start it. With no
        /// argument, it measures the distinct elements that the rules select. The undo batch is
        /// opened now on the calling thread, and the element store is flagged busy before the task
        /// runs. Callback runs whether the task finished, was cancelled or faulted, because
        /// ContinueWith is used without options.
        /// </summary>
        public TareaAsíncrona MedirModelosBim(IEnumerable<ElementoBim> elementosAMedir = null)
        {

            if (elementosAMedir == null)
            {
                // Distinct matters because an element matched by several rules would otherwise be
                // measured once per rule, and each measurement already loops over all of that
                // element's rules.
                elementosAMedir = AlmacénDeElementosBim.ObtenerElementosPorRegla().Distinct();
            }

            var loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ModelosBimMedidos, nameof(ReglaDeMedición));
            
            // The rules post their measurements back to this context.
            var synchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();
            var seEncontróError = false;
            var seCompletóCorrectamente = true;
            // Count() enumerates the sequence here, and Parallel.ForEach enumerates it again, so a
            // lazily built sequence is evaluated twice. The count is the task's total for progress
            // reporting.
            var totalElementos = elementosAMedir.Count();
            var índice = 0;
            var tareaAsíncrona =
                new TareaAsíncrona(this, TipoDeTareaAsíncrona.Medición,
                    Resources.MAMBAlibrary_Tareas_Documento_MediciónDeModelosBim, true,
                    totalElementos);
            tareaAsíncrona.Tarea = new Task(RunAsTask);

            // Set before the task reaches the progress list, so the store is busy from the moment
            // the measurement is queued.
            AlmacénDeElementosBim.ProcesandoAlmacénDeElementosBim = true;
            tareaAsíncrona.Tarea.ContinueWith(Callback);
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaAsíncrona);

            void RunAsTask()
            {
                // Runs on a worker task started by whoever runs the TareaAsíncrona, so the undo
                // batch and the refresh below happen off the calling thread. Elements are measured
                // in parallel, which means GenerarMedición and IncrementarIteraciónActual are
                // called concurrently from several threads.
                Parallel.ForEach(elementosAMedir,
                    (elementoBim, state) =>
                    {
                        // Cancellation is checked once per element. state.Break stops iterations
                        // past this one from starting, while those already running still complete,
                        // so a cancelled run leaves the model partly measured.
                        if (tareaAsíncrona.SeHaSolicitadoCancelación)
                        {
                            seCompletóCorrectamente = false;
                            state.Break();
                            return;
                        }

                        // Each rule that selects the element measures it.
                        foreach (ReglaDeMedición reglaDeMedición in this.AlmacénDeElementosBim.ObtenerReglasPorElemento(elementoBim).OfType<ReglaDeMedición>())
                        {
                            // A rule returning false does not stop the remaining rules for this
                            // element or the other elements.
                            if (!reglaDeMedición.GenerarMedición(elementoBim, synchronizationContext))
                            {
                                seEncontróError = true;
                            }
                        }

                        // Counted once per element, after all its rules have run, so progress
                        // reaches the total only when every element is done.
                        tareaAsíncrona.IncrementarIteraciónActual();
                    });

                // The batch is closed by Callback, and only when this method opened it.
                ControladorDeRefresco?.RefrescarControlesVisuales(false);
            }

            void Callback(Task tarea)
            {
                if (loteExistente)
                {
                    DeshacerRehacer.FinalizarLote();
                }
                // Cleared even when the task faulted, so an exception in a rule does not leave the
                // store marked busy.
                AlmacénDeElementosBim.ProcesandoAlmacénDeElementosBim = false;
                SeHaModificado = true;
            }

            return tareaAsíncrona;
        }

        /// <summary>
        /// Wraps AplicarBancosDePreciosRequeridos in an unstarted TareaAsíncrona of type Medición,
        /// with an empty description and no total, and registers it for progress. Unlike
        /// MedirModelosBim, it opens no undo batch and attaches no continuation.
        /// </summary>
        public TareaAsíncrona CargarYProcesarBancosDePrecios()
        {
            var tareaAsíncrona =
                new TareaAsíncrona(this, TipoDeTareaAsíncrona.Medición, string.Empty, true);
            tareaAsíncrona.Tarea = new Task(RunAsTask);

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaAsíncrona);

            void RunAsTask()
            {
                AplicarBancosDePreciosRequeridos(tareaAsíncrona);
            }
            return tareaAsíncrona;
        }        
        #endregion

        #region Métodos para el control de la descomposición

        /// <summary>
        /// Obtiene la descomposición en la ruta indicada
        /// </summary>
        /// <param name="ruta">Los códigos de concepto en orden desde el padre hasta el hijo</param>
        /// <param name="conceptoDescompuesto">Concepto que debe estar descompuesto en la última posición de la ruta</param>
        /// <param name="resultado">La descomposición que cumple los criterios enviados</param>
        /// <returns>Resultado verdadero en caso de que se haya encontrado una descomposición en la ruta requerida</returns>
        public bool DescomposiciónEnRuta(ColecciónObservableConcurrente<MetadatosDeRuta> ruta, Concepto conceptoDescompuesto, out Descomposición resultado)
        {
            // resultado stays null on every false return. DescomposiciónRaiz must hold at least
            // one line for First() to succeed.
            resultado = null;
            // The walk starts at the first root breakdown line. Each path entry picks the first
            // child whose main (first) code matches. The final match is made by concept
            // identity, not by code.
            var descomposiciónActual = DescomposiciónRaiz.First();

            // For the path A, B, the walk goes from the root concept's child coded A to that
            // concept's child coded B, and then looks among B's children for conceptoDescompuesto.
            // An empty path searches directly among the children of the root line's concept.
            foreach (var códigoDeLaRuta in ruta)
            {
                // The ?. means a concept with no codes yields null and matches no path code that
                // is not null, instead of throwing.
                var descomposiciónPorLaRuta = descomposiciónActual.ConceptoHijo.Descomposición.FirstOrDefault(d => d.ConceptoHijo.Códigos.FirstOrDefault()?.Valor == códigoDeLaRuta.Código);
                if (descomposiciónPorLaRuta == null)
                {
                    return false;
                }
                descomposiciónActual = descomposiciónPorLaRuta;
            }

            resultado = descomposiciónActual.ConceptoHijo.Descomposición.FirstOrDefault(d =>
                d.ConceptoHijo == conceptoDescompuesto);
            return resultado != null;
        }


        /// <summary>
        /// Obtiene la descomposición en la ruta indicada
        /// </summary>
        /// <param name="posiciones">Las posiciones numéricas no relativas de los conceptos en la ruta, siendo la primera 1</param>
        /// <param name="códigoDeConceptoDescompuesto">Código del concepto descompuesto que se busca</param>
        /// <param name="resultado">La descomposición que cumple los criterios enviados</param>
        /// <param name="codigoDeConceptoPadre">Código del concepto que debe tener en última instancia en su lista de códigos el concepto hijo que se busca</param>
        /// <returns>Resultado verdadero en caso de que se haya encontrado una descomposición en la ruta requerida</returns>
        public bool DescomposiciónEnRuta(IList<int> posiciones, string códigoDeConceptoDescompuesto, out Descomposición resultado, string codigoDeConceptoPadre = null)
        {
            // Positions are 1-based at each level. [2, 1] means the second child of the root
            // line's concept, then that child's first child.
            resultado = null;
            // While the document is being built (the BC3 reader) the root breakdown is null, and it is empty in a
            // document with no root chapter (pasted BC3 content).
            if (posiciones == null || posiciones.Count == 0 || string.IsNullOrEmpty(códigoDeConceptoDescompuesto) || !(DescomposiciónRaiz?.Any() ?? false))
            {
                return false;
            }

            var descomposiciónActual = DescomposiciónRaiz[0];

            for(var i = 0; i < posiciones.Count; i++)
            {
                // Only the upper bound is checked. For example, with 3 children, position 4
                // returns false, and position 3 selects index 2.
                if (descomposiciónActual.ConceptoHijo.Descomposición.Count < posiciones[i])
                {
                    return false;
                }
                descomposiciónActual = descomposiciónActual.ConceptoHijo.Descomposición[posiciones[i] - 1];

                // The parent code is tested only at the next-to-last step. For [2, 1, 3], step i =
                // 1 is tested: the concept reached at [2, 1] must carry the code among any of its
                // codes, otherwise the method returns false. With a single position, no i equals
                // Count - 2 (which is -1), so the parent code is never checked.
                if (!string.IsNullOrEmpty(codigoDeConceptoPadre))
                {
                    if (i != posiciones.Count -2)
                    {
                        continue;
                    }
                    if (descomposiciónActual.ConceptoHijo.Códigos.Any(c => c.Valor == codigoDeConceptoPadre))
                    {
                        continue;
                    }

                    return false;
                }
            }

            // The final concept must be decomposed, or simple with Tipo "4". It must also carry
            // the searched code among any of its codes, not only the first one as in the other
            // overload's path matching.
            if (descomposiciónActual.ConceptoHijo.EsDescompuesto ||
                descomposiciónActual.ConceptoHijo.EsSimple && descomposiciónActual.ConceptoHijo.Tipo == "4")
            {
                if (descomposiciónActual.ConceptoHijo.Códigos.Any(c => c.Valor == códigoDeConceptoDescompuesto))
                {
                    resultado = descomposiciónActual;
                }
            }
            return resultado != null;
        }

        /// <summary>
        /// Empties automatic measurements recursively from the first root line, counting affected
        /// breakdown lines and removed measurements through the ref counters, then sets every rule
        /// to NoMedido. Editing in the concept tree is turned off during the work and restored to
        /// its previous value afterwards. Returns true when at least one breakdown was affected.
        /// </summary>
        public bool LimpiarMedicionesDeModelosBim(out int descomposicionesAfectadas, out int medicionesEliminadas)
        {
            var loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_MedicionesAutomáticasVaciadas,
                    nameof(ReglaDeMedición));

            bool seleccionActivada = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos;
            descomposicionesAfectadas = 0;
            medicionesEliminadas = 0;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
            DescomposiciónRaiz.First().VaciarMedicionesAutomáticasRecursivamente(ref descomposicionesAfectadas,
                ref medicionesEliminadas);

            // Runs inside the batch that is still open, so the rules' state change is undone
            // together with the cleared measurements.
            AsignarEstadoDeMediciónAReglas(EstadoDeMedición.NoMedido);

            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = seleccionActivada;

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
                // The visual refresh happens only when FinalizarLote is called here.
                ControladorDeRefresco.RefrescarControlesVisuales(true);
            }
            return descomposicionesAfectadas > 0;
        }

        /// <summary>
        /// Follows the same steps as LimpiarMedicionesDeModelosBim but for manual measurements.
        /// Edit permission is set back to true rather than to its earlier value, rule states are
        /// left untouched, and the undo entry may be labelled afterwards.
        /// </summary>
        public bool VaciarMedicionesManuales(out int descomposicionesAfectadas, out int medicionesEliminadas)
        {
            var loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_MedicionesManualesVaciadas,
                    nameof(ReglaDeMedición));

            // Right after the batch call, the newest undo entry is inspected. The batch counts as
            // new when there is no entry yet, or when the newest entry already has a description.
            var eventoAnterior = DeshacerRehacer.ColecciónDeshacer.FirstOrDefault();
            var esLoteNuevo = eventoAnterior == null || !string.IsNullOrEmpty(eventoAnterior.DescripciónDelEvento);

            descomposicionesAfectadas = 0;
            medicionesEliminadas = 0;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = false;
            DescomposiciónRaiz.First().VaciarMedicionesManualesRecursivamente(ref descomposicionesAfectadas,
                ref medicionesEliminadas);
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.SePermiteEdiciónEnÁrbolDeConceptos = true;
            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
                ControladorDeRefresco.RefrescarControlesVisuales(true);
                var loteNuevo = DeshacerRehacer.ColecciónDeshacer.FirstOrDefault();
                // When the entry on top after closing has no description and the batch was new, it
                // gets the resource text as its description and the measure icon as its icon path.
                if (loteNuevo != null && string.IsNullOrEmpty(loteNuevo.DescripciónDelEvento) && esLoteNuevo)
                {
                    loteNuevo.DescripciónDelEvento = Resources.MAMBAlibrary_Mementor_Documento_MedicionesManualesVaciadas;
                    loteNuevo.RutaDelIcono = "/MAMBA.Library;component/Resources/Iconos/Medir-01.png";
                }
            }
            return descomposicionesAfectadas > 0;
        }

        /// <summary>
        /// Rebuilds parent links from each concept's own breakdown list: a line without
        /// ConceptoPadre gets the owning concept, and each child concept has the owner added to
        /// ConceptosPadre. Existing ConceptoPadre values are kept, and ConceptosPadre is added to
        /// without being cleared. No undo batch is opened.
        /// </summary>
        public void RecalcularPadres()
        {
            foreach (Concepto concepto in Conceptos.ColecciónObservable)
            {
                foreach (Descomposición descomposicion in concepto.Descomposición)
                {
                    if (descomposicion.ConceptoPadre == null)
                    {
                        descomposicion.ConceptoPadre = concepto;
                    }

                    if (descomposicion.ConceptoHijo != null)
                    {
                        descomposicion.ConceptoHijo.ConceptosPadre.Add(concepto);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the measurements that ObtenerMedicionesRecursivamente collects from the first
        /// root line and freezes each one, passing false to Congelar. The freeze state is
        /// recomputed once across the tree only when FinalizarLote is called here. Returns the
        /// number of measurements visited, not the number whose state changed.
        /// </summary>
        public int CongelarMedicionesDeModelosBim()
        {
            var loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_MedicionesAutomáticasCongeladas,
                    nameof(ReglaDeMedición));

            var mediciones = new List<Medición>();
            DescomposiciónRaiz[0].ObtenerMedicionesRecursivamente(ref mediciones);
            foreach (var medición in mediciones)
            {
                medición.Congelar(false);
            }

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
                DescomposiciónRaiz.First().RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
            }
            return mediciones.Count;
        }

        /// <summary>
        /// Mirror of CongelarMedicionesDeModelosBim, calling Descongelar on each gathered
        /// measurement, with the same recomputation rule and return count.
        /// </summary>
        public int DescongelarMedicionesDeModelosBim()
        {
            var loteExistente =
                DeshacerRehacer.ComenzarLote(
                    Resources.MAMBAlibrary_Mementor_Documento_MedicionesAutomáticasDescongeladas, nameof(ReglaDeMedición));

            var mediciones = new List<Medición>();
            DescomposiciónRaiz[0].ObtenerMedicionesRecursivamente(ref mediciones);
            foreach (var medición in mediciones)
            {
                medición.Descongelar(false);
            }

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
                DescomposiciónRaiz.First().RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
            }
            return mediciones.Count;
        }

        /// <summary>
        /// Toggles the measurements of each given breakdown recursively, in input order. The
        /// tree-wide freeze state is recomputed once at the end, only when FinalizarLote is called
        /// here.
        /// </summary>
        public void AlternarCongelarDescongelarMedicionesRecursivamente(
            IEnumerable<Descomposición> descomposicionesACongelar)
        {
            var loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_DescomposicionesCongeladas,
                    nameof(ReglaDeMedición));
            foreach (var descomposición in descomposicionesACongelar)
            {
                descomposición.AlternarCongelarDescongelarMedicionesRecursivamente();
            }

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
                DescomposiciónRaiz[0].RecalcularEstadoDeCongelaciónDeMedicionesRecursivamente();
            }
        }

        /// <summary>
        /// Each breakdown is duplicated by its own ConceptoPadre, which must be set. The new lines
        /// are returned in input order. The batch label is "Copiar/Pegar" when crearCopia is true
        /// and "Duplicar" otherwise.
        /// </summary>
        public IEnumerable<Descomposición> DuplicarDescomposiciones(
            IEnumerable<Descomposición> descomposicionesADuplicar, bool crearCopia)
        {
            var loteExistente =
                DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_DescomposicionesDuplicadas,
                    crearCopia ? "Copiar/Pegar" : "Duplicar");

            var nuevasDescomposiciones = new List<Descomposición>();
            foreach (var descomposición in descomposicionesADuplicar)
            {
                nuevasDescomposiciones.Add(descomposición.ConceptoPadre.DuplicarDescomposición(descomposición, crearCopia));
            }

            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
            }

            return nuevasDescomposiciones;
        }
        #endregion

        #region Métodos genéricos
        /// <summary>
        /// Raises the selection-changed event with the current ObjetoSeleccionado as the new value
        /// and the given earlier value, without changing the selection. Nothing is raised when
        /// there are no subscribers.
        /// </summary>
        public void ForzarActualizaciónDePropiedadesDeSelecciónEnVistaModelo(
            IEnumerable<object> objetoAnterior = null)
        {
            EventoDeCambioDeObjetoSeleccionado?.Invoke(this, new ArgumentosDelEventoDeObjetoModificado(nameof(ObjetoSeleccionado),
                typeof(IEnumerable<object>), objetoAnterior, ObjetoSeleccionado));
        }

        /// <summary>
        /// Follows AncestroParaRutaDeBancoDePrecios up from this document to the top, then scans
        /// from the topmost ancestor downwards. It returns the first holder whose property named
        /// nombreDePropiedad, looked up with valor's runtime type, equals valor. For a chain
        /// Documento, A, B where A and B both match, B is returned. Returns null when none match,
        /// and valor must not be null because its type is read.
        /// </summary>
        public IRutaDeBancoDePrecios ObtenerÚltimoAncestroConPropiedadActivada(string nombreDePropiedad, object valor)
        {
            var jerarquía = new List<IRutaDeBancoDePrecios>();
            IRutaDeBancoDePrecios ancestroActual = this;
            do
            {
                jerarquía.Add(ancestroActual);
                ancestroActual = ancestroActual.AncestroParaRutaDeBancoDePrecios;
            } while (ancestroActual != null);

            for (int i = jerarquía.Count - 1; i >= 0; i--)
            {
                var propiedad = jerarquía[i].GetType().GetProperty(nombreDePropiedad, valor.GetType());
                if (propiedad != null && Equals(propiedad.GetValue(jerarquía[i]), valor))
                {
                    return jerarquía[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns this document's own price bank path when it is set; otherwise it asks the
        /// ancestor, which then resolves the path recursively. The ancestor must exist when the
        /// path is empty.
        /// </summary>
        public string ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente(ElementoBim elementoBim = null)
        {
            if (!string.IsNullOrEmpty(RutaDeBancoDePrecios))
            {
                return RutaDeBancoDePrecios;
            }
            return AncestroParaRutaDeBancoDePrecios.ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente();
        }

        /// <summary>
        /// For each rule, notifies its BIM filter of the new state and passes the state to the
        /// concepts linked to it, all within one batch.
        /// </summary>
        public void AsignarEstadoDeMediciónAReglas(EstadoDeMedición nuevoEstado)
        {
            var loteExistente =
                DeshacerRehacer.ComenzarLote(
                    Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAsignaciónDeEstado, nameof(ReglaDeMedición));
            foreach (var documentoReglaDeMedicion in ReglasDeMedición)
            {
                documentoReglaDeMedicion.FiltroBim.NotificarResultadoDeMedición(nuevoEstado);
                documentoReglaDeMedicion.AsignarEstadoDeMediciónAConceptosVinculados(nuevoEstado);
            }
            if (loteExistente)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }

        #endregion
    }
}
