/*
 * Part of the Documento class: it exposes waste, activity and incident data, and it upgrades a
 * freshly loaded document. The OnDeserialized hook first fills in any collections that are
 * missing. It then runs the version-gated migrations in order, reading the file's own
 * NúmeroDeVersión. Only after that does it stamp the running assembly's version and subscribe to
 * BIM model events. The private helpers do the following: serialize the whole graph with reference
 * preservation, prune breakdown branches that hold no measurable concepts, merge added concepts
 * into an existing tree, build path metadata without dirtying the document, react to BIM model
 * list changes and collect text lines.
 */
using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using ConcurrentCollections;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using System.Reflection;
using BrivaTo.MAMBA.Utilities.Recursos;
using static NLog.LogManager;
using ClosedXML.Excel;
using NLog;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using CodeHollow.FeedReader;
using System.Security.Cryptography;
using DeviceId;
using System.IdentityModel.Tokens.Jwt;
using Newtonsoft.Json.Linq;
using Microsoft.IdentityModel.Tokens;
using System.Security.Policy;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Atributos;
using System.Net.NetworkInformation;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using Microsoft.IdentityModel.Logging;
using System.Collections.Immutable;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Documento unificado de MAMBA.
    /// </summary>
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        #region Propiedades públicas
        /// <summary>
        /// Kept out of the JSON file. The two attributes give it a display name and make it
        /// available to export as a waste value for every iteration object type. It can only be
        /// assigned from inside Documento.
        /// </summary>
        [JsonIgnore]
        [NombreAMostrar(nameof(Resources.MAMBAlibrary_Atributos_Documento_ResiduosDeConstrucciónYDemoliciónTexto))]
        [DisponibilidadEnExportación(TipoDeValorMamba.Residuo, TiposDeObjetoDeOrdenDeIteración.Todos)]
        public ResiduoDeExportación ResiduosDeConstrucciónYDemolición {
            get => residuosDeConstrucciónYDemolición;
            private set => residuosDeConstrucciónYDemolición = value;
        }

        /// <summary>
        /// Also excluded from JSON. It holds the waste broken down by nature, alongside the single
        /// aggregate in ResiduosDeConstrucciónYDemolición.
        /// </summary>
        [JsonIgnore]
        public IList<ResiduoDeExportación> ResiduosDeConstrucciónYDemoliciónPorNaturaleza {
            get => residuosDeConstrucciónYDemoliciónPorNaturaleza;
            private set => residuosDeConstrucciónYDemoliciónPorNaturaleza = value;
        }

        /// <summary>
        /// Saved under the explicit name "Actividades". Because of the JsonProperty attribute,
        /// Json.NET can populate it through the private setter when a file is loaded.
        /// </summary>
        [JsonProperty("Actividades")]
        public AlmacénDeActividades Actividades {
            get => actividades;
            private set => actividades = value;
        }

        /// <summary>
        /// Saved under the explicit name "Incidencias". It is populated on load the same way as
        /// Actividades.
        /// </summary>
        [JsonProperty("Incidencias")]
        public AlmacénDeIncidencias Incidencias {
            get => incidencias;
            private set => incidencias = value;
        }
        #endregion

        #region Métodos de manejo de eventos
        /// <summary>
        /// Json.NET calls this once the object's members are filled. Every migration block below
        /// compares against the version read from the file, so NúmeroDeVersión must not be
        /// overwritten until the end of the method.
        /// </summary>
        [OnDeserialized()]
        private void AlDeserializar(StreamingContext contexto)
        {
            // Older files may lack these collections. Creating empty ones keeps the loops below
            // and the CollectionChanged subscription from dereferencing null.
            if (ModelosBim == null) {
                ModelosBim = new ColecciónObservableConcurrente<MetadatosDeModeloBim>();
            }

            if (ReglasDeMedición == null) {
                ReglasDeMedición = new ColecciónObservableConcurrente<ReglaDeMedición>();
            }

            if (ConjuntosDeSelección == null) {
                ConjuntosDeSelección = new ColecciónObservableConcurrente<ConjuntoDeSelección>();
            }

            //Se reinicia el almacén de elementos BIM.
            AlmacénDeElementosBim = new AlmacénDeElementosBim(this);

            // True for any version before 23.12.1. For example, 23.11.5 passes on Minor, 23.12.0
            // passes on Build, and 23.12.1 fails. An unset Build reads as -1 in System.Version, so
            // it also counts as older.
            if (NúmeroDeVersión.Major < 23 || (NúmeroDeVersión.Major == 23 && NúmeroDeVersión.Minor < 12) || (NúmeroDeVersión.Major == 23 && NúmeroDeVersión.Minor == 12 && NúmeroDeVersión.Build < 1)) {
                if (Conceptos.Documento == null) {
                    Conceptos.Documento = this;
                }
            }

            // Applies to files before 21.3.4. It moves legacy per-rule Condiciones into a
            // FiltroBim. This block must run before the 20.8 block, because those older files also
            // match here and that block dereferences FiltroBim.
            if (NúmeroDeVersión.Major < 21 || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor < 3) || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor == 3 && NúmeroDeVersión.Build < 4)) {
                foreach (ReglaDeMedición reglaDeMedición in ReglasDeMedición) {
                    if (reglaDeMedición.FiltroBim == null) {
                        reglaDeMedición.FiltroBim = new FiltroBim(reglaDeMedición);
                    } else {
                        // Notifications stay suspended while the cloned conditions are added, so
                        // that each Add does not raise an event. An existing filter is suspended
                        // here; a new one is not, but both are resumed at the end.
                        reglaDeMedición.FiltroBim.AlternarSuspensiónDeEventosDeNotificación(true);
                    }
                    foreach (CondiciónDeFiltroBim condicion in reglaDeMedición.Condiciones) {
                        // Each condition is cloned against the rule's filter, so the copy belongs
                        // to that filter rather than to the legacy list.
                        reglaDeMedición.FiltroBim.Condiciones.Add(condicion.Clonar(reglaDeMedición.FiltroBim));
                    }
                    reglaDeMedición.FiltroBim.AlternarSuspensiónDeEventosDeNotificación(false);

                    // Clearing the legacy list makes the filter the only holder of the conditions
                    // after the upgrade.
                    reglaDeMedición.Condiciones = null;

                    foreach (ConceptoVinculado conceptoVinculado in reglaDeMedición.ConceptosVinculados) {
                        // The same move is repeated for each linked concept's hole deduction. Here
                        // the legacy list may be null, so it is checked before copying.
                        conceptoVinculado.EstablecerVínculoConMedición();
                        if (conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim == null) {
                            conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim = new FiltroBim(conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos);
                        } else {
                            conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.AlternarSuspensiónDeEventosDeNotificación(true);
                        }

                        if (conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones != null) {
                            foreach (CondiciónDeFiltroBim condicion in conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones) {
                                conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.Condiciones.Add(condicion.Clonar(conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim));
                            }
                        }

                        conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.AlternarSuspensiónDeEventosDeNotificación(false);

                        conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.Condiciones = null;

                        // The linked concept only gets an empty filter if it has none; no
                        // conditions are copied into it.
                        if (conceptoVinculado.FiltroBim == null)
                            conceptoVinculado.FiltroBim = new FiltroBim(conceptoVinculado);
                    }
                }
            }

            // Files before 20.8 have conditions whose filter lacks an ancestor. The rule, or the
            // hole deduction, is set as ancestor only where none exists.
            if (NúmeroDeVersión.Major < 20 || (NúmeroDeVersión.Major == 20 && NúmeroDeVersión.Minor < 8)) {
                foreach (ReglaDeMedición reglaDeMedición in ReglasDeMedición) {
                    foreach (CondiciónDeFiltroBim condicionDeFiltroBim in reglaDeMedición.FiltroBim.Condiciones) {
                        if (condicionDeFiltroBim.FiltroBim.Ancestro == null) {
                            condicionDeFiltroBim.FiltroBim.EstablecerAncestro(reglaDeMedición);
                        }
                    }

                    foreach (ConceptoVinculado? conceptoVinculado in reglaDeMedición.ConceptosVinculados) {
                        foreach (CondiciónDeFiltroBim condicion in conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.Condiciones) {
                            if (condicion.FiltroBim.Ancestro is null) {
                                condicion.FiltroBim.EstablecerAncestro(conceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos);
                            }
                        }
                    }
                }
            }

            if (NúmeroDeVersión.Major < 21 || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor < 5) || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor == 5 && NúmeroDeVersión.Build < 1)) {
                //Asignación de la versión al resto de objetos de las reglas de medición
                foreach (ReglaDeMedición reglaDeMedición in ReglasDeMedición) {
                    reglaDeMedición.Versión = NúmeroDeVersión;
                }
            }

            #region Reestructuración del módulo de paramétricos, 21.7.1
            // Files before 21.7.1 keep parametric lines in obsolete lists. Event subscriptions are
            // dropped first, the old lines are appended to the current lists, and then the
            // deserialization routines of DatosGenerales and of each parametric concept are rerun
            // with a default context.
            if (NúmeroDeVersión.Major < 21 || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor < 7) || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor == 7 && NúmeroDeVersión.Build < 1)) {
                DatosGenerales.AnularSuscripciónAEventos();
                DatosGenerales.LíneasParamétricas.AddRange(DatosGenerales.líneasParamétricasObsoletas);
                DatosGenerales.AlDeserializar(default(StreamingContext));
                foreach (Concepto conceptoParamétrico in Conceptos.ColecciónDeParamétricos) {
                    conceptoParamétrico.AnularSuscripciónAEventos();
                    conceptoParamétrico.LíneasParamétricas.AddRange(conceptoParamétrico._LíneasParamétricasObsoletas);
                    conceptoParamétrico.PropiedadDescriptorMatricial(default(StreamingContext));
                }
            }
            #endregion

            #region Nuevo formato de conjunto de selección. 21.12.0
            // Conjuntos de selección from older files receive the file's version, again before it
            // is overwritten.
            if (NúmeroDeVersión.Major < 21 || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor < 12) || (NúmeroDeVersión.Major == 21 && NúmeroDeVersión.Minor == 12 && NúmeroDeVersión.Build < 0)) {
                foreach (ConjuntoDeSelección? conjuntoDeSelección in ConjuntosDeSelección) {
                    conjuntoDeSelección.Versión = NúmeroDeVersión;
                }
            }
            #endregion


            // Runs on every load regardless of version. Each of these eight parameter identifiers
            // that ends in [1] is rewritten to the same identifier ending in [0]; any other
            // identifier is left as it is. Rules without a filter are skipped.
            foreach (ReglaDeMedición? rglM in ReglasDeMedición) {
                if(rglM.FiltroBim != null) {
                    foreach (CondiciónDeFiltroBim cnFltr in rglM.FiltroBim.Condiciones) {
                        switch (cnFltr.IdentificadorDeParámetro) {
                            case "$SELECT[02][027][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[02][027][0]";
                                break;
                            case "$SELECT[02][166][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[02][166][0]";
                            break;
                            case "$SELECT[02][222][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[02][222][0]";
                            break;
                            case "$SELECT[05][023][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[05][023][0]";
                            break;
                            case "$SELECT[05][025][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[05][025][0]";
                            break;
                            case "$SELECT[05][026][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[05][026][0]";
                            break;
                            case "$SELECT[14][128][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[14][128][0]";
                            break;
                            case "$SELECT[14][129][1]":
                                cnFltr.IdentificadorDeParámetro = "$SELECT[14][129][0]";
                            break;
                        }
                    }
                }
            }

            // These rebuilds run after all migrations, so they see the upgraded structure.
            RecalcularPadres();
            Conceptos.RellenarDatosConceptos();
            DatosGenerales.GenerarSentenciasParamétricas();

            // From here on the document reports the running assembly's version. Saving it again
            // will therefore skip every migration above.
            NúmeroDeVersión = Assembly.GetExecutingAssembly().GetName().Version;

            // Models already in the list are subscribed here. Later additions and removals go
            // through Modelos_CollectionChanged instead.
            AlmacénDeElementosBim.SuscripciónAEventosDeRefrescoDeElementosBim();
            ModelosBim.CollectionChanged += Modelos_CollectionChanged;
            foreach (MetadatosDeModeloBim? mdlBim in ModelosBim) {
                mdlBim.EventoDeModeloBimModificado += MetadatosDeModeloBim_PropiedadModificada;
            }
            // When any certification exists, the last one becomes active after loading.
            if (Certificaciones.ColecciónDeCertificaciones.Any())
                Certificaciones.CertificaciónActiva = Certificaciones.ÚltimaCertificación;
        }
        #endregion

        #region Métodos privados
        private string SerializarComoJson()
        {
            // With PreserveReferencesHandling.All and ReferenceLoopHandling.Serialize, shared
            // objects and cycles are written once and then referenced. TypeNameHandling.Auto adds
            // type names where the runtime type differs from the declared one. A MaxDepth of null
            // removes the depth limit.
            var configuracion = new JsonSerializerSettings {
                MaxDepth = null,
                ObjectCreationHandling = ObjectCreationHandling.Auto,
                PreserveReferencesHandling = PreserveReferencesHandling.All,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                TypeNameHandling = TypeNameHandling.Auto
            };

            return JsonConvert.SerializeObject(this, configuracion);
        }

        ///<summary>
        ///Método que elimina recursivamente descomposiciones de la estructura.
        ///</summary>
        private Descomposición LimpiarDescomposiciones(Descomposición descomposición, Descomposición descomposiciónDeReferencia)
        {
            // Every removal is grouped into one undo batch. FinalizarLote at the end runs only
            // when ComenzarLote returned true.
            var grupo = DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_DescomposicionesLimpiadas, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));

            // The loop walks backwards so that RemoveAt(m) only shifts items already visited. For
            // example, removing index 3 of 5 leaves indexes 0 to 2 where they were.
            for (int m = descomposición.ConceptoHijo.Descomposición.Count - 1; m > -1; m--) {
                ConcurrentHashSet<Descomposición> DescomposicionesAnidadas = new();
                // Gathers every breakdown nested under child m, passing the list of empty-template
                // types.
                descomposición.ConceptoHijo.Descomposición[m].ObtenerDescomposicionesAnidadasRecursivamente(ref DescomposicionesAnidadas, new List<string> { ObraVacía.Tipo, CapítuloNivel1Vacío.Tipo, CapítuloNivel2Vacío.Tipo, CapítuloNivel3Vacío.Tipo, CapítuloNivel4Vacío.Tipo, CapítuloNivel5Vacío.Tipo, AcotaciónVacía.Tipo, FasePresupuestoVacía.Tipo }, true, false, false);

                // Child m is removed when nothing under it admits measurement or rows, which
                // includes having no nested breakdowns at all. The removal is recorded for undo
                // before it is taken out of the list.
                if (!DescomposicionesAnidadas.Any(d => d.ConceptoHijo.AdmiteMedición || d.ConceptoHijo.AdmiteFilas)) {
                    DeshacerRehacer.EliminarElemento(descomposición.ConceptoHijo.Descomposición, descomposición.ConceptoHijo.Descomposición[m], string.Format(Resources.MAMBAlibrary_Mementor_Documento_DescomposicionesLimpiadas, descomposición.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado));
                    descomposición.ConceptoHijo.Descomposición.RemoveAt(m);
                } else if (descomposición.ConceptoHijo.Descomposición[m].ConceptoHijo.Descomposición.Any()) {
                    if (!descomposición.ConceptoHijo.Descomposición[m].ConceptoHijo.Códigos.Any(c => c.RótuloDeCódigo?.Valor == Resources.MAMBAlibrary_Conceptos_EtiquetasDeCódigoBrivaTo_NotasDeDescomposición)) {
                        LimpiarDescomposiciones(descomposición.ConceptoHijo.Descomposición[m], descomposiciónDeReferencia);
                    }
                }
            }
            // The document is marked modified after every call, whether or not anything was
            // removed.
            SeHaModificado = true;

            if (grupo)
                DeshacerRehacer.FinalizarLote();

            return descomposición;
        }

        /// <summary>
        /// Adds concepto under conceptoPadre. When the parent has no child with the same code, a
        /// clone is attached at the end. Otherwise its children are merged into the existing child
        /// recursively, so repeated adds do not create duplicates. The one-unit quantity in the new
        /// breakdown is set only for chapters; other items start at zero.
        /// </summary>
        private void AñadirConcepto(Concepto concepto, Concepto conceptoPadre)
        {
            bool grupo = DeshacerRehacer.ComenzarLote(string.Format(Resources.MAMBAlibrary_Mementor_Documento_ConceptoAñadido, concepto.ValorDeCódigoAsociadoARótuloSeleccionado, conceptoPadre.ValorDeCódigoAsociadoARótuloSeleccionado), concepto.EsCapítulo ? Resources.AcciónIconoÁrbolCapítulos_Descripción : Resources.AcciónIconoÁrbolPartidas_Descripción);
            // An existing child counts as the same concept when the code value of its selected
            // label matches. Only the first match is used.
            Descomposición? descomposiciónDelConcepto = conceptoPadre.Descomposición.FirstOrDefault(d => d.ConceptoHijo.ValorDeCódigoAsociadoARótuloSeleccionado == concepto.ValorDeCódigoAsociadoARótuloSeleccionado);
            if (descomposiciónDelConcepto == null)
            {
                descomposiciónDelConcepto = new Descomposición(conceptoPadre, concepto.Clonar(this, true, true, true, true, false), 1m, concepto.EsCapítulo ? 1m : 0m, string.Empty, false);
                conceptoPadre.InsertarDescomposición(descomposiciónDelConcepto, -1);
                SeHaModificado = true;
            }
            else
            {
                //Refundimos las descomposiciones del concepto que se añade y que ya había en la jerarquía.
                foreach (Descomposición? nuevaDescomposición in concepto.Descomposición)
                {
                    // Example: the parent already has C01 with P1, and C01 with P1 and P2 is
                    // added. P1 recurses and merges its own children, while P2 is cloned and
                    // appended under the existing C01.
                    AñadirConcepto(nuevaDescomposición.ConceptoHijo, descomposiciónDelConcepto.ConceptoHijo);
                }
            }

            if (grupo)
                DeshacerRehacer.FinalizarLote();
        }
        #endregion

        private MetadatosDeRuta ObtenerMetadatosDeRuta()
        {
            // The modified flag is saved and restored around the traversal, so reading path
            // metadata never changes whether the document appears dirty.
            bool mantenerEstado = SeHaModificado;
            // The root node has no parent and carries the root chapter's code and summary. Each
            // top-level child then adds its subtree beneath it.
            MetadatosDeRuta? metadatos = new MetadatosDeRuta(null, Conceptos.CapítuloRaiz.ValorDeCódigoAsociadoARótuloSeleccionado, Conceptos.CapítuloRaiz.Resumen);
            foreach (Descomposición? descomposiciónHija in Conceptos.CapítuloRaiz.Descomposición) {
                descomposiciónHija.ConceptoHijo.GenerarMetadatosDeRutaRecursivamente(metadatos);
            }
            SeHaModificado = mantenerEstado;

            return metadatos;
        }

        private void Modelos_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Added models are subscribed only if they are available. Otherwise a file-not-found
            // message with the model's path is posted to the status bar, and no subscription is
            // made.
            if (e.Action == NotifyCollectionChangedAction.Add) {
                foreach (MetadatosDeModeloBim mdlBim in e.NewItems) {
                    if (mdlBim.EstáDisponible) {
                        mdlBim.EventoDeModeloBimModificado += MetadatosDeModeloBim_PropiedadModificada;
                    } else {
                        InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(string.Format(Resources.MAMBAshared_BarraDeEstado_VistaModeloBase_ErrorNoSeEncuentraArchivo, mdlBim.RutaDeArchivo), 3000);
                    }
                }
            } else if (e.Action == NotifyCollectionChangedAction.Remove) {
                // Removed models are marked Eliminado and unsubscribed, so that later path changes
                // no longer trigger a reload.
                foreach (MetadatosDeModeloBim mdlBim in e.OldItems) {
                    mdlBim.CambiarEstado(EstadoDeModeloBim.Eliminado);
                    mdlBim.EventoDeModeloBimModificado -= MetadatosDeModeloBim_PropiedadModificada;
                }
            } else {
                // Any other action, including Replace, Move and Reset, unsubscribes every model
                // currently in the list. None of them are subscribed again here.
                foreach (MetadatosDeModeloBim mdlBim in ModelosBim) {
                    mdlBim.EventoDeModeloBimModificado -= MetadatosDeModeloBim_PropiedadModificada;
                }
            }
        }

        private void MetadatosDeModeloBim_PropiedadModificada(object sender, ArgumentosDelEventoDeObjetoModificado e)
        {
            // A model is reloaded only when its file path changes; all other property changes
            // are ignored.
            if (sender is MetadatosDeModeloBim mtdDeBim && e.NombreDeLaPropiedadModificada.Equals(nameof(MetadatosDeModeloBim.RutaDeArchivo))) {
                RecargarModeloBim(mtdDeBim);
            }
        }

        private void AñadirLínea(string línea, ref ConcurrentBag<string> líneas)
        {
            // Lines starting with the closing tag of Sheet, Comment, CommentElement or
            // ThreadedComment are added unchanged. Every other line loses each Environment.NewLine
            // it contains. For example, "</Sheet>\r\n" stays as it is, while "<Row>\r\n" becomes
            // "<Row>" on Windows.
            líneas.Add((línea.StartsWith($"</{Sheet.Nombre}>") || línea.StartsWith($"</{Comment.Nombre}>") || línea.StartsWith($"</{CommentElement.Nombre}>") || línea.StartsWith($"</{ThreadedComment.Nombre}>")) ? línea : línea.Replace(Environment.NewLine, string.Empty));
        }
    }
}
