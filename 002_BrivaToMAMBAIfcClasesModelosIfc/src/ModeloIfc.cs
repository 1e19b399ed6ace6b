/*
 * Loads an IFC model through IfcEngine into in-memory dictionaries of elements, openings, levels,
 * spaces, materials, categories and parameter groups, and keeps element parameters in a per-model
 * SQLite file. The constructor derives the database path from the model file and keeps an existing
 * database only if its ESTADOS table records a finished run. Procesar walks the native model from
 * its IfcProject root while a second task drains _parámetrosTemporalesBDSQLite into DATOS in
 * batches of up to 200 rows, writing a False state first and True only at the end. Cancelling
 * either task cancels the other and deletes the database.
 */
using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Delegados;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using IfcEngine;
using NLog;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using static BrivaTo.MAMBA.Utilities.Recursos.Resources;
using BrivaTo.MAMBA.Utilities.Interfaces;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    public class ModeloIfc : IModeloBim
    {
        /// <summary>
        /// Instancia de Logger para esta clase.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Categoría que no se incluye en el recuento de elementos totales.
        /// </summary>
        private const string CategoríaExcluidaDelRecuento = "CATEGORÍA_EXCLUIDA";


        /// <summary>
        /// Evento de modelo procesado.
        /// </summary>
        public event EventoDeModeloBim EventoDeModeloProcesado;

        /// <summary>
        /// Evento de parámetros BIM procesados.
        /// </summary>
        public event EventHandler EventoDeParámetrosBimProcesados;

        /// <summary>
        /// Describes the local model file. For an http source it points at a file of the same name
        /// in the temp folder, not at the remote address.
        /// </summary>
        private FileInfo _fileInfo;

        public FileInfo InformaciónDeArchivo { get => _fileInfo; private set => _fileInfo = value; }

        public string NombreDeArchivo
            => InformaciónDeArchivo.FullName;

        /// <summary>
        /// Native IfcEngine model handle passed to every engine call. It stays zero until Procesar
        /// receives a non-zero value, and zero makes Procesar do nothing.
        /// </summary>
        private long _positionIFCModel;

        public long PosiciónDeMemoria { get => _positionIFCModel; private set => _positionIFCModel = value; }


        /// <summary>
        /// Stays null until Procesar gets a non-null element from ElementoIfc.Crear for the first
        /// IfcProject entry.
        /// </summary>
        private IElementoBim _elementoBimRaíz;

        public IElementoBim ElementoBimRaíz { get => _elementoBimRaíz; private set => _elementoBimRaíz = value; }


        /// <summary>
        /// Keyed by element identifier. Each key holds a list because several element objects may
        /// share one identifier. Openings, levels, spaces and materials are also registered here by
        /// their Añadir methods.
        /// </summary>
        private readonly ConcurrentDictionary<string, IList<IElementoBim>> _elementos;

        /// <summary>
        /// Same layout as _elementos, limited to openings; _niveles and _espacios below hold levels
        /// and spaces the same way.
        /// </summary>
        private readonly ConcurrentDictionary<string, IList<IElementoBim>> _huecos;

        private readonly ConcurrentDictionary<string, IList<IElementoBim>> _niveles;

        private readonly ConcurrentDictionary<string, IList<IElementoBim>> _espacios;

        /// <summary>
        /// One material per identifier: AñadirMaterial keeps the first one stored for a given
        /// identifier.
        /// </summary>
        private readonly ConcurrentDictionary<string, IElementoBim> _materiales;

        /// <summary>
        /// Keyed by category name and filled on demand by ObtenerOAñadirCategoría.
        /// </summary>
        private readonly ConcurrentDictionary<string, ICategoríaBim> _categorías;

        /// <summary>
        /// Keyed by group Nombre. Parameter rows read back from SQLite are dropped when their GRUPO
        /// value has no entry here, so groups must be registered before parameters are read.
        /// </summary>
        private readonly ConcurrentDictionary<string, IGrupoDeParámetroBim> _gruposDeParámetros;

        private ITareaAsíncrona _tareaDeProcesamientoDeModeloBim;

        public ITareaAsíncrona TareaDeProcesamientoDeModeloBim { get => _tareaDeProcesamientoDeModeloBim; private set => _tareaDeProcesamientoDeModeloBim = value; }

        private ITareaAsíncrona _tareaDeProcesamientoDeParámetrosBim;

        public ITareaAsíncrona TareaDeProcesamientoDeParámetrosBim { get => _tareaDeProcesamientoDeParámetrosBim; private set => _tareaDeProcesamientoDeParámetrosBim = value; }

        /// <summary>
        /// Parámetros temporales BIM que están lloviendo a la base de datos SQLite, ubicada en la ruta <see cref="_rutaBD"/>. 
        /// </summary>
        private readonly ConcurrentQueue<object[]> _parámetrosTemporalesBDSQLite;

        /// <summary>
        /// Set true only at the end of Procesar when neither task was cancelled, after
        /// EventoDeModeloProcesado handlers have run.
        /// </summary>
        private bool _seHaProcesado;

        public bool SeHaProcesadoElModelo
        {
            get => _seHaProcesado;
            private set => _seHaProcesado = value;
        }

        private bool _seHanProcesadoLosParámetrosBim;

        public bool SeHanProcesadoLosParámetrosBim
        {
            get => _seHanProcesadoLosParámetrosBim;
            set
            {
                // Only a change of value does anything, and only a change to true raises
                // EventoDeParámetrosBimProcesados. Setting true twice raises it once; setting
                // false raises nothing.
                if (value != _seHanProcesadoLosParámetrosBim)
                {
                    _seHanProcesadoLosParámetrosBim = value;

                    if (_seHanProcesadoLosParámetrosBim)
                    {
                        EventoDeParámetrosBimProcesados?.Invoke(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Counts distinct identifiers, not element objects: two elements sharing an identifier
        /// count as one.
        /// </summary>
        public int NúmeroDeElementos
            => _elementos.Count;


        /// <summary>
        /// Path of the SQLite file that caches this model's parameters; the constructor derives it
        /// from the model file.
        /// </summary>
        private string _rutaBD;

        /// <summary>
        /// Every method opens its own connection from this string, except the parameter task in
        /// Procesar, which keeps one connection open for its whole run and hands it to the insert
        /// batches and state writes.
        /// </summary>
        private string _cadenaDeConexiónBD;


        public ModeloIfc(Uri ruta, DelegadoDeActualizaciónDeProgreso delegadoDeActualizaciónDeProgreso)
        {
            // Preparar entorno
            {
                AlmacenamientoMamba.InstanciaÚnica.CrearDirectorio(AlmacenamientoMamba.TipoDeDatosAlmacén.ModelosBim, false);
                // For a string starting with http in any letter case, the query and fragment are
                // cut off and the last path segment becomes a file name in the temp folder; a
                // string ending in '/obra/planta.ifc?v=2' gives <temp>/planta.ifc. Any other
                // string is used as a local path unchanged.
                InformaciónDeArchivo = (ruta.OriginalString.ToLower().StartsWith("http") ? new FileInfo(Path.Combine(Path.GetTempPath(), ruta.OriginalString.Split('?', '#')[0].Split('/').Last())) : new FileInfo(ruta.OriginalString));

                _positionIFCModel = 0;
                _elementoBimRaíz = null;

                _elementos = new ConcurrentDictionary<string, IList<IElementoBim>>();
                _huecos = new ConcurrentDictionary<string, IList<IElementoBim>>();
                _niveles = new ConcurrentDictionary<string, IList<IElementoBim>>();
                _espacios = new ConcurrentDictionary<string, IList<IElementoBim>>();
                _materiales = new ConcurrentDictionary<string, IElementoBim>();
                _categorías = new ConcurrentDictionary<string, ICategoríaBim>();
                _gruposDeParámetros = new ConcurrentDictionary<string, IGrupoDeParámetroBim>();

                _parámetrosTemporalesBDSQLite = new ConcurrentQueue<object[]>();
                SeHaProcesadoElModelo = false;
            }

            // Preparar ruta y cadena de conexión SQLite
            {
                // The database name depends only on the model file, through MD5DeArchivo and
                // ObtenerNombreDeArchivoVálido, so an existing file at this path is treated as
                // this model's earlier parameter cache.
                _rutaBD = AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo($"{MétodosEstáticos.ObtenerNombreDeArchivoVálido(MétodosEstáticos.MD5DeArchivo(InformaciónDeArchivo.FullName), "sqlite")}", AlmacenamientoMamba.TipoDeDatosAlmacén.ModelosBim, false);
                _cadenaDeConexiónBD = $"Data Source={_rutaBD};Version=3;";
            }

            // Intenta obtener los datos de la base de datos SQLite, si existe.
            if (File.Exists(_rutaBD))
            {
                // No handler can be attached while the constructor runs, so the event raised by
                // setting true here reaches no one; the flag alone tells Procesar to skip the
                // parameter task.
                SeHanProcesadoLosParámetrosBim = ObtenerEstadoDeProcesamientoDeBaseDeDatos();

                if (!SeHanProcesadoLosParámetrosBim)
                {
                    // A database whose state is missing, False or unreadable is treated as
                    // incomplete, so it is deleted and rebuilt instead of being appended to.
                    EliminarBaseDeDatos();
                }
            }


            // Crear base de datos SQLite si no se ha obtenido.
            if (!SeHanProcesadoLosParámetrosBim)
            {
                // Crear las tablas necesarias para almacenar la información en caso de no existir.
                {
                    // CREATE TABLE IF NOT EXISTS also covers a database file that was kept because
                    // deletion failed; its tables are left as they are.
                    CrearTablasEnBaseDeDatos();
                }
            }
        } // ModeloIfc


        /// <summary>
        /// Feeds IteracionesTotales of the model task. posiciónDeColección is overwritten by each
        /// engine call and its final value is not used; only the returned counts are summed over
        /// the listed categories other than CategoríaExcluidaDelRecuento.
        /// </summary>
        private long ObtenerCantidadDeElementosTotales()
        {
            long cantidadDeElementos = 0;
            long posiciónDeColección = 0;

            foreach (string categoría in ListadoDeCategoríasIfc.Categorías)
            {
                if (!categoría.Equals(CategoríaExcluidaDelRecuento))
                {
                    cantidadDeElementos += IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosDeUnaCategoríaEnElModelo(PosiciónDeMemoria, categoría, ref posiciónDeColección);
                }
            }

            return cantidadDeElementos;
        } // ObtenerCantidadDeElementosTotales


        /// <summary>
        /// DATOS has no key, so the same row can be stored more than once; its seven columns match
        /// the seven-value arrays queued for insertion. ESTADOS replaces a row on a duplicate
        /// IDENTIFICADOR, which lets the False state written at the start of processing be
        /// overwritten later by True.
        /// </summary>
        private void CrearTablasEnBaseDeDatos()
        {
            using (var conexiónSQLite = new SQLiteConnection(_cadenaDeConexiónBD))
            {
                using (var request = conexiónSQLite.CreateCommand())
                {
                    conexiónSQLite.Open();

                    request.CommandText = "CREATE TABLE IF NOT EXISTS DATOS (IDENTIFICADOR_OBJETO TEXT, GRUPO TEXT, NOMBRE TEXT, DATO_AUXILIAR_1 TEXT, DATO_AUXILIAR_2 TEXT, TIPO TEXT, VALOR TEXT);";
                    request.ExecuteNonQuery();

                    request.CommandText = "CREATE TABLE IF NOT EXISTS ESTADOS (IDENTIFICADOR TEXT PRIMARY KEY ON CONFLICT REPLACE, VALOR TEXT);";
                    request.ExecuteNonQuery();

                    conexiónSQLite.Close();
                    conexiónSQLite.Dispose();
                }
            }
        } // CrearTablasEnBaseDeDatos


        /// <summary>
        /// Dequeues up to nParámetrosPorPeticiónSQLite rows on the calling thread before the task
        /// starts, then builds one multi-row INSERT from them on a worker. Procesar waits for each
        /// returned task before making the next, so only one batch uses the shared connection at a
        /// time.
        /// </summary>
        private Task CrearTareaDeInserciónEnBaseDeDatos(int nParámetrosPorPeticiónSQLite, SQLiteConnection conexiónSQLite, CancellationTokenSource cancellationToken)
        {
            ConcurrentBag<object[]> parámetrosDeLaPetición = new ConcurrentBag<object[]>();
            int nEntradasBD = 0;

            for (int countParámetros = 0; countParámetros < nParámetrosPorPeticiónSQLite; countParámetros++)
            {
                if (_parámetrosTemporalesBDSQLite.TryDequeue(out object[] parámetroEnCola))
                {
                    parámetrosDeLaPetición.Add(parámetroEnCola);
                    nEntradasBD++;
                }
            }

            return Task.Run(() =>
            {
                // A batch cancelled before it starts is dropped without writing, and its rows were
                // already taken from the queue.
                if (cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                StringBuilder cadenaSQLEntradaBD = new StringBuilder("INSERT INTO DATOS VALUES");
                // Cancellation is checked after TryTake, so the row taken on that pass is not
                // written.
                while (parámetrosDeLaPetición.TryTake(out object[] parámetro) && !cancellationToken.IsCancellationRequested)
                {
                    cadenaSQLEntradaBD.Append("(");

                    for (int countDatosTemporalesBD = 0; countDatosTemporalesBD < parámetro.Length; countDatosTemporalesBD++)
                    {
                        // A null value stays SQL NULL; anything else becomes text with its single
                        // quotes removed, so it's becomes 'its'. Example:
                        // {"A1","Pset","Altura",null,null,"Real","3.5"} appends
                        // ('A1','Pset','Altura',NULL,NULL,'Real','3.5').
                        cadenaSQLEntradaBD.Append(parámetro[countDatosTemporalesBD] == null ? "NULL" : $"'{Regex.Replace(parámetro[countDatosTemporalesBD]?.ToString() ?? String.Empty, "'", String.Empty)}'");
                        if (countDatosTemporalesBD < parámetro.Length - 1)
                        {
                            cadenaSQLEntradaBD.Append(",");
                        }
                    }

                    cadenaSQLEntradaBD.Append("),");

                    // Progress advances once per row written, matching the per-row increase of
                    // IteracionesTotales in AñadirParámetroABaseDeDatos.
                    TareaDeProcesamientoDeParámetrosBim.IncrementarIteraciónActual();
                }

                if (nEntradasBD > 0)
                {
                    // The last character is the comma after the final row group, replaced here by
                    // the statement terminator. With no dequeued rows nothing is executed.
                    cadenaSQLEntradaBD.Remove(cadenaSQLEntradaBD.Length - 1, 1);
                    cadenaSQLEntradaBD.Append(";");

                    // INSERT lists no column names, so every row array must hold exactly seven
                    // values in DATOS column order.
                    using var insercionEnBD = new SQLiteCommand(cadenaSQLEntradaBD.ToString(), conexiónSQLite);
                    insercionEnBD.ExecuteNonQuery();
                }
            });
        } // CrearTareaDeInserciónEnBaseDeDatos


        /// <summary>
        /// Finds or creates the list for the element's identifier, then adds the element unless an
        /// equal one is already in it. Returns true only when the element was added, false for a
        /// duplicate.
        /// </summary>
        private bool AñadirElementoBim_Implementación(ConcurrentDictionary<string, IList<IElementoBim>> diccionario, IElementoBim elementoBim)
        {
            if (!diccionario.TryGetValue(elementoBim.Identificador, out IList<IElementoBim> elementosBim))
            {
                elementosBim = new List<IElementoBim>();
                diccionario[elementoBim.Identificador] = elementosBim;
            }

            if (!elementosBim.Contains(elementoBim))
            {
                elementosBim.Add(elementoBim);
                return true;
            }

            return false;
        } // AñadirElementoBim_Implementación


        public override string ToString()
            => string.Format("{0} ({1})", InformaciónDeArchivo.FullName, PosiciónDeMemoria);
        

        /// <summary>
        /// Requires a non-zero native model handle; with zero it only stores the task and the
        /// handle and returns without raising events or closing the model.
        /// </summary>
        public void Procesar(ITareaAsíncrona tareaDeProcesamientoDeModeloBim, ITareaAsíncrona tareaDeProcesamientoDeParámetrosBim, long posiciónDeMemoriaDeModeloNativo)
        {
            // Actualizar propiedades.
            TareaDeProcesamientoDeModeloBim = tareaDeProcesamientoDeModeloBim;
            PosiciónDeMemoria = posiciónDeMemoriaDeModeloNativo;

            if (PosiciónDeMemoria != 0)
            {
                // Obtener la posición de memoria de la colección de elementos ifc.
                long posiciónDeMemoriaDeColecciónDeElementosIfc = IfcEngine.IfcEngine.ObtenerPosiciónDeMemoriaDeColecciónDeObjetosIfcPorTipo(PosiciónDeMemoria, TipoDeElementoIfc.IfcProject.ToString());

                // Procesar todos los elementos ifc.
                bool seHaProcesadoTodosLosElementos = false;
                {
                    // Set before the parameter task and the walk start, so progress has its total
                    // from the first element.
                    TareaDeProcesamientoDeModeloBim.IteracionesTotales = ObtenerCantidadDeElementosTotales();

                    // When a complete database already exists no parameter task is created, and
                    // TareaDeProcesamientoDeParámetrosBim keeps its earlier value, which is null
                    // on a fresh instance.
                    if (!SeHanProcesadoLosParámetrosBim)
                    {
                        // Configurar tarea parámetros bim.
                        TareaDeProcesamientoDeParámetrosBim = tareaDeProcesamientoDeParámetrosBim;
                        // The lambda captures the local seHaProcesadoTodosLosElementos variable
                        // itself, so setting it to true after the walk is what lets this loop
                        // flush the remaining rows and end.
                        TareaDeProcesamientoDeParámetrosBim.Tarea = new Task(() =>
                        {
                            ConcurrentBag<Task> tareasASCheck = new();
                            int nParámetrosPorPeticiónSQLite = 200;
                            CancellationTokenSource cancellationToken = new CancellationTokenSource();
                            SQLiteConnection conexiónSQLite = new SQLiteConnection(_cadenaDeConexiónBD);
                            // Opened once and shared by the state writes and every batch. False is
                            // written right after, so a database left by a run that never reached
                            // the end is deleted by the constructor on the next load.
                            conexiónSQLite.Open();

                            // Escribiendo en la base de datos que el proceso no ha terminado.
                            EscribirEstadoDeProcesamientoEnBaseDeDatos(false, conexiónSQLite);

                            // Runs until the walk has finished and the queue is empty, checking
                            // the queue again straight after each pass.
                            while (!seHaProcesadoTodosLosElementos || _parámetrosTemporalesBDSQLite.Any())
                            {
                                // Comprobar si el usuario ha solicitado cancelar la tarea
                                if (TareaDeProcesamientoDeModeloBim.SeHaSolicitadoCancelación)
                                {
                                    // Cancelling either task cancels the other and the token given
                                    // to batches, so the walk result and the database are
                                    // discarded together.
                                    TareaDeProcesamientoDeParámetrosBim.CancelarTarea();
                                    cancellationToken.Cancel();
                                    break;
                                }
                                else if (TareaDeProcesamientoDeParámetrosBim.SeHaSolicitadoCancelación)
                                {
                                    TareaDeProcesamientoDeModeloBim.CancelarTarea();
                                    cancellationToken.Cancel();
                                    break;
                                }

                                // Example: with 150 rows queued and the walk still running nothing
                                // is written. Once the walk is over, 450 leftover rows go out as
                                // 200, 200 and 50.
                                if (_parámetrosTemporalesBDSQLite.Count >= nParámetrosPorPeticiónSQLite || seHaProcesadoTodosLosElementos)
                                {
                                    Task tareaDeInserción = CrearTareaDeInserciónEnBaseDeDatos(nParámetrosPorPeticiónSQLite, conexiónSQLite, cancellationToken);
                                    tareasASCheck.Add(tareaDeInserción);
                                    // Waiting here keeps one batch at a time on the shared
                                    // connection, so tareasASCheck holds only finished tasks by
                                    // the time WaitAll runs.
                                    tareaDeInserción.Wait();
                                }
                            }

                            Task.WaitAll(tareasASCheck.ToArray());

                            // Escribiendo en la base de datos que el proceso ha terminado.
                            if (!TareaDeProcesamientoDeParámetrosBim.SeHaSolicitadoCancelación)
                            {
                                // Written only when not cancelled, so a later constructor reuses
                                // this database only after a full run.
                                EscribirEstadoDeProcesamientoEnBaseDeDatos(true, conexiónSQLite);
                            }

                            conexiónSQLite.Close();
                            conexiónSQLite.Dispose();

                            if (TareaDeProcesamientoDeParámetrosBim.SeHaSolicitadoCancelación)
                            {
                                // A cancelled run deletes the database after its connection is
                                // closed, so the next load starts over.
                                EliminarBaseDeDatos();
                            }

                            // Setting true raises EventoDeParámetrosBimProcesados on this task's
                            // thread.
                            SeHanProcesadoLosParámetrosBim = !TareaDeProcesamientoDeParámetrosBim.SeHaSolicitadoCancelación;
                        });
                        // The task body only runs once ColocarEnColaDeTareas hands it on; the walk
                        // below continues on the current thread.
                        TareaDeProcesamientoDeParámetrosBim.ColocarEnColaDeTareas();
                    }

                    // Proceso iterativo principal.
                    ElementoIfc elementoRaíz = ElementoIfc.Crear(IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(posiciónDeMemoriaDeColecciónDeElementosIfc, 0), this, null);
                    // The walk starts at element 0 of the IfcProject collection with this model
                    // and no parent; if Crear returns null the root stays unset.
                    if (elementoRaíz != null)
                    {
                        ElementoBimRaíz = elementoRaíz;
                    }
                    // Signals the parameter task to write whatever remains in the queue and
                    // finish.
                    seHaProcesadoTodosLosElementos = true;
                }

                // Cerrar el modelo ifc
                CerrarModelo();

                // Reducir el conjunto de trabajo del proceso
                if (OperatingSystem.IsWindows())
                    EmptyWorkingSet(Process.GetCurrentProcess().Handle);

                // Enviar evento de modelo procesado.
                if (!TareaDeProcesamientoDeModeloBim.SeHaSolicitadoCancelación && (TareaDeProcesamientoDeParámetrosBim == null || !TareaDeProcesamientoDeParámetrosBim.SeHaSolicitadoCancelación))
                {
                    // The condition above accepts a null parameter task, which is the case when
                    // parameters came from an existing database. Handlers run before
                    // SeHaProcesadoElModelo becomes true, and the parameter task may still be
                    // writing, so SeHanProcesadoLosParámetrosBim can still be false inside a
                    // handler.
                    EventoDeModeloProcesado?.Invoke(this, new ArgumentosDeEventoDeModeloBim(this, posiciónDeMemoria: PosiciónDeMemoria));

                    if (SeHanProcesadoLosParámetrosBim)
                    {
                        // With parameters already complete, queued rows are not needed and are
                        // discarded. The count is read once, so rows added during the drain stay
                        // queued; dequeue order does not matter because nothing is kept.
                        if (Environment.ProcessorCount >= PropiedadesGlobales.NúmeroMínimoDeCoresParalelismo)
                        {
                            Parallel.For(0, _parámetrosTemporalesBDSQLite.Count, (count) =>
                            {
                                _parámetrosTemporalesBDSQLite.TryDequeue(out object[] dequeueCars);
                            });
                        }
                        else
                        {
                            for (int i = 0, nParámetrosEnCola = _parámetrosTemporalesBDSQLite.Count; i < nParámetrosEnCola; i++)
                            {
                                _parámetrosTemporalesBDSQLite.TryDequeue(out object[] dequeueCars);
                            }
                        }
                    }

                    SeHaProcesadoElModelo = true;
                }
                else
                {
                    // Eliminar datos temporales.
                    if (!SeHanProcesadoLosParámetrosBim)
                    {
                        // After a cancel the queued rows are discarded the same way, but only when
                        // parameters are not complete.
                        if (Environment.ProcessorCount >= PropiedadesGlobales.NúmeroMínimoDeCoresParalelismo)
                        {
                            Parallel.For(0, _parámetrosTemporalesBDSQLite.Count, (count) =>
                            {
                                _parámetrosTemporalesBDSQLite.TryDequeue(out object[] dequeueCars);
                            });
                        }
                        else
                        {
                            for (int i = 0, nParámetrosEnCola = _parámetrosTemporalesBDSQLite.Count; i < nParámetrosEnCola; i++)
                            {
                                _parámetrosTemporalesBDSQLite.TryDequeue(out object[] dequeueCars);
                            }
                        }
                    }
                }
            }
        } // ProcesarModeloIfc_Implementación

        /// <summary>
        /// Closes the native model at PosiciónDeMemoria. Procesar calls it right after the walk, so
        /// engine calls on this handle belong before that point.
        /// </summary>
        public void CerrarModelo()
        {
            IfcEngine.IfcEngine.CloseModel(PosiciónDeMemoria);
        } // CerrarModelo_Implementación


        /// <summary>
        /// Flattens each identifier's list into a new list, so elements sharing an identifier all
        /// appear.
        /// </summary>
        public ICollection<IElementoBim> ObtenerElementos()
            => _elementos.SelectMany(keyValue => keyValue.Value).ToList();

        /// <summary>
        /// A null argument gives null. Unknown identifiers contribute nothing, and Distinct drops
        /// an element reached through more than one identifier. The query runs only when the result
        /// is enumerated.
        /// </summary>
        public IEnumerable<IElementoBim> ObtenerElementos(IEnumerable<string> identificadoresDeElementos)
            => identificadoresDeElementos?.SelectMany<string, IElementoBim>(e => (ObtenerElementos(e, out var elementos) ? elementos : default) ?? new List<IElementoBim>()).Distinct();



        public bool ObtenerElementos(string identificadorDeElemento, out IList<IElementoBim> elementos)
            => _elementos.TryGetValue(identificadorDeElemento, out elementos);

        public bool AñadirElemento(IElementoBim nuevoElemento)
            => AñadirElementoBim_Implementación(_elementos, nuevoElemento);



        public ICollection<IElementoBim> ObtenerHuecos()
        {
            return _huecos.SelectMany(keyValue => keyValue.Value).ToList();
        }

        public bool ObtenerHuecos(string identificadorDeHueco, out IList<IElementoBim> huecos)
            => _huecos.TryGetValue(identificadorDeHueco, out huecos);

        /// <summary>
        /// The opening is registered in _elementos too; the result reports only whether it was new
        /// in _huecos. AñadirNivel and AñadirEspacio follow the same pattern.
        /// </summary>
        public bool AñadirHueco(IElementoBim nuevoHueco)
        {
            AñadirElementoBim_Implementación(_elementos, nuevoHueco);

            return AñadirElementoBim_Implementación(_huecos, nuevoHueco);
        }



        public ICollection<IElementoBim> ObtenerNiveles()
            => _niveles.SelectMany(keyValue => keyValue.Value).ToList();

        public bool ObtenerNiveles(string identificadorDeNivel, out IList<IElementoBim> niveles)
            => _niveles.TryGetValue(identificadorDeNivel, out niveles);

        public bool AñadirNivel(IElementoBim nuevoNivel)
        {
            AñadirElementoBim_Implementación(_elementos, nuevoNivel);

            return AñadirElementoBim_Implementación(_niveles, nuevoNivel);
        }



        public ICollection<IElementoBim> ObtenerEspacios()
            => _espacios.SelectMany(keyValue => keyValue.Value).ToList();

        public bool ObtenerEspacios(string identificadorDeEspacio, out IList<IElementoBim> espacios)
            => _espacios.TryGetValue(identificadorDeEspacio, out espacios);

        public bool AñadirEspacio(IElementoBim nuevoEspacio)
        {
            AñadirElementoBim_Implementación(_elementos, nuevoEspacio);

            return AñadirElementoBim_Implementación(_espacios, nuevoEspacio);
        }



        public ICollection<IElementoBim> ObtenerMateriales()
            => _materiales.Values;

        public bool ObtenerMaterial(string identificadorDeMaterial, out IElementoBim material)
            => _materiales.TryGetValue(identificadorDeMaterial, out material);

        /// <summary>
        /// The material is always passed to _elementos, but the result is false when a material
        /// with the same identifier is already stored, and the first one is kept.
        /// </summary>
        public bool AñadirMaterial(IElementoBim nuevoMaterial)
        {
            AñadirElementoBim_Implementación(_elementos, nuevoMaterial);

            return _materiales.TryAdd(nuevoMaterial.Identificador, nuevoMaterial);
        }



        public ICollection<ICategoríaBim> ObtenerCategorías()
            => _categorías.Values;

        /// <summary>
        /// If two callers race, each may build a CategoríaIfc, but TryAdd stores only one and the
        /// indexer returns that stored instance to both.
        /// </summary>
        public ICategoríaBim ObtenerOAñadirCategoría(string nombreDeLaCategoría)
        {
            // Añadir la categoría si no existe.
            if (!_categorías.ContainsKey(nombreDeLaCategoría))
            {
                _categorías.TryAdd(nombreDeLaCategoría, new CategoríaIfc(this, nombreDeLaCategoría));
            }

            return _categorías[nombreDeLaCategoría];
        }



        public ICollection<IGrupoDeParámetroBim> ObtenerGruposDeParámetros()
            => _gruposDeParámetros.Values;

        public bool ObtenerGrupoDeParámetros(string nombreDeGrupoDeParámetros, out IGrupoDeParámetroBim grupoDeParámetros)
            => _gruposDeParámetros.TryGetValue(nombreDeGrupoDeParámetros, out grupoDeParámetros);

        /// <summary>
        /// A second group with the same Nombre is rejected and false returned.
        /// </summary>
        public bool AñadirGrupoDeParámetros(IGrupoDeParámetroBim nuevoGrupoDeParámetros)
            => _gruposDeParámetros.TryAdd(nuevoGrupoDeParámetros.Nombre, nuevoGrupoDeParámetros);


        /// <summary>
        /// Requires TareaDeProcesamientoDeParámetrosBim to be set, which Procesar does only when
        /// parameters are not yet complete. datos is enumerated twice, once to count and once to
        /// enqueue. With enough cores rows are queued in parallel and their order is not kept.
        /// </summary>
        public void AñadirParámetroABaseDeDatos(IEnumerable<object[]> datos)
        {
            TareaDeProcesamientoDeParámetrosBim.IteracionesTotales += datos.Count();

            if (Environment.ProcessorCount >= PropiedadesGlobales.NúmeroMínimoDeCoresParalelismo)
            {
                Parallel.ForEach(datos, dato => _parámetrosTemporalesBDSQLite.Enqueue(dato));
            }
            else
            {
                foreach (var dato in datos)
                {
                    _parámetrosTemporalesBDSQLite.Enqueue(dato);
                }
            }
        } // AñadirParámetroABaseDeDatos


        /// <summary>
        /// Reads every DATOS row for one element through a bound parameter, using column 1 as
        /// group, 2 as name, 5 as type and 6 as value. Rows whose group is not registered are
        /// skipped; a NULL or unknown type falls back to Texto, and a NULL value becomes an empty
        /// string because DBNull.ToString() returns one.
        /// </summary>
        public IEnumerable<IParámetroBim> ObtenerParámetrosDeBaseDeDatos(IElementoBim elementoBim)
        {
            IList<IParámetroBim> parámetros = new List<IParámetroBim>();

            using (var conexiónSQLite = new SQLiteConnection(_cadenaDeConexiónBD))
            {
                using (var request = new SQLiteCommand("SELECT * FROM DATOS WHERE IDENTIFICADOR_OBJETO=@identificador;", conexiónSQLite))
                {
                    request.Parameters.AddWithValue("@identificador", elementoBim.Identificador);
                    conexiónSQLite.Open();
                    var datos = request.ExecuteReader();
                    if (datos.HasRows) // Existen datos en la tabla.
                    {
                        while (datos.Read()) // Iterando por cada registro de la tabla.
                        {
                            if (ObtenerGrupoDeParámetros(datos.GetString(1), out IGrupoDeParámetroBim grupoDeParámetroTemporal))
                            {
                                parámetros.Add(new ParámetroIfc(grupoDeParámetroTemporal, datos.GetString(2), Enum.TryParse(datos[5]?.ToString() ?? TipoDeValorDeParámetro.Texto.ToString(), out TipoDeValorDeParámetro tipoDeParámetroTemporal) ? tipoDeParámetroTemporal : TipoDeValorDeParámetro.Texto, datos[6]?.ToString() ?? String.Empty));
                            }
                        }
                    }
                    conexiónSQLite.Close();
                    conexiónSQLite.Dispose();
                }
            }

            return parámetros;
        } // ObtenerParametrosDeBaseDeDatos_Implementación


        /// <summary>
        /// Builds one query with an OR term per identifier, doubling single quotes for SQL
        /// literals. For "A" and "B" the clause becomes IDENTIFICADOR_OBJETO='A' OR
        /// IDENTIFICADOR_OBJETO='B' once the trailing ' OR ' of 4 characters is cut.
        /// </summary>
        public ConcurrentDictionary<string, IList<IParámetroBim>> ObtenerParámetrosDeBaseDeDatos(IEnumerable<string> identificadoresDeElementos)
        {
            ConcurrentDictionary<string, IList<IParámetroBim>> diccionarioParaRetorno = new();

            var sQLEntrada = new StringBuilder("SELECT * FROM DATOS WHERE ");
            foreach (var elemento in identificadoresDeElementos)
            {
                sQLEntrada.Append($"IDENTIFICADOR_OBJETO='{elemento?.Replace("'", "''")}' OR ");
            }
            sQLEntrada.Remove(sQLEntrada.Length - 4, 4);
            sQLEntrada.Append(";");

            using (var conexiónSQLite = new SQLiteConnection(_cadenaDeConexiónBD))
            {
                using (var request = new SQLiteCommand(sQLEntrada.ToString(), conexiónSQLite))
                {
                    conexiónSQLite.Open();
                    var datos = request.ExecuteReader();
                    if (datos.HasRows) // Existen datos en la tabla.
                    {
                        // Parsear datos y agruparlos por identificador de objeto.
                        List<object[]> registros = new List<object[]>();
                        while (datos.Read()) // Iterando por cada registro de la tabla.
                        {
                            registros.Add(new[] { datos[0], datos[1], datos[2], datos[3], datos[4], datos[5], datos[6] });
                        }

                        // Rows are copied out first, then grouped by IDENTIFICADOR_OBJETO;
                        // identifiers with no rows get no dictionary entry.
                        var datosGrupados = registros.GroupBy(cualquierRegistro => cualquierRegistro[0]);
                        foreach (var datosAgrupados in datosGrupados)
                        {
                            List<IParámetroBim> listaDeParámetros = new();
                            foreach (var registroAgrupado in datosAgrupados)
                            {
                                if (ObtenerGrupoDeParámetros((registroAgrupado[1] as string), out IGrupoDeParámetroBim grupoDeParámetroTemporal))
                                {
                                    // Unlike the single-element overload, a NULL type or value
                                    // arrives as DBNull, which 'as string' turns into null: the
                                    // type then falls back to Texto and the value is passed as
                                    // null, not as an empty string.
                                    listaDeParámetros.Add(new ParámetroIfc(grupoDeParámetroTemporal, (registroAgrupado[2] as string), Enum.TryParse((registroAgrupado[5] as string ?? String.Empty), out TipoDeValorDeParámetro tipoDeParámetroTemporal) ? tipoDeParámetroTemporal : TipoDeValorDeParámetro.Texto, (registroAgrupado[6] as string)));
                                }
                            }

                            diccionarioParaRetorno.TryAdd(datosAgrupados.Key as string, listaDeParámetros);
                        }
                    }
                    conexiónSQLite.Close();
                    conexiónSQLite.Dispose();
                }
            }

            return diccionarioParaRetorno;
        } // ObtenerParametrosDeBaseDeDatos_Implementación


        /// <summary>
        /// Uses the caller's open connection. The bool is written as True or False, and the ESTADOS
        /// conflict rule replaces any earlier row for the same identifier.
        /// </summary>
        public void EscribirEstadoDeProcesamientoEnBaseDeDatos(bool estado, SQLiteConnection conexiónSQLite)
        {
            using var request = new SQLiteCommand(new StringBuilder($"INSERT INTO ESTADOS VALUES(\"SeHanProcesadoLosParámetrosBim\", \"{estado}\");").ToString(), conexiónSQLite);
            request.ExecuteNonQuery();
        } // EscribirEstadoDeProcesamientoEnBaseDeDatos_Implementación


        /// <summary>
        /// Returns false when the file has no ESTADOS table, no state row, or a value
        /// Boolean.TryParse cannot read; only a stored True, in any letter case, gives true.
        /// </summary>
        public bool ObtenerEstadoDeProcesamientoDeBaseDeDatos()
        {
            bool estado = false;

            using (var conexiónSQLite = new SQLiteConnection(_cadenaDeConexiónBD))
            {
                conexiónSQLite.Open();

                // Comprobar si existe la tabla.
                using (var tableExistRequest = new SQLiteCommand($"SELECT * FROM sqlite_master WHERE name=\"ESTADOS\"", conexiónSQLite))
                {
                    var datosExistencia = tableExistRequest.ExecuteReader();
                    if (!datosExistencia.HasRows) // No existe la tabla.
                    {
                        conexiónSQLite.Close();
                        return estado;
                    }
                }

                using (var request = new SQLiteCommand($"SELECT * FROM ESTADOS WHERE IDENTIFICADOR=\"SeHanProcesadoLosParámetrosBim\";", conexiónSQLite))
                {
                    var datos = request.ExecuteReader();
                    if (datos.HasRows) // Existen datos en la tabla.
                    {
                        while (datos.Read()) // Iterando por cada registro de la tabla.
                        {
                            // The WHERE clause already selects this identifier; the loop stops at
                            // the first match.
                            if (datos.GetString(0) == "SeHanProcesadoLosParámetrosBim")
                            {
                                Boolean.TryParse(datos.GetString(1), out estado);
                                break;
                            }
                        }
                    }
                }

                conexiónSQLite.Close();
            }

            return estado;
        } // ObtenerEstadoDeProcesamientoDeBaseDeDatos_Implementación


        public void EliminarBaseDeDatos()
        {
            // If the file is absent nothing happens.
            if (File.Exists(_rutaBD))
            {
                // Deletion runs on a worker task and the call waits for it to finish. Collecting and waiting
                // for finalizers releases SQLite connections still holding the file open. Errors
                // are logged, not thrown.
                Task.Run(() =>
                {
                    try
                    {
                        // Liberar memoria y eliminar archivo de base de datos.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        File.Delete(_rutaBD);
                    }
                    catch (Exception exception)
                    {
                        _logger.Error(new LogEventInfo()
                        {
                            Message = string.Format(MAMBAshared_Logger_CualquierClase_ExcepciónEnMétodo, nameof(EliminarBaseDeDatos)),
                            Properties = { { "DatosExcepción", exception } }
                        });
                    }
                }).Wait();
            }
        } // EliminarBaseDeDatos_Implementación

        /// <summary>
        /// Windows psapi function that trims a process working set; Procesar calls it only when
        /// OperatingSystem.IsWindows() is true, after the native model is closed.
        /// </summary>
        [DllImport("psapi.dll")]
        private static extern int EmptyWorkingSet(IntPtr process);
    }
}
