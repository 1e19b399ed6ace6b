/*
 * Implements bulk operations on the document: it marks measurement rules that yield nothing as
 * unmeasured, deletes rules and labels, copies prices to a new label, writes one property across
 * many objects, exports through a report template, copies chapter structure from another document,
 * and builds the export waste tree. Four of these operations open a batch with
 * DeshacerRehacer.ComenzarLote and close it with FinalizarLote only when that call returned true.
 * The three task-based operations wrap their work in an unstarted Task inside a TareaAsíncrona,
 * register it with the shared InformaciónDeProgreso instance and return it.
 * CalcularResiduosDeExportación fills ResiduosDeConstrucciónYDemolición and
 * ResiduosDeConstrucciónYDemoliciónPorNaturaleza, and AnularResiduosDeExportación clears both.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Interfaces;
using BrivaTo.MAMBA.Utilities.Recursos;

using NLog;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Métodos
        /// <summary>
        /// Sets NoMedido on a rule's BIM filter and on its linked concepts in two passes. The first
        /// pass covers rules of the document that the BIM store does not return. The second covers
        /// store rules not in error that either have no linked concepts or link a simple concept
        /// with no matching stored element. Any rule that matches neither pass keeps its current
        /// state.
        /// </summary>
        public void AsignarEstadoDeMediciónAReglasNoUsadas()
        {
            // ComenzarLote reports whether it began a batch, and that flag decides the
            // FinalizarLote call at the end, so all state changes below fall between the two
            // calls.
            var loteComenzado = DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_ReglaDeMediciónAsignaciónDeEstado, nameof(AsignarEstadoDeMediciónAReglasNoUsadas));

            #region Establecer las reglas sin elementos BIM vinculados como NoMedidos
            // Except compares the rules as IContenedorDeFiltroBim and also drops duplicates.
            // OfType then keeps only ReglaDeMedición, so any other filter container in the list is
            // skipped.
            foreach (var regla in ReglasDeMedición.Except<IContenedorDeFiltroBim>(AlmacénDeElementosBim.ObtenerReglas()).OfType<ReglaDeMedición>())
            {
                regla.FiltroBim.NotificarResultadoDeMedición(EstadoDeMedición.NoMedido);
                regla.AsignarEstadoDeMediciónAConceptosVinculados(EstadoDeMedición.NoMedido);
            }
            #endregion
            #region Establecer las reglas sin elementos BIM aplicables como NoMedidos (no se deben incluir las reglas con errores)
            foreach (var regla in AlmacénDeElementosBim.ObtenerReglas().OfType<ReglaDeMedición>())
            {
                // Rules already marked MedidoConErrores are skipped whole, so an error state is
                // never replaced by NoMedido here.
                if (regla.FiltroBim.ResultadoDeMedición != EstadoDeMedición.MedidoConErrores)
                {
                    // A store rule with no linked concepts has nothing to receive a measurement,
                    // so it is marked unmeasured at once.
                    if (!regla.ConceptosVinculados.Any())
                    {
                        regla.FiltroBim.NotificarResultadoDeMedición(EstadoDeMedición.NoMedido);
                        regla.AsignarEstadoDeMediciónAConceptosVinculados(EstadoDeMedición.NoMedido);
                    }
                    else if (regla.ConceptosVinculados.Any(x => Conceptos.IntentarObtenerConcepto(x.CódigoDeConcepto, out Concepto conceptoVinculado) && conceptoVinculado.EsSimple)
                             && !AlmacénDeElementosBim.ObtenerElementosPorConceptoVinculado(regla.ConceptosVinculados).Any())
                    {
                        // This branch is reached when at least one linked code resolves through
                        // Conceptos to a simple concept while the store returns no element for the
                        // rule's linked concepts. A code that resolves to no concept counts as not
                        // simple, and a rule whose linked concepts are all non-simple is left
                        // alone. The warning records the rule's code, its count of matching
                        // elements and its number of linked concepts, and attaches the rule itself
                        // as a property.
                        Registro.Warn(new LogEventInfo
                        {
                            Message = string.Format(Resources.MAMBAlibrary_Logger_Documento_AdvertenciaReglaMuyRestringida, regla.Código,
                                                                 regla.NúmeroElementosBimQueCumplenLasCondiciones, regla.ConceptosVinculados.Count),
                            Properties = {{nameof(ReglaDeMedición), regla}}
                        });
                        regla.FiltroBim.NotificarResultadoDeMedición(EstadoDeMedición.NoMedido);
                        regla.AsignarEstadoDeMediciónAConceptosVinculados(EstadoDeMedición.NoMedido);
                    }
                }
            }
            #endregion

            if (loteComenzado)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }
        /// <summary>
        /// Removes the selected measurement rules and identification labels, and returns a task
        /// that has not yet started. Objects of any other type are left untouched.
        /// </summary>
        public TareaAsíncrona EliminarObjetos(IEnumerable<object> objetosSeleccionados)
        {
            // The progress total counts every selected object. objetosSeleccionados is enumerated
            // several times (here, in the batch name and in each OfType), so a lazy sequence is
            // evaluated again each time.
            var tareaEliminación = new TareaAsíncrona(this, TipoDeTareaAsíncrona.InterfazDeUsuario, Resources.MAMBAlibrary_Mementor_Documento_EliminaciónDeObjetos, false, iteracionesTotales: objetosSeleccionados.Count());
            tareaEliminación.Tarea = new Task(() =>
            {
                #region Deshacer/rehacer
                // Unlike DuplicarPrecios, the batch is opened inside the task itself, so nothing
                // is batched until the task runs.
                var loteComenzado = DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_EliminarObjetos, objetosSeleccionados.Count()), nameof(EliminarObjetos));
                #endregion
                #region Reglas
                // ToArray takes a snapshot first, so removing from ReglasDeMedición cannot disturb
                // this loop even if the selection is a live view of that collection.
                foreach (var regla in objetosSeleccionados.OfType<ReglaDeMedición>().ToArray())
                {
                    tareaEliminación.IncrementarIteraciónActual();

                    // The rule is unlinked from the BIM store before it leaves ReglasDeMedición,
                    // so the store holds no link to a rule the document has dropped.
                    AlmacénDeElementosBim.DesvincularReglaDelAlmacén(regla);

                    ReglasDeMedición.Remove(regla);
                }
                #endregion
                #region Rótulos de identificación
                // The labels are snapshotted with ToArray for the same reason as the rules above.
                foreach (var rótulo in objetosSeleccionados.OfType<RótuloDeIdentificación>().ToArray())
                {
                    tareaEliminación.IncrementarIteraciónActual();

                    DatosGenerales.RótulosDeIdentificación.Remove(rótulo);
                }
                #endregion

                if (loteComenzado)
                {
                    DeshacerRehacer.FinalizarLote();
                }
            });
            // Registration hands the task to the shared progress instance; this method never calls
            // Start on it.
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaEliminación);

            return tareaEliminación;
        }
        /// <summary>
        /// Copies each concept's price under a source label into a newly added label. For example,
        /// with labels A (selected) and B, DuplicarPrecios("C") adds label C, posts one copy per
        /// concept of its price under A into C dated today, and then selects A again.
        /// </summary>
        public TareaAsíncrona DuplicarPrecios(string nombreDeNuevoRótulo = null, RótuloDeIdentificación rótuloADuplicar = null)
        {
            if (string.IsNullOrEmpty(nombreDeNuevoRótulo))
            {
                // Without a name, the new label is named after the current local time, formatted
                // with Formateo.FormatoMáscara.
                nombreDeNuevoRótulo = DateTime.Now.ToString(Formateo.FormatoMáscara);
            }

            var loteComenzado = DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_PreciosDuplicados, nombreDeNuevoRótulo), nameof(DuplicarPrecios));
            // The concept count is read before the task runs and sizes the progress total, which
            // gets one iteration per concept.
            var contadorDeConceptos = Conceptos.ColecciónObservable.Count;
            // When there is no current context, the base SynchronizationContext is used; its Post
            // queues each callback to the thread pool.
            var contextoDeSincronización = SynchronizationContext.Current ?? new SynchronizationContext();
            #region Obtenemos el rótulo al que se pasarán los precios duplicados
            // With no labels at all, a source label named from the resource text is created, and
            // any rótuloADuplicar passed in is ignored. With labels but no argument, the selected
            // label becomes the source.
            if (!DatosGenerales.RótulosDeIdentificación.Any())
            {
                rótuloADuplicar = DatosGenerales.AñadirRótuloDeIdentificación(Resources.MAMBAlibrary_General_Documento_EstadoOriginal, out _);
            }
            else if (rótuloADuplicar == null)
            {
                rótuloADuplicar = RótuloDeIdentificaciónSeleccionado;
            }

            // Both the source and destination labels are created on the calling thread, before the
            // task exists.
            var rótuloDeIdentificaciónDestino = DatosGenerales.AñadirRótuloDeIdentificación(nombreDeNuevoRótulo, out _);
            #endregion

            var lotePrecios = new TareaAsíncrona(this, TipoDeTareaAsíncrona.Precios, Resources.MAMBAlibrary_Tareas_Documento_DuplicadoDePrecios, false, iteracionesTotales: contadorDeConceptos);
            lotePrecios.Tarea = new Task(() =>
            {
                foreach (Concepto concepto in Conceptos.ColecciónObservable)
                {
                    // Each copy is posted to the captured context instead of running on the task
                    // thread, so concepts are changed wherever that context runs its callbacks.
                    // The progress advance on the next line can therefore run ahead of the copies
                    // themselves. Since C# 5 a foreach variable is new on each pass, so each
                    // posted callback keeps its own concept. A concept with no price under the
                    // source label (a chapter, under any label but the first) copies the zero it shows.
                    contextoDeSincronización?.Post(_ => concepto.AñadirPrecio(rótuloDeIdentificaciónDestino, concepto.PrecioAsociadoARótulo(rótuloADuplicar), DateTime.Today, false), null);
                    lotePrecios.IncrementarIteraciónActual();
                }

                // Runs on the task thread once every copy has been posted, and selects the source
                // label again.
                RótuloDeIdentificaciónSeleccionado = rótuloADuplicar;

                // The batch opened on the calling thread is closed only here, inside the task, so
                // it stays open from the call until the task finishes its loop.
                if (loteComenzado)
                {
                    DeshacerRehacer.FinalizarLote();
                }
            });
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(lotePrecios);

            return lotePrecios;
        }
        /// <summary>
        /// Writes valorAEscribir to the property named nombreDePropiedad on each object through
        /// CambiarValoresDePropiedadesEnObjetos, as a task. A null or empty name returns null and
        /// registers no task.
        /// </summary>
        public TareaAsíncrona CambiarPropiedadAObjetos(IEnumerable<object> colecciónDeObjetos, string nombreDePropiedad, object valorAEscribir)
        {
            if (!string.IsNullOrEmpty(nombreDePropiedad))
            {
                // The properties are written on the captured context, through Send.
                var contextoDeSincronización = SynchronizationContext.Current ?? new SynchronizationContext();
                // colecciónDeObjetos is enumerated once here for the progress total and again
                // later by the writer.
                var tareaModificarPropiedades = new TareaAsíncrona(this, TipoDeTareaAsíncrona.InterfazDeUsuario, Resources.MAMBAlibrary_Tareas_Documento_ModificadoDePropiedadesDeObjetos, false, iteracionesTotales: colecciónDeObjetos.Count());
                tareaModificarPropiedades.Tarea = new Task(() =>
                                                           {
                                                               // The path, the objects and the progress task are what
                                                               // CambiarValoresDePropiedadesEnObjetos works on.
                                                               PropiedadModificada = nombreDePropiedad;
                                                               OrigenesDeModificacion = colecciónDeObjetos;
                                                               BarraDeProgreso = tareaModificarPropiedades;
                                                               // Send blocks the task thread until the writes
                                                               // finish on the context, so the task does not
                                                               // complete before them. The three shared properties
                                                               // set just above must be assigned first, because the
                                                               // writer reads them.
                                                               contextoDeSincronización.Send(_ => CambiarValoresDePropiedadesEnObjetos(valorAEscribir), null);
                                                           });
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaModificarPropiedades);
                return tareaModificarPropiedades;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Exports through the template. The result comes only from the out flag of
        /// ObtenerFlujoDeDocumento, and the trailing true is passed as given.
        /// </summary>
        public bool ExportarAWord(PlantillaDeInforme plantilla, string fuentePersonalizada, string rutaDeArchivo)
        {
            plantilla.ObtenerFlujoDeDocumento(this, out bool resultado, fuentePersonalizada, rutaDeArchivo, true);
            return resultado;
        }
        /// <summary>
        /// Replaces this document's chapter structure with the one built from another document's
        /// path metadata, then has every rule push path metadata to its linked concepts, all in one
        /// batch.
        /// </summary>
        public void GenerarMetadatosDeRutaDesdeEstructuraDeCapítulosDeOtroDocumento(Documento documentoDeDondeObtenerEstructuraDeCapítulos)
        {
            var loteComenzado = DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_MetadatosDeRutaClonadosDesdeCapítulos, nameof(GenerarMetadatosDeRutaDesdeEstructuraDeCapítulosDeOtroDocumento));
            MetadatosDeRuta metadatosDeRuta = documentoDeDondeObtenerEstructuraDeCapítulos.ObtenerMetadatosDeRuta();
            // The structure is replaced before the rule loop below, so the rules work against the
            // new chapters.
            EstructuraDeCapítulos.ReemplazarEstructuraDeCapítulos(metadatosDeRuta, this);

            #region Asignar metadatos de ruta a los conceptos vinculados
            foreach (var regla in ReglasDeMedición)
            {
                regla.AsignarMetadatosDeRutaAConceptosVinculados(null);
            }
            #endregion

            if (loteComenzado)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }
        /// <summary>
        /// Builds the export waste tree in four steps. First it gathers per-code values from the
        /// chapter tree. Next it turns each code into a ResiduoDeExportación with its matching
        /// concepts. Then it groups these by code prefix into the construction and demolition tree,
        /// and finally groups them again into seven material groups. Each group filters the same
        /// bag, so a residue whose code meets several filters appears in each of those groups.
        /// </summary>
        public void CalcularResiduosDeExportación()
        {
            // Keyed by residue code; for each entry, the first two elements of its array are
            // passed to the residue constructor.
            var diccionarioClaveCódigoResiduos = new ConcurrentDictionary<string, decimal[]>();
            ConcurrentBag<ResiduoDeExportación> bolsaDeResiduosConcurrentes = new ConcurrentBag<ResiduoDeExportación>();

            // FirstOrDefault gives null when no technical information of that type exists, and
            // that null is passed on as is.
            InformaciónTécnica informaciónTécnicaYTasa27 = DatosGenerales.InformacionesTécnicas.FirstOrDefault(x => x.TipoDeInformaciónTécnica == TipoDeInformaciónTécnica.Yacimiento);
            InformaciónTécnica informaciónTécnicaYTasa27bis = DatosGenerales.InformacionesTécnicas.FirstOrDefault(x => x.TipoDeInformaciónTécnica == TipoDeInformaciónTécnica.YacimientoFalso);
            // The walk starts at the root chapter and fills the dictionary passed by ref, with
            // Decimal.One as its last argument.
            Conceptos.CapítuloRaiz.CalcularResiduosAgrupadosPorCódigoRecursivamente(informaciónTécnicaYTasa27, informaciónTécnicaYTasa27bis, ref diccionarioClaveCódigoResiduos, null, Decimal.One);

            // Both branches build the same residues and differ only in threading. The parallel one
            // is chosen when the machine's core count reaches the configured minimum.
            if (Environment.ProcessorCount >= ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(diccionarioClaveCódigoResiduos, (keyValulePair) =>
                {
                    // The key, cleaned with the RegexLimpiarBordes pattern, becomes the residue's
                    // CódigoLer.
                    var nuevoResiduo = new ResiduoDeExportación (this, NivelDeResiduo.Desconocido, Regex.Replace(keyValulePair.Key, Patrones.RegexLimpiarBordes, string.Empty),
                                                                 null, keyValulePair.Value[0], keyValulePair.Value[1], null);
                    // A concept joins when the first 8 characters of any of its codes equal this
                    // residue's code, or when it has exactly one code equal to it. Every code in
                    // that list must be at least 8 characters long, or Substring throws; in the
                    // parallel branch that arrives wrapped in an AggregateException.
                    nuevoResiduo.AñadirConceptos(Conceptos.ColecciónObservable.Where(x => x.CódigosResiduoDesdeRama30y31.Any(y => y.Substring(0, 8) == nuevoResiduo.CódigoLer) ||
                                                                                          (x.CódigosResiduoDesdeRama30y31.Count == 1 && x.CódigosResiduoDesdeRama30y31[0] == nuevoResiduo.CódigoLer)));
                    // ConcurrentBag accepts adds from parallel iterations, but its enumeration
                    // order is unspecified, so the order of children in the groups below can
                    // differ from run to run.
                    bolsaDeResiduosConcurrentes.Add(nuevoResiduo);
                });
            }
            else
            {
                //Mono hilo:
                foreach (var keyValuePair in diccionarioClaveCódigoResiduos)
                {
                    var nuevoResiduo = new ResiduoDeExportación (this, NivelDeResiduo.Desconocido, Regex.Replace(keyValuePair.Key, Patrones.RegexLimpiarBordes, string.Empty),
                                                                 null, keyValuePair.Value[0], keyValuePair.Value[1], null);
                    nuevoResiduo.AñadirConceptos(Conceptos.ColecciónObservable.Where(x => x.CódigosResiduoDesdeRama30y31.Any(y => y.Substring(0, 8) == nuevoResiduo.CódigoLer) ||
                                                                                          (x.CódigosResiduoDesdeRama30y31.Count == 1 && x.CódigosResiduoDesdeRama30y31[0] == nuevoResiduo.CódigoLer)));
                    bolsaDeResiduosConcurrentes.Add(nuevoResiduo);
                }
            }

            // These level-II groups select residues by the start of CódigoLer. StartsWith without
            // a comparison argument is culture-sensitive, while the stone group below compares
            // ordinally.
            ResiduoDeExportación rcdEnvases
                = new ResiduoDeExportación (this, NivelDeResiduo.II, string.Empty, Resources.MAMBAlibrary_General_CualquierClase_ResiduosDeEnvases, 0, 0,
                                            bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.StartsWith("12")).ToList(), 0);
            ResiduoDeExportación rcdNoPétreos
                = new ResiduoDeExportación (this, NivelDeResiduo.II, string.Empty, Resources.MAMBAlibrary_General_CualquierClase_RcdNoPétreos, 0, 0,
                                            bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.StartsWith("01")).ToList(), 0);
            ResiduoDeExportación rcdPétreos
                = new ResiduoDeExportación (this, NivelDeResiduo.II, string.Empty, Resources.MAMBAlibrary_General_CualquierClase_RcdPétreos, 0, 0,
                                            bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.StartsWith("17 01", StringComparison.Ordinal)).ToList(), 0);
            // Selects codes at least 8 characters long whose character at index 7 equals entry 14
            // of CaracteresCódigoEuropeoResiduos; the length test guards ElementAt.
            ResiduoDeExportación rcdPeligrosos
                = new ResiduoDeExportación (this, NivelDeResiduo.II, string.Empty, Resources.MAMBAlibrary_General_CualquierClase_RcdPeligrosos, 0, 0,
                                            bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[14]).ToList(), 0);
            // Only the part before the first underscore is compared, on its first 8 characters,
            // and that part must have at least 8 characters or Substring throws.
            ResiduoDeExportación rcdTierras
                = new ResiduoDeExportación (this, NivelDeResiduo.I, string.Empty, Resources.MAMBAlibrary_General_CualquierClase_RcdTierras, 0, 0,
                                            bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Split('_')[0].Substring(0, 8) == "17 05 04").ToList(), 0);
            // Takes the four groups above as its children instead of residues from the bag, which
            // gives a three-level tree: root, then rcdTierras and rcdOtros, then those four
            // groups.
            ResiduoDeExportación rcdOtros = new ResiduoDeExportación (this, NivelDeResiduo.II, string.Empty, Resources.MAMBAlibrary_General_CualquierClase_RcdOtros, 0, 0,
                                                                 new List<ResiduoDeExportación> {rcdEnvases, rcdNoPétreos, rcdPétreos, rcdPeligrosos}, 0);
            // Root of the tree at level Ambos, and the only group in it given an abbreviation.
            ResiduosDeConstrucciónYDemolición = new ResiduoDeExportación (this, NivelDeResiduo.Ambos, Resources.MAMBAlibrary_General_CualquierClase_RcdAbreviatura,
                                                                          Resources.MAMBAlibrary_General_CualquierClase_Rcd, 0, 0,
                                                                          new List<ResiduoDeExportación> {rcdTierras, rcdOtros}, 0);

            // The capacity of 7 matches the seven groups listed. Each group tests a 7-character
            // prefix plus the character at index 7, and the code must be at least 8 characters
            // long.
            ResiduosDeConstrucciónYDemoliciónPorNaturaleza = new List<ResiduoDeExportación>(7)
                                                             {
                                                                 new ResiduoDeExportación (this, NivelDeResiduo.II, Resources.MAMBAlibrary_General_CualquierClase_HormigonesAbreviatura,
                                                                                           Resources.MAMBAlibrary_General_CualquierClase_Hormigones, 0, 0,
                                                                                           bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.Substring(0, 7) == "17 01 0" &&
                                                                                                                                   x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[0]).ToList(), 80000),
                                                                 new ResiduoDeExportación (this, NivelDeResiduo.II, Resources.MAMBAlibrary_General_CualquierClase_CerámicosAbreviatura,
                                                                                           Resources.MAMBAlibrary_General_CualquierClase_Cerámicos, 0, 0,
                                                                                           bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.Substring(0, 7) == "17 01 0" &&
                                                                                                                                   x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[3]).ToList(), 40000),
                                                                 new ResiduoDeExportación (this, NivelDeResiduo.II, Resources.MAMBAlibrary_General_CualquierClase_MetalesAbreviatura,
                                                                                           Resources.MAMBAlibrary_General_CualquierClase_Metales, 0, 0,
                                                                                           bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.Substring(0, 7) == "17 04 0" &&
                                                                                                                                   x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[2]).ToList(), 2000),
                                                                 new ResiduoDeExportación (this, NivelDeResiduo.II, Resources.MAMBAlibrary_General_CualquierClase_MaderasAbreviatura,
                                                                                           Resources.MAMBAlibrary_General_CualquierClase_Maderas, 0, 0,
                                                                                           bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.Substring(0, 7) == "17 04 0" &&
                                                                                                                                   x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[1]).ToList(), 1000),
                                                                 new ResiduoDeExportación (this, NivelDeResiduo.II, Resources.MAMBAlibrary_General_CualquierClase_VidriosAbreviatura,
                                                                                           Resources.MAMBAlibrary_General_CualquierClase_Vidrios, 0, 0,
                                                                                           bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.Substring(0, 7) == "17 02 0" &&
                                                                                                                                   x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[0]).ToList(), 1000),
                                                                 new ResiduoDeExportación (this, NivelDeResiduo.II, Resources.MAMBAlibrary_General_CualquierClase_PlásticosAbreviatura,
                                                                                           Resources.MAMBAlibrary_General_CualquierClase_Plásticos, 0, 0,
                                                                                           bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.Substring(0, 7) == "17 02 0" &&
                                                                                                                                   x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[1]).ToList(), 500),
                                                                 new ResiduoDeExportación (this, NivelDeResiduo.II, Resources.MAMBAlibrary_General_CualquierClase_PapelesAbreviatura,
                                                                                           Resources.MAMBAlibrary_General_CualquierClase_Papeles, 0, 0,
                                                                                           bolsaDeResiduosConcurrentes.Where(x => x.CódigoLer.Length >= 8 && x.CódigoLer.Substring(0, 7) == "20 01 0" &&
                                                                                                                                   x.CódigoLer.ElementAt(7) == Patrones.CaracteresCódigoEuropeoResiduos[8]).ToList(), 500)
                                                             };
        }
        /// <summary>
        /// Clears both results of CalcularResiduosDeExportación; calling that method again rebuilds
        /// them from scratch.
        /// </summary>
        public void AnularResiduosDeExportación()
        {
            ResiduosDeConstrucciónYDemolición = null;
            ResiduosDeConstrucciónYDemoliciónPorNaturaleza = null;
        }
        #endregion
    }
}
