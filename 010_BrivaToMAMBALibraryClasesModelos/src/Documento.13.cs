using BrivaTo.MAMBA.Collections.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Certificaciones;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Memento.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed partial class Documento : NotificaciónAVistas, IReglasDeMedición, IRutaDeBancoDePrecios
    {
        /// <summary>
        /// Reads the file synchronously and, on success, returns an unstarted task registered with
        /// the progress service; on a failed read it logs, shows a status message for 3000 ms and
        /// returns null.
        /// </summary>
        public TareaAsíncrona ImportarConjuntosDeSelección(string nombreDeArchivo)
        {
            TareaAsíncrona tareaImportación = null;
            byte[] matrizDeJson = null;

            if (MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref matrizDeJson,
                    new Uri(nombreDeArchivo)))
            {
                tareaImportación = new TareaAsíncrona(this, TipoDeTareaAsíncrona.Exportación,
                    Resources.MAMBAlibrary_Tareas_Documento_ImportaciónDeConjuntosDeSelección, false);

                // The body is an async lambda passed to the Task constructor, so the Task finishes
                // at the first await; whoever waits on Tarea is not waiting for the
                // deserialization and undo batch that follow.
                tareaImportación.Tarea = new System.Threading.Tasks.Task(async () =>
                {
                    // The worker thread gets the application culture so that culture-sensitive
                    // formatting inside the import matches the rest of the program.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(
                        Resources.AppDeMetadatosCultureInfo);

                    System.Collections.Generic.IEnumerable<ConjuntoDeSelección> nuevosConjuntos = null;

                    // With the compression setting on, the file bytes are read as UTF-16 text
                    // holding a compressed, Base64-encoded JSON payload, which is decoded before
                    // deserializing; otherwise the same bytes are taken as plain UTF-16 JSON.
                    if (ComprimirJsonsDeConjuntosDeSelección)
                    {
                        var cadenaGZipeadaYBase64Codificada =
                            System.Text.Encoding.Unicode.GetString(matrizDeJson);

                        var cadenaDescomprimida = await
                            parser.InteraccionOffice.DescomprimirCadena(cadenaGZipeadaYBase64Codificada);

                        nuevosConjuntos = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.IEnumerable<ConjuntoDeSelección>>(cadenaDescomprimida);
                    } else
                    {
                        nuevosConjuntos =
                            Newtonsoft.Json.JsonConvert
                            .DeserializeObject<System.Collections.Generic.IEnumerable<ConjuntoDeSelección>>(
                                System.Text.Encoding.Unicode.GetString(matrizDeJson));
                    }

                    // The undo batch is opened after deserializing, so malformed JSON throws
                    // before any batch is started.
                    _ = DeshacerRehacer.ComenzarLote("Importación de conjuntos");

                    // The whole range goes into the collection first; the loop below only records
                    // each set in the undo history and does not add it again.
                    ConjuntosDeSelección.AddRangeOnScheduler(nuevosConjuntos);

                    // nuevosConjuntos is enumerated a second time here, so it must be a
                    // materialized collection and not a lazy sequence.
                    foreach (var nuevoConjunto in nuevosConjuntos)
                    {
                        DeshacerRehacer.AñadirElemento(ConjuntosDeSelección,
                            nuevoConjunto,
                            String.Format(Resources.MAMBAlibrary_Mementor_Medición_ConjuntoSeleccionAñadido, nuevoConjunto.Nombre));
                    }

                    DeshacerRehacer.FinalizarLote();
                });

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(tareaImportación);
            } else
            {
                Registro.Warn(Resources.MAMBAlibrary_Logger_Documento_ErrorImportandoConjuntos);

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.PublicarMensajeEnBarraDeEstado(
                    Resources.MAMBAlibrary_BarraDeEstado_Documento_ErrorImportandoConjuntos, 3000);
            }

            return tareaImportación;
        }

        /// <summary>
        /// Starts from one decomposition and walks up the tree through every parent concept of its
        /// owning concept, recursing into each parent's decompositions.
        /// </summary>
        public void ExpandirDescomposicionesRecursivamenteHaciaArriba(Descomposición cualquierDescomposición)
        {
            cualquierDescomposición.Expandida = true;
            foreach (var concepto in cualquierDescomposición.ConceptoPadre.ConceptosPadre)
            {
                // The lambda uses assignment, not comparison: it sets Expandida to true on every
                // decomposition of the parent and then selects all of them, so the recursion
                // climbs through every branch of each ancestor.
                foreach (var descomposicionDelPadre in concepto.Descomposición.Where(d => d.Expandida = true).ToList())
                {
                    ExpandirDescomposicionesRecursivamenteHaciaArriba(descomposicionDelPadre);
                }
            }
        }

        /// <summary>
        /// Only models not already loaded as reference are processed. Step 1 extracts properties
        /// from the IFC, and only when it has finished does it create and queue step 2, so step 2
        /// always sees the planning mode and properties that step 1 set.
        /// </summary>
        public void ProcesarModeloBim(MetadatosDeModeloBim modeloAProcesar)
        {
            if (modeloAProcesar is { CargadoComoReferencia: false })
            {
                var tareaAsíncronaPaso1 = new TareaAsíncrona(this,
                    TipoDeTareaAsíncrona.Ifc, String.Format(Resources.MAMBAshared_Tareas_VistaModeloBase_ProcesarModeloBim, modeloAProcesar.NombreDeArchivo), true);

                var tareaAsíncronaPaso2 = new TareaAsíncrona(this,
                    TipoDeTareaAsíncrona.Ifc, String.Format(Resources.MAMBAshared_Tareas_VistaModeloBase_ProcesarParámetrosBim, modeloAProcesar.NombreDeArchivo), true);

                tareaAsíncronaPaso1.Tarea = new System.Threading.Tasks.Task(() =>
                {
                    var respuesta = MétodosAuxiliaresParaIFC.CargarJSONdesdeIFC(modeloAProcesar.RutaAbsoluta, this);

                    // A null response from the IFC loader falls back to the Cls planning mode and
                    // leaves Propiedades as it was, so step 2 works on whatever properties the
                    // model already held.
                    if (respuesta == null)
                    {
                        modeloAProcesar.ModeloPlanificación = ModeloPlanificación.Cls;
                    }
                    else
                    {
                        var resultadoDecodificado = JsonConvert.DeserializeObject<JObject>((string)respuesta);

                        if (resultadoDecodificado is not null)
                        {
                            #region Añadimos los elementos de navisworks al MetadatoDeModeloBim pertinente

                            modeloAProcesar.ModeloPlanificación = parser.InteraccionOffice
                                .DecodificadorAdministradorDeCaches
                                .ObtenerModeloPlanificación(modeloAProcesar.NombreDeArchivo);

                            // Properties are replaced only when the response decodes to a JSON
                            // object; CompletarEstructura is cleared only on that path.
                            modeloAProcesar.Propiedades = moor.ObterElementosPropiedades(resultadoDecodificado);

                            modeloAProcesar.CompletarEstructura = false;

                            #endregion
                        }                      
                    }

                    // Step 2 is built inside step 1 so that it cannot be queued before the
                    // planning mode has been decided.
                    tareaAsíncronaPaso2.Tarea = new System.Threading.Tasks.Task(async () =>
                    {
                        // The reference flag is set from the Revit parameter generation first; the
                        // Bim360 branch below then forces it back to false.
                        modeloAProcesar.CargadoComoReferencia = await MAMBArtf.FicherosRevit.GenerarParámetrosDeExtensionable(
                            modeloAProcesar.RutaAbsoluta);

                        var IDeMetadatos = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.IDMetadatoPorDefecto;

                        // Bim360 models get an extra integer ID property taken from the configured
                        // default metadata ID and no discretized 3D model.
                        if (modeloAProcesar.ModeloPlanificación == ModeloPlanificación.Bim360)
                        {                   
                            modeloAProcesar.Propiedades.Add(
                                   new Propiedad("AddedInformation", "ID", IDeMetadatos, TipoDeDato.Integer, 20));

                            modeloAProcesar.Modelo3d = null;

                            modeloAProcesar.CargadoComoReferencia = false;
                        }
                        else
                        {
                            // When a DataFaseRS label exists under Data.BuildComponents, phases
                            // come from its date. Otherwise they come from the non-blank
                            // decomposition GUIDs across the properties.
                            var datosDeconstruccion7 = modeloAProcesar.Propiedades.Where(s => s.NombreDeGrupo == "Data.BuildComponents" && s.NombreDeEtiqueta == "DataFaseRS").ToList();

                            if (datosDeconstruccion7.Any())
                            {
                                // The TryParse result is ignored, so a value that cannot be parsed
                                // becomes DateTime.MinValue and is still passed to
                                // DiscretizarFases.
                                DateTime.TryParse(datosDeconstruccion7.FirstOrDefault().ObtenerValor as string,
                                      System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out DateTime dataz);
                                modeloAProcesar.Modelo3d = DiscretizarFases(dataz);
                            }
                            else
                                modeloAProcesar.Modelo3d = DiscretizarFases(modeloAProcesar.Propiedades.Where(m => !string.IsNullOrWhiteSpace(m.GuidDescomposición)).Select(n => n.GuidDescomposición).ToList());
                        }
                    });

                    InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(
                        tareaAsíncronaPaso2);
                });

                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(
                    tareaAsíncronaPaso1);
            }
        }

        /// <summary>
        /// Runs only for a path that exists. The task's step count starts at the current number of
        /// concepts. Returns null when the path is empty or missing.
        /// </summary>
        public TareaAsíncrona ImportarPrecios(string rutaDeArchivo)
        {
            // Captures the caller's synchronization context, or a default one, so that Concepto
            // instances built on worker threads can post notifications back to the original
            // thread.
            var contextoDeTexto = SynchronizationContext.Current ?? new SynchronizationContext();

            TareaAsíncrona tareaImportación = null;

            if (!string.IsNullOrEmpty(rutaDeArchivo) && File.Exists(rutaDeArchivo))
            {
                tareaImportación = new TareaAsíncrona(this, TipoDeTareaAsíncrona.Precios,
                    Resources.MAMBAlibrary_Tareas_Documento_ImportaciónDePrecios, true,
                    Conceptos.ColecciónObservable.Count);

                tareaImportación.Tarea = new System.Threading.Tasks.Task(() =>
                {
                    // The XBASE records are loaded once and reused by the three parallel passes
                    // below, each with its own filter: subaccounts, then units, then measurements.
                    var todosOsConceptos = MétodosAuxiliaresParaPrecios.TraerFormatoRegistroXBASE(this, rutaDeArchivo)
                        .AsParallel();

                    // Entities that already exist are renamed in fire-and-forget tasks, each of
                    // which reports a completed step. A document with no entities gets the three
                    // default roles instead.
                    if (Entidades is {Count: >0})
                    {
                        var entidadPaga = (
                            from entidad in Entidades
                            where entidad.ResumenDeEntidad == ConfiguraciónDeEntidades.Paga
                            select entidad as Entidad).FirstOrDefault();

                        var entidadFacturadora = (
                            from entidad in Entidades
                            where entidad.ResumenDeEntidad == ConfiguraciónDeEntidades.Facturadora
                            select entidad as Entidad).FirstOrDefault();

                        var entidadPropietaria = (
                            from entidad in Entidades
                            where entidad.ResumenDeEntidad == ConfiguraciónDeEntidades.Propietaria
                            select entidad as Entidad).FirstOrDefault();

                        if (entidadPaga != null)
                        {
                            _ = Task.Factory.StartNew(
                                    () => { entidadPaga.NombreCompleto = "Administración Ejemplo"; }, tareaImportación.Token,
                                    TaskCreationOptions.None, TaskScheduler.Default)
                                .ContinueWith(_ => tareaImportación.PasoCompletado(), tareaImportación.Token,
                                    TaskContinuationOptions.RunContinuationsAsynchronously, TaskScheduler.Default);
                        }

                        if (entidadFacturadora != null)
                        {
                            _ = Task.Factory.StartNew(() => entidadFacturadora.NombreCompleto = "Suministros Ejemplo", tareaImportación.Token,
                                    TaskCreationOptions.None, TaskScheduler.Default)
                                .ContinueWith(_ => tareaImportación.PasoCompletado(), tareaImportación.Token,
                                    TaskContinuationOptions.RunContinuationsAsynchronously, TaskScheduler.Default);
                        }

                        if (entidadPropietaria != null)
                        {
                            _ = Task.Factory.StartNew(() => entidadPropietaria.NombreCompleto = "Administración Ejemplo", tareaImportación.Token,
                                    TaskCreationOptions.None, TaskScheduler.Default)
                                .ContinueWith(_ => tareaImportación.PasoCompletado(), tareaImportación.Token,
                                    TaskContinuationOptions.RunContinuationsAsynchronously, TaskScheduler.Default);
                        }
                    }
                    else
                    {
                        var nuevasEntidades = new ColecciónObservableConcurrente<Entidad>();

                        nuevasEntidades.Add(new Entidad(this, ConfiguraciónDeEntidades.Paga, "Administración Ejemplo", "CategoríaProfesional"));
                        nuevasEntidades.Add(new Entidad(this, ConfiguraciónDeEntidades.Facturadora, "Estudio Técnico Ejemplo", "CategoríaProfesional"));
                        nuevasEntidades.Add(new Entidad(this, ConfiguraciónDeEntidades.Propietaria, "Administración Ejemplo", "CategoríaProfesional"));

                        Entidades = nuevasEntidades;
                    }
                    
                    // A record is a subaccount candidate when its code is empty, does not start
                    // with '$', or is recognised as a subaccount.
                    Expression<Func<Concepto, bool>> condicionesBusquedaSubcuenta =
                        b => (String.IsNullOrEmpty(b.Código) || b.Código[0] != '$' ||
                              ProcesadorExpresiones.EsSubcuenta(b.Código));

                    int subcuentasNecesarias = 0;

                    Task.Run(() => InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso
                                       .PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionSubcuentas))
                                   .ConfigureAwait(false);

                    // Inserts run concurrently at index 0, so the final order of concepts depends
                    // on thread scheduling. A duplicate code is counted and the record is skipped.
                    _ = Parallel.ForEach(todosOsConceptos.Where(condicionesBusquedaSubcuenta.Compile()),
                        (cualquierRegistro) =>
                        {
                            var codigoDeSubcuenta = cualquierRegistro.Código;

                            try
                            {
                                _ = Conceptos.Insert(0, new Concepto(codigoDeSubcuenta, contextoDeTexto,
                                    cualquierRegistro.ResumenDeConceptoCorto, cualquierRegistro.ResumenDeConceptoLargo,
                                    cualquierRegistro, this));

                                // Buscamos un concepto padre en el nivel superior
                                if (Conceptos.FirstOrDefault(alt =>
                                        (alt.Código[alt.Código.Length - 1] == '#' ||
                                         (alt.Código[alt.Código.Length - 1] != '#' &&
                                          alt.ConceptosHijos.Contains(codigoDeSubcuenta)))) is not Concepto conceptoPadre)
                                {
                                    // The counter is shared across threads, so it is incremented
                                    // under a lock; the units pass does the same job with
                                    // Interlocked.
                                    lock (SeleccionPorLoteForzada.ReferenciaDelSemáforo)
                                    {
                                        ++subcuentasNecesarias;
                                    }
                                }
                            }
                            catch (ArgumentException ex)
                            {
                                if (ex.Message == Resources.MAMBAlibrary_Excepciones_Documento_ConceptoDuplicado)
                                {
                                    lock (SeleccionPorLoteForzada.ReferenciaDelSemáforo)
                                    {
                                        ++subcuentasNecesarias;
                                    }
                                }

                                return;
                            }
                        });

                    // A record is a unit candidate when its code is empty, or does not start with
                    // '$' and does not end in "###", or has '#' only as a trailing run shorter
                    // than two and is recognised as a unit.
                    Expression<Func<Concepto, bool>> condicionesBusquedaUnidad =
                        b => String.IsNullOrEmpty(b.Código) ||
                             ((b.Código[0] != '$' && !b.Código.EndsWith("###", StringComparison.Ordinal)) ||
                              (!b.Código.EndsWith("##", StringComparison.Ordinal) &&
                               !b.Código.TrimEnd('#').Contains("#") &&
                               ProcesadorExpresiones.EsUnidad(b.Código)));

                    int unidadesNecesarias = 0;

                    Task.Run(() => InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso
                                                        .PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionUnidades))
                                                    .ConfigureAwait(false);

                    _ = Parallel.ForEach(todosOsConceptos.Where(condicionesBusquedaUnidad.Compile()),
                        (cualquierRegistro) =>
                        {
                            var codigoDeUnidad = cualquierRegistro.Código;

                            try
                            {
                                _ = Conceptos.Insert(0, new Concepto(codigoDeUnidad, contextoDeTexto,
                                    cualquierRegistro.ResumenDeConceptoCorto, cualquierRegistro.ResumenDeConceptoLargo,
                                    cualquierRegistro, this));

                                // Buscamos un concepto padre en el nivel superior
                                if (Conceptos.FirstOrDefault(alt =>
                                        (alt.Código[alt.Código.Length - 1] == '#' ||
                                         (alt.Código[alt.Código.Length - 1] != '#' &&
                                          alt.ConceptosHijos.Contains(codigoDeUnidad)))) is not Concepto conceptoPadre)
                                {
                                    _ = Interlocked.Increment(ref unidadesNecesarias);
                                }
                            }
                            catch (ArgumentException ex)
                            {
                                if (ex.Message == Resources.MAMBAlibrary_Excepciones_Documento_ConceptoDuplicado)
                                {
                                    _ = Interlocked.Increment(ref unidadesNecesarias);
                                }
                            }
                        });

                    // A record is a measurement when it starts with '$' or ends in "###" and has
                    // no inner '#', or ends in "##" and is not a subaccount, or is recognised as a
                    // measurement. Code[0] is read without checking, so an empty code throws here.
                    Expression<Func<Concepto, bool>> condicionesBusquedaMedidas =
                        b => ((b.Código[0] == '$' || b.Código.EndsWith("###", StringComparison.Ordinal)) &&
                              !b.Código.EndsWith("##", StringComparison.Ordinal) &&
                              !b.Código.TrimEnd('#').Contains("#")) ||
                             (b.Código.EndsWith("##", StringComparison.Ordinal) && !ProcesadorExpresiones.EsSubcuenta(b.Código)) ||
                             ProcesadorExpresiones.EsMedida(b.Código);

                    Task.Run(() => InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso
                                                        .PublicarMensajeEnBarraDeEstado(Resources.MAMBAlibrary_BarraDeEstado_Documento_InicioAsignacionMedidas))
                                                    .ConfigureAwait(false);

                    // The sort puts records that are not EsMedida first, but Parallel.ForEach does
                    // not guarantee that order is kept during processing.
                    _ = Parallel.ForEach(todosOsConceptos.Where(condicionesBusquedaMedidas.Compile()).OrderBy(m => ProcesadorExpresiones.EsMedida(m.Código)),
                        (cualquierRegistro) =>
                        {
                            string codigoDeMedida = string.Empty;

                            // The parent measurement code is derived from the record code. "ABC##"
                            // gives "ABC". "#a#b#123#c" splits into six parts whose fourth has
                            // length 3, giving "#a#b#123#". Any other shape leaves the code empty.
                            if (cualquierRegistro.Código.EndsWith("##", StringComparison.Ordinal))
                            {
                                codigoDeMedida = cualquierRegistro.Código.TrimEnd('#');
                            }
                            else if (cualquierRegistro.Código.Split('#') is var partesCodigoMedida &&
                                partesCodigoMedida.Length == 6)
                            {
                                if (partesCodigoMedida[3].Length == 3)
                                {
                                    codigoDeMedida = $"#{partesCodigoMedida[1]}#{partesCodigoMedida[2]}#{partesCodigoMedida[3]}#";
                                }
                            }

                            /** Marcamos os datos como tal o concepto que son relativos a medicións que ven de natureaza controlada XBASE **/
                            bool datosXBaseRelativosAMediciones =
                                (cualquierRegistro.Código.Split('#') is var partesDelCódigo &&
                                partesDelCódigo.Length == 6 && partesDelCódigo[3].Length == 3);

                            // The whole insert and tree update is serialized on this document,
                            // because it changes ConceptosHijos lists that other iterations also
                            // read and insert into.
                            lock (this)
                            {
                                try
                                {
                                    // An empty codigoDeMedida is still offered to Insert; a
                                    // duplicate, which throws ArgumentException, is ignored, and
                                    // the record is then placed below.
                                    _ = Conceptos.Insert(0, new Concepto(codigoDeMedida, contextoDeTexto,
                                        cualquierRegistro.ResumenDeConceptoCorto, cualquierRegistro.ResumenDeConceptoLargo,
                                        cualquierRegistro, this));
                                }
                                catch (ArgumentException) { }

                                Concepto conceptoPadreDelAnterior1, conceptoPadreDelAnterior2;

                                if (codigoDeMedida != string.Empty)
                                {
                                    // The base concept is found by its alternative measurement
                                    // code. The record code is inserted right after the base in
                                    // the parent's child list, so it stays next to its base.
                                    if (Conceptos.FirstOrDefault(a => a.Código ==
                                        ObtenerCódigoAlternativoDeMedición(codigoDeMedida)) is Concepto conceptoBase)
                                    {
                                        int posiciónDelCódigoPadreDeMedida;

                                        //Añadimos as medicións en modo control de natureza a todas as descomposicions das medicións
                                        if (datosXBaseRelativosAMediciones && conceptoBase.IdentificadorDeConceptoPadre != Guid.Empty &&
                                            (conceptoPadreDelAnterior1 =
                                                 Conceptos.FirstOrDefault(c => c.Identificador ==
                                                                               conceptoBase.IdentificadorDeConceptoPadre)) is not null)
                                        {
                                            posiciónDelCódigoPadreDeMedida =
                                                conceptoPadreDelAnterior1.ConceptosHijos.IndexOf(conceptoBase.Código);

                                            if (posiciónDelCódigoPadreDeMedida != -1)
                                            {
                                                conceptoPadreDelAnterior1.ConceptosHijos.Insert(
                                                    posiciónDelCódigoPadreDeMedida + 1,
                                                    cualquierRegistro.Código);

                                                _ = Conceptos.FirstOrDefault(c => c.Código.Equals(cualquierRegistro.Código))?.
                                                    AsignarIdentificadorDePadre(conceptoPadreDelAnterior1.Identificador);
                                            }
                                        }
                                        else
                                        {
                                            posiciónDelCódigoPadreDeMedida =
                                                conceptoBase.ConceptosHijos.IndexOf(codigoDeMedida);

                                            if (posiciónDelCódigoPadreDeMedida != -1)
                                            {
                                                conceptoBase.ConceptosHijos.Insert(
                                                    posiciónDelCódigoPadreDeMedida + 1,
                                                    cualquierRegistro.Código);
                                            }
                                            else
                                            {
                                                //Buscamos un segundo grado de descendencia para cando medición non se atope dentro de concepto
                                                if ((conceptoPadreDelAnterior2 =
                                                        Conceptos.
                                                        FirstOrDefault(c => c.Identificador == conceptoBase.IdentificadorDeConceptoPadre)
                                                        ) is not null)
                                                {
                                                    posiciónDelCódigoPadreDeMedida =
                                                        conceptoPadreDelAnterior2.ConceptosHijos.IndexOf(conceptoBase.Código);

                                                    if (posiciónDelCódigoPadreDeMedida != -1)
                                                    {
                                                        conceptoPadreDelAnterior2.ConceptosHijos.Insert(
                                                            posiciónDelCódigoPadreDeMedida + 1,
                                                            cualquierRegistro.Código);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Non se atopa código medición na colección, convertámolo en primeiro concepto sen código
                                        // que actúe como contedor para a medición que verá de seguido
                                        _ = Conceptos.Insert(0, new Concepto(codigoDeMedida, contextoDeTexto,
                                            Conceptos.FirstOrDefault(c => c.Código == "#")!.ResumenDeConcepto,
                                            Conceptos.FirstOrDefault(c => c.Código == "#")!.Comentario, this));
                                    }
                                }
                            }
                        });
                });
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.AñadirTareaAsíncrona(
                    tareaImportación);
            }
            return tareaImportación;
        }

        /// <param name="inicioDeRefresco">Falso para fin de refresco</param>
        public void InvocarEventoDeRefrescoDeControles(bool inicioDeRefresco)
        {
            if (inicioDeRefresco == true)
            {
                IniciarRefrescoDeControles?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                FinalizarRefrescoDeControles?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Adds to ModelosBim every BIM model that a measurement under the first root decomposition
        /// refers to and that is not already listed. Each one is recorded for undo in a single
        /// batch.
        /// </summary>
        public void RecuperarModelosBim()
        {
            // The batch is closed only when this call opened it, so a batch already open in an
            // outer operation is left for that caller to close.
            var loteAbierto = DeshacerRehacer.ComenzarLote(Resources.MAMBAlibrary_Mementor_Documento_RecuperadosModelosBim);

            System.Collections.Generic.HashSet<Descomposición> descomposicionesAnidadas = new();

            // First() throws InvalidOperationException when the document has no root
            // decomposition.
            DescomposiciónRaiz.First().ObtenerDescomposicionesAnidadasRecursivamente(ref descomposicionesAnidadas, true);

            foreach (var modelosBim in descomposicionesAnidadas.SelectMany(d => d.Mediciones
                 .Select(m => m.ModeloBim))
                 .Distinct().Except(this.ModelosBim).ToList())
            {
                this.ModelosBim.Add(modelosBim);
                DeshacerRehacer.AñadirElemento(this.ModelosBim, modelosBim,
                    string.Format(Resources.MAMBAlibrary_Mementor_Medición_ModeloBimAñadido, modelosBim.NombreDeArchivo));
            }

            if (loteAbierto == true)
            {
                DeshacerRehacer.FinalizarLote();
            }
        }

        /// <summary>
        /// Marca un IT como visible para el documento <see cref="Documento"/>
        /// </summary>
        /// <param name="claveDeIT">El código del concepto Clave del IT</param>
        public void MarcarITDeDescomposicionesComoVisible(string claveDeIT)
        {
            // The key collections are hash sets, so adding a key twice changes nothing and
            // removing an absent key is a no-op.
            conjuntoDeClaves1.Add(claveDeIT);
        }
        /// <summary>
        /// Marca un IT como invisible para el documento <see cref="Documento"/>
        /// </summary>
        /// <param name="claveDeIT">El código del concepto Clave del IT</param>
        public void MarcarITDeDescomposicionesComoInvisible(string claveDeIT)
        {
            _ = conjuntoDeClaves1.Remove(claveDeIT);
        }

        /// <summary>
        /// Obtiene una colección enumerable de las claves de los ITs marcados como visibles para el documento <see cref="Documento"/>
        /// </summary>
        /// <returns>Una colección enumerable de las claves de los ITs marcados como visibles para el documento <see cref="Documento"/></returns>
        public System.Collections.Generic.IEnumerable<string> ObtenerClavesDeITDeDescomposicionesVisibles()
        {
            return conjuntoDeClaves1;
        }

        /// <summary>
        /// Marca un IT como visible para el documento <see cref="Documento"/>
        /// </summary>
        /// <param name="claveDeIT">El código del concepto Clave del IT</param>
        public void MarcarITDeConceptosComoVisible(string claveDeIT)
        {
            conjuntoDeClaves2.Add(claveDeIT);
        }
        /// <summary>
        /// Marca un IT como invisible para el documento <see cref="Documento"/>
        /// </summary>
        /// <param name="guidDeRótulo">El código del concepto Clave del IT</param>
        public void MarcarITDeConceptosComoInvisible(string guidDeRótulo)
        {
            _ = conjuntoDeClaves2.Remove(guidDeRótulo);
        }

        /// <summary>
        /// Obtiene una colección enumerable de las claves de los ITs marcados como visibles para el documento <see cref="Documento"/>
        /// </summary>
        /// <returns>Una colección enumerable de las claves de los ITs marcados como visibles para el documento <see cref="Documento"/></returns>
        public System.Collections.Generic.IEnumerable<string> ObtenerClavesDeITDeConceptosVisibles()
        {
            return conjuntoDeClaves2;
        }

        /// <summary>
        /// Marca un rótulo como visible para el documento <see cref="Documento"/>
        /// </summary>
        /// <param name="guidDeRótulo">El guid de concepto del rótulo</param>
        public void MarcarRótuloComoVisible(string guidDeRótulo, TipoDeClaveDeInformación precioVariaciónOImporte)
        {
            // Any information-key type other than price variation or certification amount goes to
            // the measurement-amount set.
            switch (precioVariaciónOImporte)
            {
                case TipoDeClaveDeInformación.PrecioDeVariación:
                    conjuntoDeClaves4.Add(guidDeRótulo);
                    break;
                case TipoDeClaveDeInformación.ImporteDeCertificación:
                    conjuntoDeClaves5.Add(guidDeRótulo);
                    break;
                default:
                    conjuntoDeClaves3.Add(guidDeRótulo);
                    break;
            }
        }
        /// <summary>
        /// Marca un rótulo como invisible para el documento <see cref="Documento"/>
        /// </summary>
        /// <param name="guidDeRótulo">El guid de concepto del rótulo</param>
        public void MarcarRótuloComoInvisible(string guidDeRótulo, TipoDeClaveDeInformación precioVariaciónOImporte)
        {
            switch (precioVariaciónOImporte)
            {
                case TipoDeClaveDeInformación.PrecioDeVariación:
                    conjuntoDeClaves4.Remove(guidDeRótulo);
                    break;
                case TipoDeClaveDeInformación.ImporteDeCertificación:
                    conjuntoDeClaves5.Remove(guidDeRótulo);
                    break;
                default:
                    conjuntoDeClaves3.Remove(guidDeRótulo);
                    break;
            }
        }

        /// <summary>
        /// Obtiene una colección enumerable de los guid de los rótulos marcados como visibles para el documento <see cref="Documento"/>
        /// </summary>
        /// <returns>Una colección enumerable de los guid de los rótulos marcados como visibles para el documento <see cref="Documento"/></returns>
        public System.Collections.Generic.IEnumerable<string> ObtenerRótulosVisibles(TipoDeClaveDeInformación precioVariaciónOImporte)
        {
            // The live set is returned, not a copy, so callers see later changes and must not
            // enumerate it while it is being changed.
            return precioVariaciónOImporte switch
            {
                TipoDeClaveDeInformación.PrecioDeVariación =>
                    conjuntoDeClaves4,
                TipoDeClaveDeInformación.ImporteDeCertificación =>
                    conjuntoDeClaves5,
                _ => conjuntoDeClaves3
            };
        }

        /// <summary>
        /// Exporta los conceptos vinculados a las reglas a un archivo Excel
        /// </summary>
        /// <param name="fileName">Ruta del archivo donde se guardarán los conceptos</param>
        /// <returns>True si se han guardado correctamente, False en caso contrario</returns>
        public bool ExportarReglasAExcel(string fileName)
        {
            try
            {
                var resumenesDeConceptosVinculadosAReglas = new System.Collections.Generic.Dictionary<string, string>();

                //Establecemos la colección de códigos únicos - Resumen de concepto BC3
                foreach (var regla in ReglasDeMedición.ToList())
                {
                    foreach (var conceptoVinculado in regla.ConceptosVinculados)
                    {
                        if (!resumenesDeConceptosVinculadosAReglas.ContainsKey(conceptoVinculado.Código))
                        {
                            resumenesDeConceptosVinculadosAReglas.Add(conceptoVinculado.Código, conceptoVinculado.ResumenDeConcepto);
                        }
                    }
                }

                // The target is deleted first, so a failure after this point leaves no file at
                // that path.
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }

                using var archivo = System.IO.File.Create(fileName);
                var libreroDeExcel = new XLWorkbook();

                libreroDeExcel.Worksheets.TryGetWorksheet(Resources.MAMBAlibrary_RedaccionDeReglasDeMedicion_NombreDeLaHojaDeExcel, out var hoja);

                if (hoja == null)
                {
                    hoja = libreroDeExcel.Worksheets.Add(Resources.MAMBAlibrary_RedaccionDeReglasDeMedicion_NombreDeLaHojaDeExcel);
                }

                // Posición 1, 1 -> Código del concepto BC3
                // Posición 1, 2 -> Resumen del concepto BC3
                // Posición 1, 3 -> Clase del concepto BC3 (Precio de compra, Subcuenta, ...)
                // Posición 1, 4 -> Unidad del concepto BC3
                hoja.Cell(1, 1).Value = Resources.MAMBAlibrary_RedaccionDeReglasDeMedicion_CódigoDeConcepto;
                hoja.Cell(1, 2).Value = Resources.MAMBAlibrary_RedaccionDeReglasDeMedicion_ResumenBC3;
                hoja.Cell(1, 3).Value = Resources.MAMBAlibrary_RedaccionDeReglasDeMedicion_ClaseBC3;
                hoja.Cell(1, 4).Value = Resources.MAMBAlibrary_RedaccionDeReglasDeMedicion_UnidadBC3;

                foreach (var registroDeCódigoYResumen in resumenesDeConceptosVinculadosAReglas)
                {
                    // The first line of each pair opens a new row below the last used one, and the
                    // second line writes to that same row.
                    hoja.Cell(hoja.LastRowUsed().RowNumber() + 1, 1).Value = registroDeCódigoYResumen.Key;
                    hoja.Cell(hoja.LastRowUsed().RowNumber(), 2).Value = registroDeCódigoYResumen.Value;
                }

                // The workbook is saved to memory and then copied into the already opened file
                // stream.
                using (var documentoMemoria = new MemoryStream())
                {
                    libreroDeExcel.SaveAs(documentoMemoria);
                    documentoMemoria.Position = 0;
                    documentoMemoria.CopyTo(archivo);
                }

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Importa desde un archivo Excel, emplazado en una ruta determinada, las correspondencias de códigos y resúmenes
        /// de conceptos, y las aplica a los conceptos vinculados de las reglas existentes
        /// </summary>
        /// <param name="fileName">Ruta del archivo con las correspondencias</param>
        /// <returns>True si se ha completado con éxito, False en caso contrario</returns>
        public bool ImportarYReemplazarReglasDeExcel(string fileName)
        {
            try
            {
                var libreroDeExcel = new XLWorkbook(fileName);
                var hoja = libreroDeExcel.Worksheet(1);

                var traduccionesDeConceptos = new System.Collections.Generic.Dictionary<string, (string, string, string)>();
                var reglasExistentes = ReglasDeMedición.ToList();

                foreach (var fila in hoja.RowsUsed().ToList())
                {
                    if (fila.RowNumber() != 1) // Omitimos la cabecera de Excel
                    {
                        var (valorPosición11, valorPosición12, valorPosición13, valorPosición14) = (
                            fila.Cell(1).Value.ToString(), fila.Cell(2).Value.ToString(), fila.Cell(3).Value.ToString(), fila.Cell(4).Value.ToString());

                        // Dictionary.Add throws on a repeated code, so a sheet with a duplicate
                        // row returns false before any concept is changed.
                        traduccionesDeConceptos.Add(valorPosición11, (valorPosición12, valorPosición13, valorPosición14));
                    }
                }

                var loteAbierto = DeshacerRehacer.ComenzarLote(
                    string.Format(Resources.MAMBAshared_Xaml_ControlDeReglasDeMedición_MenúContextualImportarYReemplazarExcelReglaTítulo));

                foreach (var registroDeCódigoYResumen in traduccionesDeConceptos)
                {
                    foreach (var regla in reglasExistentes)
                    {
                        if (regla != null)
                        {
                            foreach (var cv in regla.ConceptosVinculados)
                            {
                                // A linked concept is rewritten only when all four cells are
                                // non-blank and both its code and its summary match. A changed
                                // concept can match a later row that has its new code.
                                if (!string.IsNullOrWhiteSpace(registroDeCódigoYResumen.Key)
                                        && !string.IsNullOrWhiteSpace(registroDeCódigoYResumen.Value.Item1)
                                        && !string.IsNullOrWhiteSpace(registroDeCódigoYResumen.Value.Item2)
                                        && !string.IsNullOrWhiteSpace(registroDeCódigoYResumen.Value.Item3)
                                        && cv.Código == registroDeCódigoYResumen.Key
                                        && cv.ResumenDeConcepto == registroDeCódigoYResumen.Value.Item1)
                                {
                                    (cv.Código, cv.ResumenDeConcepto) = (
                                        registroDeCódigoYResumen.Value.Item2, registroDeCódigoYResumen.Value.Item3);
                                }
                            }
                        }
                    }
                }

                if (loteAbierto == true)
                {
                    DeshacerRehacer.FinalizarLote();
                }

                return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Used when deserializing JSON. If the authorization check fails the constructor returns
        /// at once and leaves every field at its default, including the undo history.
        /// </summary>
        [JsonConstructor]
        public Documento()
        {
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso != "<autorización de uso>")
            {
                return;
            }

            DeshacerRehacer = new Mementor(true);
            descomposiciones = new ColecciónObservableConcurrente<Descomposición>();
            Conceptos = null;
            EstructuraDeCapítulos = null;
            Entidades = null;
            ReglasDeMedición = null;
            ConjuntosDeSelección = null;
            ÁrbolDeDescomposiciónVisible = false;
            ListadoDeConceptosVisible = false;
            ListadoDeEntidadesVisible = false;
            ListadoDeMedicionesVisible = false;
            ReglasDeMediciónVisible = false;
            ConjuntosDeSelecciónVisible = false;
            ModelosBIMVisible = false;
            ListadoDeCertificacionesVisible = false;
            VistaDeImpresiónVisible = false;
            ListadoDeActividadesVisible = false;
            ListadoDeIncidenciasVisible = false;
            listaDeObjetos = null;
            ModelosBim = null;
            this.AlmacénDeElementosBim = null;
            SeHaModificado = false;
            rutaDeBancoDePrecios = null;
            PlantillaDeDocumentoActiva = null;
            ResiduosDeConstrucciónYDemolición = null;
            ResiduosDeConstrucciónYDemoliciónPorNaturaleza = null;
            Actividades = null;
            conjuntoDeClaves1 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves2 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves3 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves4 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves5 = new System.Collections.Generic.HashSet<string>();
            Incidencias = new AlmacénDeIncidencias(this);
            this.ControladorDeRefresco = new ControladorDeRefresco(this);
            DiseñoMediciones = new DiseñoColumnasMedición();
        }

        /// <summary>
        /// Builds a new empty document at the given path and finishes with the same
        /// post-deserialization step that a loaded document runs.
        /// </summary>
        public Documento(string rutaDeDocumento, bool añadirConceptoRaiz = false)
        {
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso != "<autorización de uso>")
            {
                return;
            }

            DeshacerRehacer = new Mementor(true);
            NúmeroDeVersión = Assembly.GetExecutingAssembly().GetName().Version;
            RutaDeDocumento = rutaDeDocumento;
            // ModelosBim and Entidades are assigned again further down; only the later instances
            // remain.
            ModelosBim = new ColecciónObservableConcurrente<MetadatosDeModeloBim>();
            Entidades = new ColecciónObservableConcurrente<Entidad>();
            this.DatosGenerales = new DatosGenerales(this);
            Conceptos = new AlmacénDeConceptos(this);
            descomposiciones = new ColecciónObservableConcurrente<Descomposición>();

            if (añadirConceptoRaiz)
            {
                var conceptoRaíz = new Concepto(this, Resources.MAMBAlibrary_General_Documento_Raíz, null, true, true,
                    "<valor 1>", NombreDeDocumento, "<valor 2>", string.Empty);
                Conceptos.Añadir(conceptoRaíz);
            }

            EstructuraDeCapítulos = new AlmacénDeMetadatosDeRuta(new MetadatosDeRuta(null,
                Resources.MAMBAlibrary_General_Documento_Raíz, Resources.MAMBAlibrary_General_Documento_CapítuloRaíz));
            Entidades = new ColecciónObservableConcurrente<Entidad>();
            ReglasDeMedición = null;
            ConjuntosDeSelección = null;
            ÁrbolDeDescomposiciónVisible = false;
            ListadoDeConceptosVisible = false;
            ListadoDeEntidadesVisible = false;
            ListadoDeMedicionesVisible = false;
            ReglasDeMediciónVisible = false;
            ConjuntosDeSelecciónVisible = false;
            ModelosBIMVisible = false;
            ListadoDeCertificacionesVisible = false;
            VistaDeImpresiónVisible = false;
            ListadoDeActividadesVisible = false;
            ListadoDeIncidenciasVisible = false;
            listaDeObjetos = null;
            ModelosBim = new ColecciónObservableConcurrente<MetadatosDeModeloBim>();
            this.AlmacénDeElementosBim = null;
            SeHaModificado = false;
            this.Certificaciones = new AlmacénDeCertificaciones(this);
            rutaDeBancoDePrecios = null;
            PlantillaDeDocumentoActiva = null;
            ResiduosDeConstrucciónYDemolición = null;
            ResiduosDeConstrucciónYDemoliciónPorNaturaleza = null;
            Actividades = new AlmacénDeActividades(this);
            conjuntoDeClaves1 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves2 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves3 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves4 = new System.Collections.Generic.HashSet<string>();
            conjuntoDeClaves5 = new System.Collections.Generic.HashSet<string>();
            Incidencias = new AlmacénDeIncidencias(this);
            this.ControladorDeRefresco = new ControladorDeRefresco(this);
            DiseñoMediciones = new DiseñoColumnasMedición();
            // Called last, so the post-deserialization step sees every collection already created.
            AlDeserializar(default(System.Runtime.Serialization.StreamingContext));
        }

        /// <summary>
        /// A single logger is shared by all instances.
        /// </summary>
        static Documento()
        {
            Registro = NLog.LogManager.GetCurrentClassLogger();
        }
    }
}
