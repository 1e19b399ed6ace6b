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
            string matrizDeJson = null;

            if (MétodosEstáticos.CargarMatrizBinariaDesdeArchivo(ref matrizDeJson,
                    new Uri(nombreDeArchivo)))
            {
                tareaImportación = new TareaAsíncrona(this, TipoDeTareaAsíncrona.Exportación,
                    Resources.MAMBAlibrary_Tareas_Documento_ImportaciónDeConjuntosDeSelección, false);

                tareaImportación.Tarea = new System.Threading.Tasks.Task(() =>
                {
                    // The worker thread gets the application culture so that culture-sensitive
                    // formatting inside the import matches the rest of the program.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(
                        Resources.AppDeMetadatosCultureInfo);

                    System.Collections.Generic.IEnumerable<ConjuntoDeSelección> nuevosConjuntos = null;

                    // The loader has already decompressed the file into its JSON text. It is read with
                    // the export's settings, after the same type check as the rule import, and the sets,
                    // which carry the document they were exported from, are cloned into this one.
                    ComprobarTiposDelDocumento(matrizDeJson);
                    nuevosConjuntos =
                        Newtonsoft.Json.JsonConvert
                        .DeserializeObject<System.Collections.Generic.List<ConjuntoDeSelección>>(matrizDeJson, new Newtonsoft.Json.JsonSerializerSettings { MaxDepth = null, ObjectCreationHandling = Newtonsoft.Json.ObjectCreationHandling.Auto, PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All, ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Serialize, TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Auto })
                        .Select(conjunto => conjunto.Ancestro == this ? conjunto : conjunto.Clonar(this, true)).ToList();

                    // The undo batch is opened after deserializing, so malformed JSON throws
                    // before any batch is started.
                    _ = DeshacerRehacer.ComenzarLote("Importación de conjuntos");

                    // The whole range goes into the collection first; the loop below only records
                    // each set in the undo history and does not add it again.
                    ConjuntosDeSelección.AddRange(nuevosConjuntos.ToList());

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
        /// Only models not already loaded as reference are processed. Step 1 opens the native IFC
        /// model and processes it; the processing itself queues step 2, the parameter task that it
        /// fills, unless the model's parameters are already cached.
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
                    // The native model is opened before its processing, which needs its memory
                    // position; a file that is not an IFC model (or could not be downloaded) is not
                    // processed and leaves the document, as a model whose processing fails does.
                    if (modeloAProcesar.Recargar() != null)
                    {
                        ProcesarModeloBim(modeloAProcesar, tareaAsíncronaPaso1, tareaAsíncronaPaso2);
                    }
                    else
                    {
                        lock (this.ModelosBim)
                        {
                            this.EliminarModeloBim(modeloAProcesar);
                        }
                    }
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
            // Captures the caller's synchronization context, or a default one, so that the
            // identification labels of the import are added on the original thread.
            var contextoDeTexto = SynchronizationContext.Current ?? new SynchronizationContext();

            TareaAsíncrona tareaImportación = null;

            if (!string.IsNullOrEmpty(rutaDeArchivo) && File.Exists(rutaDeArchivo))
            {
                tareaImportación = new TareaAsíncrona(this, TipoDeTareaAsíncrona.Precios,
                    Resources.MAMBAlibrary_Tareas_Documento_ImportaciónDePrecios, true,
                    Conceptos.ColecciónObservable.Count);

                tareaImportación.Tarea = new System.Threading.Tasks.Task(() =>
                {
                    ImportarPrecios(rutaDeArchivo, tareaImportación, contextoDeTexto);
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
            // On .NET the Windows code pages, such as the 1252 that BC3 files are read and written
            // in, are available only once their provider is registered.
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        }
    }
}
