/*
 * Adds and removes a document's technical information, parametric lines and specification types,
 * and records each change in the document's undo/redo history (DeshacerRehacer) while setting
 * Documento.SeHaModificado. Parametric lines live in LíneasParamétricas. Its CollectionChanged
 * handler and each line's value-change event both lead to GenerarSentenciasParamétricas, which
 * rebuilds SentenciasParamétricas and then Parámetros. Bulk edits detach the CollectionChanged
 * handler while they work, so that rebuild runs once at the end instead of once per item. Most
 * editing methods open an undo batch with ComenzarLote, record each change as it is made, and
 * close the batch only when their own ComenzarLote call returned true.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using NLog;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class DatosGenerales : NotificaciónAVistas, ILíneasParamétricas
    {
        #region Métodos

        #region Información técnica

        /// <summary>
        /// Añade la masa como información técnica.
        /// </summary>
        /// <returns>La información técnica añadida.</returns>
        public InformaciónTécnica AñadirMasa()
            => AñadirInformaciónTécnica(
                "MSS",
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Masa,
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_MasaDescripción,
                "kg" + Documento.DefinitionSeparatorCharacter + "UD");

        /// <summary>
        /// Añade el volumen como información técnica.
        /// </summary>
        /// <returns>La información técnica añadida.</returns>
        public InformaciónTécnica AñadirVolumen()
            => AñadirInformaciónTécnica(
                "VOL",
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Volumen,
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_VolumenDescripción,
                "m3" + Documento.DefinitionSeparatorCharacter + "UD");

        /// <summary>
        /// Añade las emisiones de CO2 como información técnica.
        /// </summary>
        /// <returns>La información técnica añadida.</returns>
        public InformaciónTécnica AñadirEmisiones()
            => AñadirInformaciónTécnica(
                "EMIS",
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_EmisiónDeCO2,
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_EmisiónDeCO2Descripción,
                "kg" + Documento.DefinitionSeparatorCharacter + " CO2");

        /// <summary>
        /// Añade el coste energético como información técnica.
        /// </summary>
        /// <returns>La información técnica añadida.</returns>
        public InformaciónTécnica AñadirCosteEnergético()
            => AñadirInformaciónTécnica(
                "COST ENE",
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CosteEnergético,
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_CosteEnergéticoDescripción,
                "kWh" + Documento.DefinitionSeparatorCharacter + "UD");

        /// <summary>
        /// Adds the geolocation technical information and also adds a fixed pair of values to the
        /// root chapter through AñadirUbicación. Both steps share one undo batch, so a single undo
        /// reverts both.
        /// </summary>
        public InformaciónTécnica AñadirGeolocalización()
        {
            // The batch is opened before either change, so that the technical information and the
            // root chapter's entry are grouped in the history.
            bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_InformaciónTécnicaAñadida, "LAT,LON"));

            var geolocalización =
                AñadirInformaciónTécnica(
                "LON,LAT",
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_Geolocalización,
                Resources.MAMBAlibrary_Constantes_TiposDeInformacionesTécnicas_GeolocalizaciónDescripción,
                "º");

            // The values passed here are fixed literals, so every call adds the same pair to the
            // root chapter.
            Documento.Conceptos.CapítuloRaiz.AñadirUbicación(37.983739, -1.132376);
            
            // The batch is closed only when this call opened it. If ComenzarLote returned false,
            // closing is left to whoever holds the open batch.
            if (seHizoUnLote)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }

            return geolocalización;
        }

        /// <summary>
        /// Elimina la información técnica indicada si los datos son correctos
        /// </summary>
        /// <param name="informaciónTécnicaAEliminar">Información técnica a eliminar</param>
        /// <returns>True si la información técnica es eliminada.</returns>
        public bool EliminarInformaciónTécnica(InformaciónTécnica informaciónTécnicaAEliminar, out int númeroDeConceptosModificados)
        {
            // The method returns false, with the out count set to 0, when the argument is null or
            // does not belong to this document's InformacionesTécnicas. The out parameter must be
            // assigned on every path, which is why the failure branch sets it explicitly.
            var itAEliminar = informaciónTécnicaAEliminar;

            if (itAEliminar == null || !InformacionesTécnicas.Contains(itAEliminar))
            {
                númeroDeConceptosModificados = 0;
                return false;
            }

            bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_InformaciónTécnicaEliminada, itAEliminar.CódigoIT));
            // The out count is the number of concepts that used this information before removal.
            // For example, if three concepts carried it, the method reports 3 even though the set
            // is emptied afterwards.
            ConcurrentCollections.ConcurrentHashSet<Concepto> conceptos = itAEliminar.Conceptos();
            númeroDeConceptosModificados = conceptos.Count;

            // The loop walks backwards by index because removing a pair from a concept can shrink
            // the set that Conceptos() returned while the loop is still running.
            for (int i = conceptos.Count - 1; i >= 0; i--)
            {
                var concepto = conceptos.ElementAt(i);
                // First throws if a concept in the set holds no pair for this information. Every
                // concept returned by Conceptos() is therefore expected to carry exactly such a
                // pair.
                var par = concepto.ParesDeDatosDeInformaciónTécnica.First(c => itAEliminar.Equals(c.InformaciónTécnica));

                concepto.EliminarParDeInformaciónTécnica(par);
            }

            // The removal is recorded in the undo history before the item leaves the collection,
            // so the history captures it while it is still present.
            Documento.DeshacerRehacer.EliminarElemento(
                InformacionesTécnicas,
                itAEliminar,
                string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_InformaciónTécnicaEliminada, itAEliminar.CódigoIT));

            InformacionesTécnicas.Remove(itAEliminar);
            Documento.SeHaModificado = true;

            if (seHizoUnLote)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }

            // Every key of UnidadesDeInformacionesTécnicas is raised as a property-change name,
            // which lets views bound to any per-unit property refresh after the removal.
            NotificarAVistaCambioEnLaPropiedad(UnidadesDeInformacionesTécnicas.Keys.ToArray());
            // The selected concept may have lost a pair, so its pair list is refreshed. The
            // null-conditional skips this step when no concept is selected.
            Documento.ConceptoSeleccionado?.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.ParesDeDatosDeInformaciónTécnica));

            return true;
        }

        /// <summary>
        /// Quita todas las informaciones técnicas de los conceptos del documento sin eliminarlas del documento.
        /// </summary>
        /// <param name="contextoDeLaIU">Contexto de la IU anterior</param>
        public void VaciarInformacionesTécnicas(SynchronizationContext contextoDeLaIU)
        {
            // The undo batch is opened here on the calling thread but closed inside the task body.
            // This keeps the whole clearing operation grouped once the task finishes.
            bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_DatosGenerales_InformacionesTécnicasVaciadas);


            // The progress total is the number of technical informations, including ones no
            // concept uses. The informations themselves stay in InformacionesTécnicas; only the
            // pairs on the concepts are removed.
            TareaAsíncrona tareaAsíncrona = new TareaAsíncrona(
                Documento,
                tipoDeTarea: TipoDeTareaAsíncrona.Limpieza,
                descripción: Resources.MAMBAlibrary_Mementor_DatosGenerales_InformacionesTécnicasVaciadas,
                mostrarBotónDeCancelación: true,
                iteracionesTotales: InformacionesTécnicas.Count);

            // The Task is created but not started here. It is handed to the shared
            // progress-information instance, which is responsible for running it.
            tareaAsíncrona.Tarea = new Task(() =>
            {
                // Informations with no concepts are skipped. For each remaining one, the pairs are
                // removed in reverse index order, just as EliminarInformaciónTécnica does for a
                // single information.
                foreach (var infoTécnica in InformacionesTécnicas.Where(c => c.Conceptos().Count > 0))
                {
                    ConcurrentCollections.ConcurrentHashSet<Concepto> conceptos = infoTécnica.Conceptos();

                    for (int i = conceptos.Count - 1; i >= 0; i--)
                    {
                        var concepto = conceptos.ElementAt(i);
                        var par = concepto.ParesDeDatosDeInformaciónTécnica.First(c => infoTécnica.Equals(c.InformaciónTécnica));

                        concepto.EliminarParDeInformaciónTécnica(par);
                    }
                }

                // The batch is closed at the end of the task body, after all pairs have been
                // removed.
                if (seHizoUnLote)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }
            });

            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaAsíncrona);
        }

        #endregion Información técnica

        #region Líneas paramétricas

        /// <summary>
        /// Inserts only an element that is not already in the list, and only at an existing index
        /// from 0 to Count-1. An empty list, or a position equal to Count, leaves the collection
        /// unchanged.
        /// </summary>
        public void InsertarLíneaParamétrica(LíneaParamétrica elementoAInsertar, int posición)
        {
            if (!LíneasParamétricas.Contains(elementoAInsertar) && posición > -1 && posición < LíneasParamétricas.Count && posición != LíneasParamétricas.IndexOf(elementoAInsertar))
            {
                // No handler is attached to the new line here. Subscribing to its value changes
                // and rebuilding the sentences depend on the CollectionChanged handler reacting to
                // this Insert.
                LíneasParamétricas.Insert(posición, elementoAInsertar);

                Documento.DeshacerRehacer.AñadirElemento(
                    LíneasParamétricas,
                    elementoAInsertar,
                    string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaInsertada, posición));

                Documento.SeHaModificado = true;
            }
        }

        /// <summary>
        /// Inserta la colección de cadenas indicada en la posición indicada del documento.
        /// </summary>
        /// <param name="colecciónDeCadenas">Líneas paramétricas (cadenas de caracteres) a añadir</param>
        /// <param name="posición">Posición a insertar las líneas paramétricas</param>
        /// <returns>Colección de líneas paramétricas.</returns>
        public IList<LíneaParamétrica> InsertarLíneasParamétricas(IEnumerable<string> colecciónDeCadenas, int posición)
        {
            // Returns null when the input has no strings. In that case the collection and the undo
            // history are left untouched.
            IList<LíneaParamétrica> líneasParamétricasAñadidas = null;

            if (colecciónDeCadenas.Any())
            {
                // The label is built from the number of strings and a plural suffix. For example,
                // two strings at position 5 give the suffix "s", the count 2 and the position 5.
                bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasInsertadas, colecciónDeCadenas.Count() > 1 ? "s" : string.Empty, colecciónDeCadenas.Count(), posición));

                líneasParamétricasAñadidas = colecciónDeCadenas.Select(líneaTxt => new LíneaParamétrica(this, líneaTxt)).ToList();

                // The CollectionChanged handler is detached during the loop, so the sentences are
                // not rebuilt once per inserted line. That is why the value-change event is
                // subscribed by hand below.
                LíneasParamétricas.CollectionChanged -= LíneasParamétricas_CollectionChanged;

                foreach (var líneaParamétrica in líneasParamétricasAñadidas)
                {
                    // The lines are inserted at consecutive indexes in input order. For example,
                    // three strings at position 5 end up at indexes 5, 6 and 7, and posición - 1
                    // in the undo label is the index just used.
                    LíneasParamétricas.Insert(posición++, líneaParamétrica);
                    líneaParamétrica.EventoDeCambioDeValor += LíneaParamétrica_EventoDeCambioDeValor;

                    Documento.DeshacerRehacer.AñadirElemento(
                        LíneasParamétricas,
                        líneaParamétrica,
                        string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasInsertadas, colecciónDeCadenas.Count() > 1 ? "s" : string.Empty, colecciónDeCadenas.Count(), posición - 1));
                }
                // The handler is reattached only after all insertions, so that the single
                // GenerarSentenciasParamétricas call below does the rebuild once.
                LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;

                Documento.SeHaModificado = true;

                if (seHizoUnLote)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }

                GenerarSentenciasParamétricas();
            }

            return líneasParamétricasAñadidas;
        }

        /// <summary>
        /// A null, negative or out-of-range position appends the line at the end. For example, with
        /// 4 lines and a position of 7, the new line goes to index 4. An empty line is created when
        /// no content is given.
        /// </summary>
        public void AñadirLíneaParamétrica(int? posición = null, string contenido = "")
        {
            int pos;
            if ((posición == null) || (posición.Value <= -1) || (posición.Value >= LíneasParamétricas.Count))
                pos = LíneasParamétricas.Count;
            else
                pos = posición.Value;

            LíneaParamétrica líneParamétrica = new LíneaParamétrica(this, contenido);

            bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaAñadida);

            // The Insert runs with the CollectionChanged handler in whatever state it is in, so
            // any value-change subscription and sentence rebuild come from that handler.
            LíneasParamétricas.Insert(pos, líneParamétrica);
            Documento.DeshacerRehacer.AñadirElemento(LíneasParamétricas, líneParamétrica, Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaAñadida);

            Documento.SeHaModificado = true;

            if (seHizoUnLote)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }
        }

        public void EliminarLíneaParamétrica(LíneaParamétrica líneaParamétricaAEliminar)
        {
            // A line that is not in the list, including null, is ignored, and no undo batch is
            // opened.
            if (LíneasParamétricas.Contains(líneaParamétricaAEliminar))
            {
                bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaEliminada, LíneasParamétricas.IndexOf(líneaParamétricaAEliminar)));

                // The undo record is written before Remove while IndexOf still returns the line's
                // index. The same index is also used in the batch label.
                Documento.DeshacerRehacer.EliminarElemento(LíneasParamétricas, líneaParamétricaAEliminar, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneaParamétricaEliminada, LíneasParamétricas.IndexOf(líneaParamétricaAEliminar)));

                LíneasParamétricas.Remove(líneaParamétricaAEliminar);

                Documento.SeHaModificado = true;

                if (seHizoUnLote)
                {
                    Documento.DeshacerRehacer.FinalizarLote();

                    // The display names of the first sentence that still lists the removed line
                    // are refreshed. This step runs only when this call opened the batch.
                    SentenciaParamétrica primeraSentenciaAfectada = SentenciasParamétricas.FirstOrDefault(v => v.LíneasParamétricas.Contains(líneaParamétricaAEliminar));

                    if (primeraSentenciaAfectada != null)
                    {
                        foreach (var líneaParamétrica in primeraSentenciaAfectada.LíneasParamétricas)
                            líneaParamétrica.NotificarAVistaCambioEnLaPropiedad(nameof(LíneaParamétrica.NombreAMostrar));
                    }
                }
            }
        }

        /// <summary>
        /// Each item is cast with "as", so an entry that is not a LíneaParamétrica becomes null and
        /// is skipped by the single-line overload's Contains check.
        /// </summary>
        public void EliminarLíneaParamétrica(IList líneasAEliminar)
        {
            bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasEliminadas);

            LíneasParamétricas.CollectionChanged -= LíneasParamétricas_CollectionChanged;
            // Items are removed from last to first. The inner calls run inside this method's
            // batch, and with the CollectionChanged handler detached, so the sentences are rebuilt
            // once afterwards.
            for (int i = líneasAEliminar.Count - 1; i >= 0; i--)
                EliminarLíneaParamétrica(líneasAEliminar[i] as LíneaParamétrica);
            LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;

            if (seHizoUnLote)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }

            GenerarSentenciasParamétricas();
        }

        /// <summary>
        /// Returns the same list it was given. The lines keep their relative order from the target
        /// position onward.
        /// </summary>
        public IList MoverLíneasParamétricas(IList líneasAMover, int posición)
        {
            bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasMovidas);

            LíneasParamétricas.CollectionChanged -= LíneasParamétricas_CollectionChanged;
            // Lines are processed in order while the target position increases, and each target
            // is clamped to 0..Count-1. The undo index change is recorded before Move, while the
            // old index is still valid.
            for (int i = 0; i < líneasAMover.Count; i++)
            {
                // For example, with 5 lines, moving two lines to position 2 sends them to indexes
                // 2 and 3. With a position of 4, both targets clamp to index 4.
                Documento.DeshacerRehacer.CambiarÍndiceDeElemento(LíneasParamétricas, líneasAMover[i] as LíneaParamétrica, Resources.MAMBAlibrary_Mementor_DatosGenerales_LíneasParamétricasMovidas);
                LíneasParamétricas.Move(LíneasParamétricas.IndexOf(líneasAMover[i] as LíneaParamétrica), Math.Max(0, Math.Min(posición++, LíneasParamétricas.Count - 1)));
            }
            LíneasParamétricas.CollectionChanged += LíneasParamétricas_CollectionChanged;

            if (seHizoUnLote)
            {
                Documento.DeshacerRehacer.FinalizarLote();
            }

            GenerarSentenciasParamétricas();

            return líneasAMover;
        }

        /// <summary>
        /// Comprueba si la variable applicada existe en las líneas paramétricas de estos datos generales.
        /// </summary>
        /// <param name="código">Variable a comprobar</param>
        /// <returns>True si existe, falso en caso contrario</returns>
        public bool ContieneVariable(char código)
        {
            // The search covers the generated Parámetros, not the raw line text. A variable
            // therefore counts only after GenerarSentenciasParamétricas has produced it.
            return Parámetros.Any(v => v.Código == código);
        }

        /// <summary>
        /// Lines added to the collection are subscribed to the value-change event and removed lines
        /// are unsubscribed. Other actions change no subscriptions, but every action leads to the
        /// rebuild below.
        /// </summary>
        public void LíneasParamétricas_CollectionChanged(object remitente, NotifyCollectionChangedEventArgs argumentosDelEventoDeNotificaciónDeColecciónModificada)
        {
            switch (argumentosDelEventoDeNotificaciónDeColecciónModificada.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        foreach (LíneaParamétrica líneaParamétrica in argumentosDelEventoDeNotificaciónDeColecciónModificada.NewItems)
                        {
                            líneaParamétrica.EventoDeCambioDeValor += LíneaParamétrica_EventoDeCambioDeValor;
                        }

                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        foreach (LíneaParamétrica líneaParamétrica in argumentosDelEventoDeNotificaciónDeColecciónModificada.OldItems)
                        {
                            líneaParamétrica.EventoDeCambioDeValor -= LíneaParamétrica_EventoDeCambioDeValor;
                        }

                        break;
                    }
            }

            GenerarSentenciasParamétricas();
        }

        /// <summary>
        /// Any change to a line's value triggers a full rebuild of the sentences and parameters,
        /// not just of the affected sentence.
        /// </summary>
        public void LíneaParamétrica_EventoDeCambioDeValor(object remitente, ArgumentosDelEventoDeObjetoModificado argumentosDelEventoDeObjetoModificado)
        {
            GenerarSentenciasParamétricas();
        }

        /// <summary>
        /// Calcula y almacena las sentencias paramétricas a partir de las líneas paramétricas y las cuarda como una colección precalculada.
        /// </summary>
        public void GenerarSentenciasParamétricas()
        {
            // The sentences are rebuilt first, because everything below reads
            // SentenciasParamétricas.
            SentenciasParamétricas.ActualizarSentenciasParamétricas(LíneasParamétricas, true);

            // Before Parámetros is cleared, the current selections are captured as pairs of each
            // parameter's Definición and the text of its selected value. Capturing happens only
            // when there are sentences, so the list stays empty otherwise.
            List<Tuple<string, string>> seleccionAntesDeActualizarParámetros = new List<Tuple<string, string>>();

            if (SentenciasParamétricas.Any())
            {
                foreach (var seleccionActualDeVariable in Parámetros)
                {
                    seleccionAntesDeActualizarParámetros.Add(new Tuple<string, string>(seleccionActualDeVariable.Definición, seleccionActualDeVariable.ValorSeleccionado?.ToString()));
                }
            }

            // The parameters are always cleared. When no sentences remain, the list stays empty
            // and ComentarioSobreLaSelecciónDeParámetros keeps its previous value.
            Parámetros.Clear();

            if (SentenciasParamétricas.Any())
            {
                // Sentences are split by the same pattern. The first sentence whose Valor does not
                // match supplies the comment, and every sentence that matches becomes a parameter,
                // in the order of SentenciasParamétricas.
                SentenciaParamétrica primeraSentenciaParamétrica = SentenciasParamétricas.FirstOrDefault(ep => !(Regex.IsMatch(ep.Valor, @"\{\s*(?:[a-l]:[a-z]:)?\s*((?:[a-zA-Z]{3}[.]){5}[a-zA-Z]{3}(?:[.][a-zA-Z]{3}){2})\s*(?:\|\s*U_(?:SI\|))?((?:\s*[0-9]+[.\,]?[0-9]*\s*<=\s*real\s*<=\s*[0-9]*[.,]?[0-9]+\s*)|(?:\s*[0-9]+\s*<=\s*(?:int|entero|num|número|numero)\s*<=\s*[0-9]+\s*)|(?:\s*<=\s*(?:real\s*<=\s*[0-9][.,]?[0-9])+\s*)|(?:\s*<=\s*(?:(?:int|num|número|numero|entero)\s*<=\s*)+[0-9][.,]?[0-9]*\s*)|(?:\s*<=\s*(?:real|int|(?:números|numeros|enteros|numero|número|num|entero)|(?:reales|real))\s*(?:=[^\|]*))|\(\s*(?:real|int|(?:números|numeros|enteros|número|numero|entero|num)|(?:reales|real))\s*(?:=[^\|]*)\)|\[\s*(?:real|int|(?:enteros|numero|número|num|entero)|(?:reals|reales|real))\s*(?:=[^\|]*)\]|(?:\s*=\s*[-+]?[0-9]+\s*)[;\}\s])")));
                IList<SentenciaParamétrica> parámetrosNecesarios = SentenciasParamétricas.Where(ep => Regex.IsMatch(ep.Valor, @"\{\s*(?:[a-l]:[a-z]:)?\s*((?:[a-zA-Z]{3}[.]){5}[a-zA-Z]{3}(?:[.][a-zA-Z]{3}){2})\s*(?:\|\s*U_(?:SI\|))?((?:\s*[0-9]+[.\,]?[0-9]*\s*<=\s*real\s*<=\s*[0-9]*[.,]?[0-9]+\s*)|(?:\s*[0-9]+\s*<=\s*(?:int|entero|num|número|numero)\s*<=\s*[0-9]+\s*)|(?:\s*<=\s*(?:real\s*<=\s*[0-9][.,]?[0-9])+\s*)|(?:\s*<=\s*(?:(?:int|num|número|numero|entero)\s*<=\s*)+[0-9][.,]?[0-9]*\s*)|(?:\s*<=\s*(?:real|int|(?:números|numeros|enteros|numero|número|num|entero)|(?:reales|real))\s*(?:=[^\|]*))|\(\s*(?:real|int|(?:números|numeros|enteros|número|numero|entero|num)|(?:reales|real))\s*(?:=[^\|]*)\)|\[\s*(?:real|int|(?:enteros|numero|número|num|entero)|(?:reals|reales|real))\s*(?:=[^\|]*)\]|(?:\s*=\s*[-+]?[0-9]+\s*)[;\}\s])")).ToList();

                if (primeraSentenciaParamétrica != null)
                {
                    // The comment is the text between an '&' and a final '&' at the end of the
                    // value. For example, "abc &texto&" yields "texto". The comment is not updated
                    // when every sentence matches the pattern.
                    ComentarioSobreLaSelecciónDeParámetros = Regex.Match(primeraSentenciaParamétrica.Valor, @"(?<=\s*\&\s*)(.+)(?=\&\s*$)").Value;
                }

                if (parámetrosNecesarios.Any())
                {
                    // Parameter codes are assigned from 'O' upward in sentence order. The first
                    // needed sentence gets 'O', the second 'P', the third 'Q', and so on.
                    char código = 'O';

                    for (int i = 0; i < parámetrosNecesarios.Count; i++)
                    {
                        Variable parámetroDefinido = new Variable(código++, parámetrosNecesarios[i]);

                        // A previous selection is restored only when the new parameter has the
                        // same Definición as the captured one. The first captured entry with that
                        // Definición is the one used.
                        if (seleccionAntesDeActualizarParámetros.Any() && seleccionAntesDeActualizarParámetros.Any(v => v.Item1.Equals(parámetroDefinido.Definición)))
                        {
                            foreach (var valorAlfabético in parámetroDefinido.ValoresAlfabéticos)
                            {
                                // Values are compared by their ToString text. If no alphabetic
                                // value matches the captured text, the parameter is left with no
                                // restored selection.
                                if (valorAlfabético.ToString().Equals(seleccionAntesDeActualizarParámetros.First(v => v.Item1.Equals(parámetroDefinido.Definición)).Item2))
                                {
                                    parámetroDefinido.ValorSeleccionado = valorAlfabético;
                                    break;
                                }
                            }
                        }

                        Parámetros.Add(parámetroDefinido);
                    }
                }
            }
        }

        public bool ProcesarDefiniciónParamétrica(IList<char> estados = null)
        {
             return true;
        }

        #endregion Líneas paramétricas

        #region Tipos de pliegos

        /// <summary>
        /// Añade un tipo de pliego nuevo.
        /// </summary>
        /// <param name="código">Código a añadir.</param>
        /// <param name="descripción">Descripción a añadir.</param>
        /// <returns>Tipo de pliego añadido.</returns>
        public TipoDePliego AñadirTipoDePliego(string código, string descripción)
        {
            // Returns null without recording anything when the code is null or empty, or when the
            // description is null. An empty description is accepted.
            if (string.IsNullOrEmpty(código) || descripción == null)
            {
                return null;
            }
            else if (TiposDePliego.Any(tdp => tdp.Código.Equals(código)))
            {
                return null;
            }
            else
            {
                bool seHizoUnLote = Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoAñadido, código));

                var tipoDePliego = new TipoDePliego(this, código, descripción);

                TiposDePliego.Add(tipoDePliego);
                Documento.DeshacerRehacer.AñadirElemento(TiposDePliego, tipoDePliego, string.Format(Resources.MAMBAlibrary_Mementor_DatosGenerales_TipoDePliegoAñadido, código));

                Documento.SeHaModificado = true;

                if (seHizoUnLote)
                {
                    Documento.DeshacerRehacer.FinalizarLote();
                }

                // Both the list of specification types and the selected concept's available types
                // are refreshed. The second step is skipped when no concept is selected.
                NotificarAVistaCambioEnLaPropiedad(nameof(TiposDePliego));
                Documento.ConceptoSeleccionado?.NotificarAVistaCambioEnLaPropiedad(nameof(Concepto.TiposDePliegoDisponibles));

                return tipoDePliego;
            }
        }

        #endregion Tipos de pliegos

        #endregion Métodos
    }
}
