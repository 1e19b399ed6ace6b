/*
 * Recodes a concept's code under a label, builds route metadata for chapters, loads a P-type
 * record into parametric lines, manages images and attached documents, and totals technical
 * information through the decomposition tree. Recoding either edits this concept's codes directly
 * or builds a TareaAsíncrona that walks every decomposition nested under this concept and can
 * recurse into parent concepts. Image and attachment edits always record an undo/redo memento on
 * the owning Documento, notify the view and mark the document as modified. Operations over several
 * items open a batch first, so they undo as one step. Numeric results are rounded with the
 * decimals in the document's general data and the midpoint mode from the configuration singleton.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Concepto : NotificaciónAVistas, ILíneasParamétricas, IAncestroDeImagen
    {
        /// <summary>
        /// Método que asigna un código a un rótulo determinado del concepto: si el concepto aún tiene
        /// el código en forma de campo de valor simple, este se convertirá al sistema de múltiples
        /// códigos y se asignará al rótulo que se importe, manteniendo el código también en el
        /// rótulo nulo.
        /// </summary>
        /// <param name="rótuloACodificar">Rótulo al que se está intentando asociar un código.</param>
        /// <param name="códigoAAsignar">Código que se quiere asignar al rótulo correspondiente.
        /// Se especificará como nulo si el código se va a borrar (no olvidar: para recodificar como
        /// NO recodificar, se pasará el código actual del rótulo).</param>
        public TareaAsíncrona RecodificarConcepto(RótuloDeCódigo rótuloACodificar, string códigoAAsignar)
        {
            // The algorithm comes from the global configuration singleton. The first two cases
            // change only this concept and return at once. The nested case, and any value not
            // listed, build a task instead.
            switch (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.TipoDeRecodificación)
            {
                case AlgoritmoDeRecodificaciónDeConcepto.SobreCódigoActual:
                case AlgoritmoDeRecodificaciónDeConcepto.SobreDuplicadoDeCódigo:
                    // A non-null label with no code yet gets a new code entry. Otherwise the
                    // label's code is overwritten in place, falling back to the null-label code
                    // when no code matches or when rótuloACodificar is null. If neither exists,
                    // the member access throws NullReferenceException.
                    if (rótuloACodificar != null && !this.TieneCódigoAsociadoARótulo(rótuloACodificar))
                    {
                        this.AñadirCódigo(códigoAAsignar, rótuloACodificar, true);
                    }
                    else
                    {
                        (this.ObtenerCódigo(rótuloACodificar) ?? this.ObtenerCódigo(null)).Valor = códigoAAsignar;
                    }
                    // A null return means no task was created in this branch, so callers get
                    // nothing to track.
                    return null;
                default:
                // Putting default with this case sends any unlisted algorithm value down the
                // nested path.
                case AlgoritmoDeRecodificaciónDeConcepto.SobreCódigoActualYAnidados:
                    // The context is captured on the calling thread so the task body can post to
                    // it later. When no context is current, a plain new one is used.
                    var syncContext = SynchronizationContext.Current ?? new SynchronizationContext();
                    // Only the first parent is looked at, so a concept used under several parents
                    // starts from just one of them.
                    var cpt = this.ConceptosPadre.FirstOrDefault();
                    // The walk starts at the decomposition linking that parent to this concept. It
                    // falls back to the first root decomposition when there is no parent or no
                    // matching link, and First() throws if the root is empty.
                    var descomposiciónInicial = cpt?.Descomposición.FirstOrDefault(x => x.ConceptoHijo == this) ?? this.Documento.DescomposiciónRaiz.First();
                    var hs = new HashSet<Descomposición>();
                    // hs is passed by reference and filled with the decompositions nested below
                    // the starting one. Being a HashSet, it holds each decomposition only once.
                    descomposiciónInicial.ObtenerDescomposicionesAnidadasRecursivamente(ref hs, true, true);
                    // The description shows the current code, the target label and the new code.
                    // The label is the explicit one, else the document's selected label, else the
                    // lowercased "no label" resource. hs.Count is passed as the size alongside it.
                    var ta = new TareaAsíncrona(this.Documento, TipoDeTareaAsíncrona.Códigos, string.Format(Resources.MAMBAlibrary_Tareas_Concepto_RecodificaciónDeConcepto, this.ValorDeCódigoAsociadoARótuloSeleccionado, (rótuloACodificar?.Valor ?? this.Documento.RótuloDeCódigosSeleccionado?.Valor ?? Resources.MAMBAlibrary_General_Concepto_SinRótulo.ToLower()), códigoAAsignar), false, hs.Count);
                    // The Task is only constructed here; nothing in this method calls Start on it.
                    ta.Tarea = new Task(() =>
                    {
                        // HashSet enumeration order is not defined, so decompositions are not
                        // visited in tree order.
                        foreach (var desc in hs)
                        {
                            //Reparo de ordenamiento de colecciones incompatibles.
                            if (hs.Count % 100 == 0)
                                syncContext.Post(x => { }, null);
                            /* Primero miramos el propio concepto padre (el que se recodifica), luego vemos si tenemos
                             * un código que coincida con el rótulo a aplicar o usamos el nulo, si no tenemos
                             * un código con valor de rótulo nulo, generamos un error. NOTA: Esto no debería de pasar,
                             * ya que los conceptos deben siempre de disponer de al menos el rótulo nulo asociado a algún
                             * código, aunque sea vacío. Esta comprobación de nulidad se hace por rigor.
                             * El mecanismo para lograrlo: comprobar en Concepto.Códigos.set() o en Documento.IncorporarRegistrosTipoC()
                             */
                            if (desc.ConceptoPadre != this &&
                                (rótuloACodificar == null || desc.ConceptoHijo.Códigos.Any(x => x.RótuloDeCódigo == rótuloACodificar) ||
                                desc.ConceptoHijo.Códigos.Any(x => x.RótuloDeCódigo.Valor == Resources.MAMBAlibrary_General_Concepto_Nulo)))
                            {
                                // Qualifying decompositions whose child is simple with Tipo "SM"
                                // recode the parent; the other qualifying ones only advance the
                                // progress counter.
                                if (desc.ConceptoHijo.EsSimple && desc.ConceptoHijo.Tipo == "SM")
                                {
                                    // The flag is set on the decomposition before the parent is
                                    // recoded.
                                    desc.HabíaConceptoHijoDerivado = true;
                                    // Only the eleventh tuple element is kept, as rplt. The row
                                    // chosen has Pk1 "RPLT", a Dato1 ending with this concept's
                                    // current code, and a Dato3 equal to the parent's current
                                    // code.
                                    var (_, _, _, _, _, _, _, _, _, _, rplt, _, _, _) =
                                        this.Documento.AdministradorDeRegistrosSQL.DatosPorEsquema.CódigoClave
                                        .Where(x => x.Pk1 == "RPLT" && x.Dato1.EndsWith(this.ValorDeCódigoAsociadoARótuloSeleccionado))
                                        .FirstOrDefault(x => x.Dato3 == desc.ConceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado);
                                    // The parent is recoded under the label whose Valor equals
                                    // rplt, or under a null label when none matches, and gets this
                                    // concept's current code. That recursive call again follows
                                    // the configured algorithm, so in nested mode it creates and
                                    // registers its own task.
                                    desc.ConceptoPadre.RecodificarConcepto(this.Documento.DatosGenerales.RótulosDeCódigos.FirstOrDefault(x => x.Valor == rplt), this.ValorDeCódigoAsociadoARótuloSeleccionado);
                                }
                                else ta.IncrementarIteraciónActual();
                            }
                            else
                            {
                                // Decompositions that fail the filter, including those whose
                                // parent is this concept, still count one iteration so progress
                                // can reach the total.
                                ta.IncrementarIteraciónActual();
                            }
                        }
                    });

                    // The task is handed to the single progress-information instance and also
                    // returned to the caller.
                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(ta);
                    return ta;
            }
        }

        /// <summary>
        /// Only chapters add metadata, and a null argument does nothing. The metadata returned for
        /// this chapter becomes the parent passed to the children, so the result mirrors the
        /// chapter tree; recursion stops at the first non-chapter child.
        /// </summary>
        public void GenerarMetadatosDeRutaRecursivamente(MetadatosDeRuta cualquierMetadatoDeRuta)
        {
            if (cualquierMetadatoDeRuta != null && this.EsCapítulo)
            {
                var metadatoDeRuta = cualquierMetadatoDeRuta.AñadirMetadato(this.ValorDeCódigoAsociadoARótuloSeleccionado, this.Resumen, this.Documento);
                foreach (var desc in this.Descomposición)
                {
                    desc.ConceptoHijo.GenerarMetadatosDeRutaRecursivamente(metadatoDeRuta);
                }
            }
        }
        /// <summary>
        /// Existing parametric lines, sentences and the derived concept are always discarded first,
        /// even when the record carries no lines.
        /// </summary>
        public void ProcesarRegistroTipoP(string registroTipoP)
        {
            // Fields are split on '|'. The parametric lines are in the third field, separated by
            // Environment.NewLine.
            var datosRegistro = registroTipoP.Split(new char[] { '|' });
            // Handlers are detached before clearing so the rebuild fires no collection-changed or
            // value-changed handling per line, and discarded lines no longer call back into this
            // concept.
            this.LíneasParamétricas.CollectionChanged -= this.LíneasParamétricas_CollectionChanged;
            foreach (var lp in this.LíneasParamétricas)
            {
                lp.EventoDeCambioDeValor -= this.LíneaParamétrica_EventoDeCambioDeValor;
            }
            this.LíneasParamétricas.Clear();
            this.SentenciasParamétricas.Clear();
            this.ConceptoDerivado = null;
            // A record with fewer than three fields, or an empty third field, leaves the concept
            // with no parametric lines.
            if (datosRegistro.Length >= 3 && !String.IsNullOrEmpty(datosRegistro[2].ToString()))
            {
                var líneasParamétricas = datosRegistro[2].Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                if (líneasParamétricas.Length > 0)
                {
                    foreach (var línea in líneasParamétricas)
                    {
                        var lp = new LíneaParamétrica(this, línea);
                        // Each new line is subscribed individually so later edits to its value
                        // reach this concept.
                        lp.EventoDeCambioDeValor += this.LíneaParamétrica_EventoDeCambioDeValor;
                        this.LíneasParamétricas.Add(lp);
                    }
                    // Sentences are generated once, after all lines are in place.
                    this.GenerarSentenciasParamétricas();
                }
            }
            // The collection handler is reattached last so later edits notify again.
            this.LíneasParamétricas.CollectionChanged += this.LíneasParamétricas_CollectionChanged;
        }

        #region "IAncestroDeImagen"
        /// <summary>
        /// Método que añade una imagen a la lista de archivos relacionados. Produce un memento de deshacer.
        /// </summary>
        /// <param name="nombreDeArchivo">Nombre de archivo que se quiere añadir a la lista de archivos relacionados, 
        /// con especificación completa de ruta absoluta o relativa o de URI relativa.</param>
        /// <returns>True si el elemento se añadió a la colección, o false si ya estaba en ella y no se añadió.</returns>
        public bool AñadirImagen(Uri nombreDeArchivo)
        {
            var añadido = false;
            // Uri's == operator compares values, so two equal Uri instances count as duplicates.
            if (!this.Imágenes.Any(x => x == nombreDeArchivo))
            {
                this.Imágenes.Add(nombreDeArchivo);
                // The memento is recorded after the add, with the collection, the item, a
                // localized description and the element type.
                this.Documento.DeshacerRehacer.AñadirElemento(
                    this.Imágenes,
                    nombreDeArchivo,
                    string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ImagenAñadida, nombreDeArchivo, this.ValorDeCódigoAsociadoARótuloSeleccionado),
                    TiposElementosDeInterfaz.Imagen);
                this.NotificarAVistaCambioEnLaPropiedad(nameof(Imágenes));
                this.Documento.SeHaModificado = true;
                añadido = true;
            }
            return añadido;
        }
        public bool AñadirImagen(IEnumerable<Uri> nombresDeArchivo)
        {
            // Count() enumerates the sequence once more just for the description. Only a call
            // where ComenzarLote returned true closes the batch at the end.
            var comenzóLoteDeOperación = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ImágenesAñadidas, nombresDeArchivo.Count(), this.ValorDeCódigoAsociadoARótuloSeleccionado));
            var añadido = false;
            foreach (var archivo in nombresDeArchivo)
            {
                // The |= operator makes the result true if any single add succeeded. It is false
                // only when every item was a duplicate or the sequence was empty.
                añadido |= this.AñadirImagen(archivo);
            }
            if (comenzóLoteDeOperación)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            return añadido;
        }

        public bool EliminarImagen(Uri nombreDeArchivo)
        {
            var eliminado = false;
            if (this.Imágenes.Any(x => x == nombreDeArchivo))
            {
                // The memento is recorded before the removal, while the item is still in the
                // collection.
                this.Documento.DeshacerRehacer.EliminarElemento(
                    this.Imágenes,
                    nombreDeArchivo, 
                    string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ImagenEliminada, nombreDeArchivo, this.ValorDeCódigoAsociadoARótuloSeleccionado),
                    TiposElementosDeInterfaz.Imagen);
                this.Imágenes.Remove(nombreDeArchivo);
                this.NotificarAVistaCambioEnLaPropiedad(nameof(Imágenes));
                this.Documento.SeHaModificado = true;
                eliminado = true;
            }
            return eliminado;
        }
        public bool EliminarImagen(IEnumerable<Uri> nombresDeArchivo)
        {
            // This batches the removals the same way AñadirImagen batches additions: the batch is
            // closed only if this call opened it.
            var comenzóLoteDeOperación = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ImágenesEliminadas, nombresDeArchivo.Count(), this.ValorDeCódigoAsociadoARótuloSeleccionado));
            var eliminado = false;
            foreach (var archivo in nombresDeArchivo)
            {
                // The result is true if at least one URI was present and removed.
                eliminado |= this.EliminarImagen(archivo);
            }
            if (comenzóLoteDeOperación)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            return eliminado;
        }

        public int VaciarImágenes()
        {
            var comenzóLoteDeOperación = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_ImágenesVaciadas, this.ValorDeCódigoAsociadoARótuloSeleccionado));
            // The count is taken before clearing, so three images give a return value of 3 even
            // though the collection ends up empty.
            var eraImágenes = this.Imágenes.Count;
            // The loop runs backwards so that removing index t never shifts an item not yet
            // visited.
            for (int t = this.Imágenes.Count - 1; t >= 0; t--)
            {
                this.EliminarImagen(this.Imágenes[t]);
            }
            if (comenzóLoteDeOperación)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            return eraImágenes;
        }
        #endregion

        #region "IAncestroDeLosDocumentosAdjuntos"
        /// <summary>
        /// Método para añadir un documento adjunto.
        /// </summary>
        /// <param name="tipo">Tipo de documento a añadir.</param>
        /// <param name="url">Dirección URL del documento a añadir.</param>
        /// <param name="descripción">Descripción del documento añadido.</param>
        /// <returns>True si se añadió el documento, o false si ya estaba añadido.</returns>
        public bool AñadirDocumentoAdjunto(TipoDeDocumentoAdjunto tipo, Uri url, string descripción)
        {
            var añadido = false;
            // Duplicates are detected by Url alone, so a different type or description with the
            // same Url is rejected.
            if (!this.DocumentosAdjuntos.Any(x => x.Url == url))
            {
                var doc = new DocumentoAdjunto(this, tipo, url, descripción);
                this.DocumentosAdjuntos.Add(doc);
                this.Documento.DeshacerRehacer.AñadirElemento(
                    this.DocumentosAdjuntos,
                    doc,
                    string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DocumentoAdjuntoAñadido, url.ToString(), this.ValorDeCódigoAsociadoARótuloSeleccionado),
                    TiposElementosDeInterfaz.DocumentoAdjunto);
                this.NotificarAVistaCambioEnLaPropiedad(nameof(Imágenes));
                this.Documento.SeHaModificado = true;
                añadido = true;
            }
            return añadido;
        }

        public bool EliminarDocumentoAdjunto(DocumentoAdjunto documentoAEliminar)
        {
            var eliminado = false;
            // Contains uses the collection's equality for DocumentoAdjunto, not the Url comparison
            // used when adding.
            if (this.DocumentosAdjuntos.Contains(documentoAEliminar))
            {
                this.Documento.DeshacerRehacer.EliminarElemento(
                    this.DocumentosAdjuntos,
                    documentoAEliminar,
                    string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DocumentoAdjuntoEliminado, documentoAEliminar.Url.ToString(), this.ValorDeCódigoAsociadoARótuloSeleccionado),
                    TiposElementosDeInterfaz.DocumentoAdjunto);
                this.DocumentosAdjuntos.Remove(documentoAEliminar);
                this.NotificarAVistaCambioEnLaPropiedad(nameof(Imágenes));
                this.Documento.SeHaModificado = true;
                eliminado = true;
            }
            return eliminado;
        }
        public int VaciarDocumentosAdjuntos()
        {
            var comenzóLoteDeOperación = this.Documento.DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Concepto_DocumentosAdjuntosVaciados, this.ValorDeCódigoAsociadoARótuloSeleccionado));
            var eraDocumentosAdjuntos = this.DocumentosAdjuntos.Count;
            // The loop runs backwards for the same index-shifting reason as VaciarImágenes, and
            // the method returns the count from before removal.
            for (int t = this.DocumentosAdjuntos.Count - 1; t >= 0; t--)
            {
                this.EliminarDocumentoAdjunto(this.DocumentosAdjuntos[t]);
            }
            if (comenzóLoteDeOperación)
            {
                this.Documento.DeshacerRehacer.FinalizarLote();
            }
            return eraDocumentosAdjuntos;
        }
        #endregion

        #region "CalcularInformaciónTécnicaRecursivamente"
        /// <summary>
        /// The dynamic result is an empty string when iT is null or no value applies. Otherwise it
        /// is a decimal or the stored value as is.
        /// </summary>
        public dynamic CalcularInformaciónTécnicaRecusivamente(InformaciónTécnica iT)
        {
            dynamic regreso = String.Empty;
            ParDeInformaciónTécnica pIT;
            decimal? valorDecimal; //Ya que List<Object> puede contener cualquier cosa, paso a decimal (if possible) cada uno de sus elementos en la segunda condición de elseif, para operar sin castear.
            if (iT != null)
            {
                pIT = this.ParesDeDatosDeInformaciónTécnica.FirstOrDefault(x => x.InformaciónTécnica == iT);
                if (this.EsSimple)
                {
                    if (pIT != null)
                    {
                        if (pIT.Valor != null && pIT.Valor.ToString().EsNúmero(out valorDecimal))
                        {
                            // A negative decimals setting means 9 decimals. For example, 2.345 at
                            // 2 decimals gives 2.34 with ToEven and 2.35 with AwayFromZero.
                            regreso = Math.Round(valorDecimal.Value, this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes, (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                        }
                        else
                        {
                            regreso = pIT.Valor;
                        }
                    }
                    else
                    {
                        // A simple concept with no stored pair yields 0M only when iT is
                        // recursive; otherwise it yields the empty string.
                        if (iT.CalcularRecursivamente)
                        {
                            regreso = 0M;
                        }
                    }
                }
                else
                {
                    if (pIT != null)
                    {
                        // A composite concept's own stored value wins over its children and is
                        // returned unrounded.
                        regreso = pIT.Valor;
                    }
                    else
                    {
                        if (iT.CalcularRecursivamente)
                        {
                            regreso = 0M;
                            for (int t = this.Descomposición.Count - 1; t >= 0; t--)
                            {
                                // For RPH, CAL and ECO, simple children are skipped unless Tipo is
                                // "El" or "MO". For any other code this filter lets every child
                                // through.
                                if (!(iT.CódigoIT.Equals("RPH") || iT.CódigoIT.Equals("CAL") || iT.CódigoIT.Equals("ECO")) || !((this.Descomposición[t].ConceptoHijo.EsSimple && this.Descomposición[t].ConceptoHijo.Tipo != "MO") && (this.Descomposición[t].ConceptoHijo.Tipo != "El")))
                                {
                                    // Simple "MO" children never contribute. So for RPH, CAL and
                                    // ECO the only simple children counted are "El" ones, while
                                    // composite children always count.
                                    if (!(this.Descomposición[t].ConceptoHijo.EsSimple && this.Descomposición[t].ConceptoHijo.Tipo == "MO"))
                                        if (((this.Descomposición[t].ConceptoHijo.CalcularInformaciónTécnicaRecusivamente(iT) as object)?.ToString() ?? String.Empty).EsNúmero(out valorDecimal))
                                        {
                                            // Each term is round(round(FactorDeRendimiento) ×
                                            // round(Rendimiento) × child value), rounded to
                                            // magnitude decimals. For example, factor 1,
                                            // rendimiento 2.5 and a child value of 4 give 10. The
                                            // running sum is not rounded again.
                                            regreso += Math.Round(Math.Round(this.Descomposición[t].FactorDeRendimiento, this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeFactorDeRendimiento, (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)) * Math.Round(this.Descomposición[t].Rendimiento, this.Documento.DatosGenerales.DecimalesDeRendimiento < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeRendimiento, (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero)) * valorDecimal.Value, this.Documento.DatosGenerales.DecimalesDeMagnitudes < 0 ? 9 : this.Documento.DatosGenerales.DecimalesDeMagnitudes, (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RedondeoDePuntoMedioAPar ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero));
                                        }
                                }
                            }
                        }
                    }
                }
            }
            // For a composite with no children or none counted, a recursive iT returns 0M rather
            // than the empty string.
            return regreso;
        }
        #endregion
    }
}
