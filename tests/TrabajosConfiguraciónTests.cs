/*
 * Drives the desktop view-model commands and the library classes that run without a built
 * Documento. Covered areas are report templates, Word export, configuration reset, licence, feed
 * and currency clients, task cancellation, workspace storage and Excel reading and writing. Every
 * test shares the process-wide ConfiguraciónDeModelo singleton, so tests that add templates empty
 * or delete them afterwards. The HTTP clients talk to local servers started on free loopback
 * ports. Each test instance gets its own temporary folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Aplicación;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Hoja = DocumentFormat.OpenXml.Spreadsheet;
using Word = DocumentFormat.OpenXml.Wordprocessing;
using Servidores;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Plantillas de informe y exportación a Word, configuración, licencia, alimentadores, tareas, espacios de trabajo
    /// e importación de Excel: lo que corre sin un Documento construido (la autorización de uso sigue en vigor).
    /// </summary>
    public class TrabajosConfiguraciónTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test gets a fresh folder named with a GUID
        /// and no two tests share files.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "TrabajosConfiguración_" + Guid.NewGuid().ToString("N"));
        private readonly VistaModeloBase vistaModelo;

        public TrabajosConfiguraciónTests()
        {
            // The folder is created before anything else because later steps write files into it.
            Directory.CreateDirectory(carpeta);
            // Como al arrancar la aplicación (Aplicación.Application_Startup).
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración == null)
                ConfiguraciónDeModelo.CargarConfiguración();
            // Every test starts with the same authorization string, whatever the loaded
            // configuration or an earlier test left there.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso = "00000000-0000-0000-0000-000000000000";
            // The view model is built only after the configuration singleton exists, because its
            // commands read and change that singleton.
            vistaModelo = new VistaModeloBase();
        }

        /// <summary>
        /// Deletes recursively, so every file a test wrote into its folder goes with it.
        /// </summary>
        public void Dispose() => Directory.Delete(carpeta, true);

        /// <summary>
        /// Reads the static field on each access instead of caching it, so it always returns
        /// whatever instance is current after CargarConfiguración runs.
        /// </summary>
        private static ConfiguraciónDeModelo Configuración => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración;

        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused port. The port is read from
        /// the listener's endpoint and the listener is stopped, so a test server can bind that port
        /// next.
        /// </summary>
        private static int PuertoLibre()
        {
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            return puerto;
        }

        /// <summary>Una plantilla con nombre y una sección con un bloque de texto y, si se pide, una iteración con una condición, hecha con los comandos de la cinta.</summary>
        private PlantillaDeInforme CrearPlantilla(string nombre, string texto, bool conIteración = true)
        {
            // The command appends the new template to the singleton list, which is why Last()
            // picks it up.
            vistaModelo.AñadirPlantillaDeExportación.Execute(null);
            PlantillaDeInforme plantilla = Configuración.PlantillasDeInforme.Last();
            plantilla.Nombre = nombre;
            vistaModelo.AñadirSecciónDePlantilla.Execute(plantilla);
            // Assert.Single also checks that the section command added exactly one section.
            SecciónDeDocumento sección = Assert.Single(plantilla.SeccionesDelDocumento);
            vistaModelo.AñadirBloqueDeTexto.Execute(sección);
            ((OrdenDeInserciónDePárrafo)sección.Cuerpo[0]).Documento = new Word.Document(new Word.Body(new Word.Paragraph(new Word.Run(new Word.Text(texto)))));
            // Without the iteration, the section holds only the text block at index 0, and
            // ValorDeCondición cannot be used on the template.
            if (conIteración)
            {
                vistaModelo.AñadirIteración.Execute(sección);
                // The iteration is added after the text block, so it sits at index 1 of the body.
                OrdenDeIteración iteración = Assert.IsType<OrdenDeIteración>(sección.Cuerpo[1]);
                iteración.ObjetoSubyacenteDeIteración = CapítuloDeOrdenDeIteración.InstanciaÚnica; // lo que se itera, elegido en la ventana de plantillas
                vistaModelo.AñadirCondiciónAOrdenDeIteracíón.Execute(iteración);
                // El comando de valores toma la condición de la selección del documento activo: se llama a la librería como él.
                iteración.Condiciones.Single().AñadirValor("Capítulo", Comparador.IgualA);
            }
            return plantilla;
        }

        /// <summary>
        /// Follows a fixed path: the single section, the iteration at body index 1, its single
        /// condition and that condition's single value. It throws for a template built with
        /// conIteración set to false.
        /// </summary>
        private static string ValorDeCondición(PlantillaDeInforme plantilla) => ((OrdenDeIteración)plantilla.SeccionesDelDocumento.Single().Cuerpo[1]).Condiciones.Single().ValoresPosibles.Single().Valor;

        [Fact]
        public void PlantillasDeInforme_AñadirDuplicarEliminarYVaciar()
        {
            PlantillaDeInforme plantilla = CrearPlantilla("Informe01", "Memoria");
            vistaModelo.DuplicarPlantillaDeExportación.Execute(plantilla);

            PlantillaDeInforme copia = Configuración.PlantillasDeInforme.Last();
            // The copy's name comes from the original: "Informe01" gives "Informe02", so the
            // number at the end is increased.
            Assert.Equal("Informe02", copia.Nombre);
            // NotSame shows that the copy has its own section objects. If they were shared,
            // emptying the copy below would also empty the original.
            Assert.NotSame(plantilla.SeccionesDelDocumento[0], copia.SeccionesDelDocumento.Single());
            Assert.Equal("Capítulo", ValorDeCondición(copia));

            vistaModelo.VaciarSeccionesDePlantilla.Execute(copia);
            Assert.Empty(copia.SeccionesDelDocumento);
            // The original still has its section after the copy is emptied.
            Assert.Single(plantilla.SeccionesDelDocumento);
            // Sin documento abierto, la sección se quita de la plantilla de la aplicación a la que pertenece.
            vistaModelo.EliminarSecciónDePlantilla.Execute(plantilla.SeccionesDelDocumento[0]);
            Assert.Empty(plantilla.SeccionesDelDocumento);

            // The template is removed from the singleton list, so later tests no longer see it.
            vistaModelo.EliminarPlantillaDeExportación.Execute(plantilla);
            Assert.DoesNotContain(plantilla, Configuración.PlantillasDeInforme);
            vistaModelo.VaciarPlantillasDeExportación.Execute(null);
            Assert.Empty(Configuración.PlantillasDeInforme);
        }

        [Fact]
        public void PlantillasDeInforme_LaIteraciónDeConceptosOfreceLasPropiedadesAnidadasDeConcepto()
        {
            // Las propiedades anidadas se listan con el tipo "Todos": no solo las marcadas para capítulos.
            Assert.Contains("ConceptoBase/Etiqueta", ConceptoDeOrdenDeIteración.InstanciaÚnica.Propiedades.Select(propiedad => propiedad.ObtenerRuta()));
        }

        [Fact]
        public void PlantillasDeInforme_SeExportanYSeImportanUnaVezPorNombre()
        {
            // Starts from an empty list so that the single-template checks below do not count
            // templates left by other tests.
            vistaModelo.VaciarPlantillasDeExportación.Execute(null);
            CrearPlantilla("Mediciones", "Memoria");
            string ruta = Path.Combine(carpeta, "Plantillas.json");
            // The command takes the target file path as its parameter.
            vistaModelo.ExportarPlantillasDeInforme.Execute(ruta);
            vistaModelo.VaciarPlantillasDeExportación.Execute(null);

            vistaModelo.ImportarPlantillasDeInforme.Execute(ruta);
            // After importing into an empty list, exactly one template exists, and its condition
            // value comes back intact.
            PlantillaDeInforme importada = Assert.Single(Configuración.PlantillasDeInforme);
            Assert.Equal("Mediciones", importada.Nombre);
            Assert.Equal("Capítulo", ValorDeCondición(importada));

            // Una plantilla con el nombre de otra que ya está no se importa.
            vistaModelo.ImportarPlantillasDeInforme.Execute(ruta);
            // Importing the same file again adds nothing, because a template with that name is
            // already there.
            Assert.Single(Configuración.PlantillasDeInforme);
            vistaModelo.VaciarPlantillasDeExportación.Execute(null);
        }

        [Fact]
        public void PlantillasDeInforme_ElConversorDeTipoEscribeLosObjetosDeIteraciónComoLosLee()
        {
            // Los objetos de iteración son de tipos concretos: cada uno se escribe como el texto con su "$type" que lee el conversor.
            var conversor = new ConversorJsonDeTipo<Library.Interfaces.IObjetoDeOrdenDeIteración>();
            // One singleton of each concrete iteration type, listed in a known order.
            var objetos = new List<Library.Interfaces.IObjetoDeOrdenDeIteración> { CapítuloDeOrdenDeIteración.InstanciaÚnica, ConceptoDeOrdenDeIteración.InstanciaÚnica, DescomposiciónDeOrdenDeIteración.InstanciaÚnica };

            string json = Newtonsoft.Json.JsonConvert.SerializeObject(objetos, conversor);

            // Only the runtime types are compared, in order. Each object must come back as the
            // same concrete type it was written as.
            Assert.Equal(objetos.Select(objeto => objeto.GetType()), Newtonsoft.Json.JsonConvert.DeserializeObject<List<Library.Interfaces.IObjetoDeOrdenDeIteración>>(json, conversor).Select(objeto => objeto.GetType()));
        }

        [Fact]
        public void ExportarAWordYAPdf_EscribenElBloqueDeTextoDeLaPlantillaActiva()
        {
            // Iterar sobre los capítulos pide un documento construido: con la autorización en vigor solo se exporta el texto.
            PlantillaDeInforme plantilla = CrearPlantilla("Word", "Memoria descriptiva de la obra", false);
            // Creates the active document at a path inside the test folder, so it is deleted with
            // the folder.
            vistaModelo.NuevoDocumento.Execute(Path.Combine(carpeta, "Obra.mba"));
            // Export reads the template from the active document, not from the singleton list.
            vistaModelo.DocumentoActivo.PlantillaDeDocumentoActiva = plantilla;

            string ruta = Path.Combine(carpeta, "Informe.docx");
            vistaModelo.ExportarAWord.Execute(ruta);
            using (WordprocessingDocument word = WordprocessingDocument.Open(ruta, false))
                Assert.Contains("Memoria descriptiva de la obra", word.MainDocumentPart.Document.Body.InnerText);
            // El flujo que devuelve la plantilla, copiado por quien lo pide, es el mismo documento.
            var copia = new MemoryStream();
            // The returned stream is copied into a MemoryStream that this code owns, and the copy
            // is then opened as a Word package.
            plantilla.ObtenerFlujoDeDocumento(vistaModelo.DocumentoActivo, out _, null).CopyTo(copia);
            using (WordprocessingDocument word = WordprocessingDocument.Open(copia, false))
                Assert.Contains("Memoria descriptiva de la obra", word.MainDocumentPart.Document.Body.InnerText);

            // Sin conversor a PDF se escribe el documento de Word junto a la ruta pedida.
            vistaModelo.ExportarAPdf.Execute(Path.Combine(carpeta, "Informe2.pdf"));
            // When no PDF is produced, the requested name with its extension changed to .docx must
            // exist.
            Assert.True(File.Exists(Path.Combine(carpeta, "Informe2.docx")));
            // Removes the template so that it does not stay in the singleton list.
            vistaModelo.EliminarPlantillaDeExportación.Execute(plantilla);
        }

        [Fact]
        public void ExportarAWord_LaPrimeraPáginaYLasImparesLlevanSusEncabezados()
        {
            PlantillaDeInforme plantilla = CrearPlantilla("Encabezados", "Memoria", false);
            SecciónDeDocumento sección = plantilla.SeccionesDelDocumento.Single();
            // Sets three of the section's parts: the default header, a first-page header and an
            // odd-page footer. There is no first-page footer and no odd-page header.
            sección.EncabezadoPorDefecto = new Word.Document(new Word.Body(new Word.Paragraph(new Word.Run(new Word.Text("Encabezado")))));
            sección.EncabezadoPrimeraPágina = new Word.Document(new Word.Body(new Word.Paragraph(new Word.Run(new Word.Text("Portada")))));
            sección.PiePáginasImpares = new Word.Document(new Word.Body(new Word.Paragraph(new Word.Run(new Word.Text("Pie impar")))));
            vistaModelo.NuevoDocumento.Execute(Path.Combine(carpeta, "Obra.mba"));

            // Opens the returned stream directly, read-only, without saving it to a file first.
            using (WordprocessingDocument word = WordprocessingDocument.Open(plantilla.ObtenerFlujoDeDocumento(vistaModelo.DocumentoActivo, out _, null), false))
            {
                // The section properties of the last section are the Body's direct
                // SectionProperties child.
                Word.SectionProperties propiedades = word.MainDocumentPart.Document.Body.GetFirstChild<Word.SectionProperties>();
                // La primera página muestra su encabezado propio y, sin pie propio, el pie por defecto.
                Assert.True(propiedades.GetFirstChild<Word.TitlePage>().Val.Value);
                // Exactly one footer reference of type First must exist, even though the section
                // has no first-page footer of its own.
                Assert.Single(propiedades.Elements<Word.FooterReference>(), referencia => referencia.Type.Value == Word.HeaderFooterValues.First);
                // Sin encabezado de páginas impares propio, las impares (Default, al invertir) llevan el encabezado por defecto.
                Word.HeaderReference impares = propiedades.Elements<Word.HeaderReference>().Single(referencia => referencia.Type.Value == Word.HeaderFooterValues.Default);
                // The header reference holds a relationship id. GetPartById resolves it to the
                // HeaderPart whose text is checked.
                Assert.Equal("Encabezado", ((HeaderPart)word.MainDocumentPart.GetPartById(impares.Id)).Header.InnerText);
            }
            vistaModelo.EliminarPlantillaDeExportación.Execute(plantilla);
        }

        [Fact]
        public void ExportarAWord_DosVecesConLaMismaPlantillaDejaUnSoloAjusteDePáginasParesEImpares()
        {
            PlantillaDeInforme plantilla = CrearPlantilla("Dos veces", "Memoria", false);
            vistaModelo.NuevoDocumento.Execute(Path.Combine(carpeta, "Obra.mba"));

            // The first stream is only produced and then disposed. It matters only for what
            // producing it leaves behind in the template.
            plantilla.ObtenerFlujoDeDocumento(vistaModelo.DocumentoActivo, out _, null).Dispose();
            // The second export must find exactly one even-and-odd-headers setting, so producing
            // the document twice does not add a duplicate.
            using (WordprocessingDocument word = WordprocessingDocument.Open(plantilla.ObtenerFlujoDeDocumento(vistaModelo.DocumentoActivo, out _, null), false))
                Assert.Single(word.MainDocumentPart.DocumentSettingsPart.Settings.Elements<Word.EvenAndOddHeaders>());
            // Las opciones que la plantilla guarda tampoco lo repiten.
            Assert.Single(plantilla.OpcionesDelDocumento.Elements<Word.EvenAndOddHeaders>());
            vistaModelo.EliminarPlantillaDeExportación.Execute(plantilla);
        }

        [Fact]
        public void RestaurarValoresPorDefecto_DeshaceLosAlternadoresYBorraLaConfiguraciónGuardada()
        {
            // Checks the starting state first. The toggle below then flips the value from true to
            // false.
            Assert.True(Configuración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto);
            // The current bold setting is saved so that the toggle can be checked as its inverse,
            // whatever the setting was.
            bool negrita = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos;
            vistaModelo.AlternarCreaciónDePartidasAlzadas.Execute(null);
            vistaModelo.AlternarPropiedadDeConfiguraciónDeVista.Execute(nameof(ConfiguraciónDeVista.NegritaEnCapítulos));
            Assert.False(Configuración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto);
            Assert.Equal(!negrita, ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos);
            // The toggle commands save at once: the stored configuration file exists before any
            // explicit save.
            Assert.True(AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración));
            // Lo alternado llega al archivo, también en un equipo que nunca ha guardado nada: el siguiente arranque lo carga.
            ConfiguraciónDeModelo.CargarConfiguración();
            Assert.False(Configuración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto);

            // The restore command puts both settings back to their defaults and deletes the stored
            // file.
            vistaModelo.RestaurarValoresPorDefecto.Execute(null);
            Assert.True(Configuración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto);
            Assert.True(ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración.NegritaEnCapítulos);
            // The stored configuration file is gone after the restore.
            Assert.False(AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración));
            ConfiguraciónDeModelo.CargarConfiguración();
            // Even after reloading with no stored file, the default comes back as true.
            Assert.True(Configuración.CrearPartidaAlzadaCuandoLaMediciónAutomáticaNoPuedaEncontrarElConcepto);
        }

        [Fact]
        public async Task ConexiónMamba_SinTokenDelServidorDeLicenciasNoSeEliminaElPuesto()
        {
            // The server is disposed at the end of the test through the using declaration.
            using var servidor = new ServidorDeLicencias(PuertoLibre()).Iniciar();
            // Builds the client with the HTTP scheme and the server's address. The remaining two
            // arguments are left at 0 and null.
            var conexión = new ConexiónMamba(ConexiónAServicioWebBase.EsquemasDeConexión.Http, servidor.Dirección, 0, null);

            Assert.Null(await conexión.ObtenerTokenDeLicencia());
            // With no token, removing a seat returns false instead of throwing.
            Assert.False(await conexión.EliminarPuestoDeLicencia(new PuestoDeLicencia("puesto-1", "Oficina")));
            // A failed token request leaves TokenLicenciaMAMBA null.
            Assert.Null(conexión.TokenLicenciaMAMBA);
        }

        [Fact]
        public async Task ConexiónMamba_ConLaConfiguraciónExternaDelProgramaElServidorDeLicenciasNiegaElToken()
        {
            using var servidor = new ServidorDeLicencias(PuertoLibre()).Iniciar();
            // El archivo que se copia junto al programa, en su carpeta de trabajo; el servidor, en un puerto libre.
            Directory.CreateDirectory(Path.Combine(carpeta, "Sistema"));
            // Copies Datos/ConfiguraciónMamba.xml into Sistema inside the test folder. Every
            // occurrence of the fixed loopback URL is replaced with this server's address.
            File.WriteAllText(Path.Combine(carpeta, @"Sistema\ConfiguraciónMamba.xml"), File.ReadAllText(Path.Combine("Datos", "ConfiguraciónMamba.xml")).Replace("http://127.0.0.1:3000/", servidor.Dirección));
            string carpetaDeTrabajo = Environment.CurrentDirectory;
            // The working directory is changed so that the relative Sistema path resolves inside
            // the test folder when the configuration is reloaded.
            Environment.CurrentDirectory = carpeta;
            try
            {
                // Como al arrancar la aplicación (Aplicación.Application_Startup).
                ConfiguraciónDeModelo.CargarConfiguración();
                // The configuration loaded from the copied file points at the test server, so this
                // request reaches it.
                Assert.Null(await Configuración.ConexiónMamba.ObtenerTokenDeLicencia());
                // La respuesta es la negativa del servidor al token pedido en su recurso, no un 404 ni un fallo de conexión.
                var respuesta = (HttpResponseMessage)typeof(ConexiónAServicioWebBase).GetProperty("RespuestaDelServicioWeb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Configuración.ConexiónMamba);
                Assert.Equal(HttpStatusCode.Unauthorized, respuesta.StatusCode);
                using var cuerpo = JsonDocument.Parse(await respuesta.Content.ReadAsStringAsync());
                // The body is JSON, and its Mensaje property starts with the licence-rejection
                // text.
                Assert.StartsWith("Licencia no válida para '", cuerpo.RootElement.GetProperty("Mensaje").GetString());
            }
            finally
            {
                // The finally block always restores the working directory, even when an assertion
                // fails.
                Environment.CurrentDirectory = carpetaDeTrabajo;
                // Reloads from the restored directory, so later tests get a configuration that no
                // longer points at this server.
                ConfiguraciónDeModelo.CargarConfiguración();
            }
        }

        [Fact]
        public async Task RecursosEnLínea_LeenCadaCanalYGuardanSoloLosRecursosDeDominiosPermitidos()
        {
            using var servidor = new ServidorDeAlimentadores(PuertoLibre()).Iniciar();
            // The feed list is read from this base path on the local server.
            ConfiguraciónDeModelo.RutaDeAlimentadores = servidor.Dirección + "feed/";
            // This channel's domain is not yet in the allowed list, so its title and language are
            // read but it has no resources.
            Alimentador sinDominio = await Alimentador.Crear(servidor.Dirección + "canales/formacion/");
            Assert.Equal(("Formación", "es-ES"), (sinDominio.Título, sinDominio.Idioma));
            Assert.Empty(sinDominio.Recursos);
            // Un canal que no se puede leer no da alimentador.
            Assert.Null(await Alimentador.Crear(servidor.Dirección + "canales/ninguno/"));

            // Como el comando ActualizarRecursosEnLínea del escritorio.
            Configuración.ConfiguraciónExterna.DominiosPermitidos.Add(servidor.Dirección + "medios/");
            // Feeds are added in the background, so the count is polled below instead of being
            // read at once.
            Configuración.AñadirAlimentadores();
            // Waits at most 200 × 25 ms = 5 s for two feeds before the assertions run.
            for (int i = 0; i < 200 && Configuración.Alimentadores.Count < 2; i++) await Task.Delay(25);
            // The order is Noticias first, then Formación, so the order of the list is checked as
            // well as its contents.
            Assert.Equal(new[] { "Noticias", "Formación" }, Configuración.Alimentadores.Select(alimentador => alimentador.Título));
            Recurso primero = Configuración.Alimentadores[1].Recursos.First();
            // Once its media domain is allowed, the Formación feed keeps three resources. The
            // first one's title, author, image URL and media type are checked together as one
            // tuple.
            Assert.Equal((3, "Primeros pasos", "Formación", servidor.Dirección + "medios/formacion/primeros-pasos.png", "text/html"), (Configuración.Alimentadores[1].Recursos.Count, primero.Título, primero.Autor, primero.UrlImagen, primero.TipoMultimedia));
        }

        [Fact]
        public async Task Divisas_ElFactorSePideAlServicioYLaParidadFijaPasaPorElEuro()
        {
            using var servidor = new ServidorDeDivisas(PuertoLibre()).Iniciar();
            // Replaces the static server list, so every lookup below goes only to the local
            // server.
            Divisa.Servidores = new List<string> { servidor.Dirección };
            Assert.Equal(0.802539m, await Divisa.ObtenerFactorDeConversiónDeDivisa(TipoDeDivisa.USD, TipoDeDivisa.GBP));
            // The expected value is the product of two factors, so this conversion is computed in
            // two steps through the euro.
            Assert.Equal(0.968898m * 166.386m, await Divisa.ObtenerFactorDeConversiónDeDivisa(TipoDeDivisa.USD, TipoDeDivisa.ESP));
            // Una divisa que ningún servicio conoce da factor cero.
            Assert.Equal(0m, await Divisa.ObtenerFactorDeConversiónDeDivisa(TipoDeDivisa.ARS, TipoDeDivisa.USD));
        }

        [Fact]
        public async Task CancelarOperaciónEnCurso_CancelaLaTareaEnEjecución()
        {
            // The variable is declared first so that the lambda can capture it. The task body
            // blocks on the token's wait handle until cancellation is requested.
            TareaAsíncrona tarea = null;
            tarea = new TareaAsíncrona(null, TipoDeTareaAsíncrona.Medición, new Task(() => tarea.Token.WaitHandle.WaitOne()), "Medición", true, 0);
            // Queues the task, which starts it. The loop that follows waits until it is actually
            // running before cancelling.
            tarea.ColocarEnColaDeTareas();
            while (tarea.Tarea.Status != TaskStatus.Running) await Task.Delay(10);

            // The command takes no parameter and acts on the task that is running.
            vistaModelo.CancelarOperaciónEnCurso.Execute(null);
            Assert.True(tarea.SeHaSolicitadoCancelación);
            // WhenAny returns the task itself only if it ended within the 5-second limit.
            // Otherwise the delay task is returned and the assertion fails.
            Assert.Same(tarea.Tarea, await Task.WhenAny(tarea.Tarea, Task.Delay(5000)));
        }

        [Fact]
        public void EspaciosDeTrabajo_PurgarBorraLosGuardadosYNoLosTemporales()
        {
            // A tuple shortens the storage instance and the two data kinds used below.
            var (almacén, guardados, temporales) = (AlmacenamientoMamba.InstanciaÚnica, AlmacenamientoMamba.TipoDeDatosAlmacén.EspacioDeTrabajoPersistente, AlmacenamientoMamba.TipoDeDatosAlmacén.EspaciosDeTrabajoTemporales);
            // Como EspacioDeTrabajo.Guardar: la configuración y el diseño del gestor de ventanas, con el mismo nombre.
            almacén.GuardarContenidoEnArchivo("Obra_Configuración.edt", "{\"Nombre\":\"Obra\"}", guardados);
            almacén.GuardarContenidoEnArchivo("Obra_GestorDeVentanas.edt", "<DockingManager />", guardados);
            almacén.GuardarContenidoEnArchivo("Temporal_1_Configuración.edt", "{}", temporales);

            // Deletes every file of the persistent kind only. The temporary file of the same name
            // pattern must survive.
            almacén.EliminarTodosLosArchivosDeUnTipo(guardados);
            Assert.Empty(almacén.NombresDeArchivosExistentesPorTipoDedatos(guardados));
            Assert.True(almacén.ExisteArchivo("Temporal_1_Configuración.edt", temporales));
            // Removes the temporary file, since storage lives outside the test folder.
            almacén.EliminarArchivo("Temporal_1_Configuración.edt", temporales);
        }

        [Fact]
        public void ImportaciónDeExcel_LeeCapítulosYPartidasConSuMediciónYPrecio()
        {
            string ruta = Path.Combine(carpeta, "Presupuesto.xlsx");
            using (var libro = new XLWorkbook())
            {
                // InsertData writes from A1 down. Chapter rows carry a code in A and a name in D.
                // Item rows carry a code in A, an item code in B, a description in F, a unit in G,
                // the measurement in H and the price in K.
                libro.AddWorksheet("Presupuesto").Cell(1, 1).InsertData(new[]
                {
                    new object[] { "Código", "Partida", "", "Capítulo", "", "Descripción", "Unidad", "Medición", "", "", "Precio" },
                    new object[] { "01", "", "", "Movimiento de tierras" },
                    new object[] { "01.001", "E02AM010", "", "", "", " Desbroce y limpieza", "m2", 120.5, "", "", 1.25 },
                    new object[] { "02", "", "", "Cimentación" },
                    new object[] { "02.001", "E04CM040", "", "", "", "Hormigón de limpieza", "m3", "14,2", "", "", 68 },
                });
                libro.SaveAs(ruta);
            }

            var presupuesto = new PrespuestoS10(ruta);
            // Checks that the whole file was read without errors before the contents are compared.
            Assert.True(presupuesto.ProcesadoCorrectamente());
            Assert.Equal(new[] { "C1.01 Movimiento de tierras", "C2.02 Cimentación" }, presupuesto.ObtenerCapítulosPrincipales().Select(capítulo => capítulo.ToString()));
            Item[] partidas = presupuesto.ObtenerCapítulosPrincipales().SelectMany(capítulo => capítulo.ObtenerPartidas()).ToArray();
            // The leading space of " Desbroce y limpieza" is trimmed. The text "14,2", written as
            // a string with a comma, comes back as 14.2m, like the number 120.5.
            Assert.Equal(new[] { ("C1.01.001", "E02AM010", "Desbroce y limpieza", "m2", 120.5m, 1.25m), ("C2.02.001", "E04CM040", "Hormigón de limpieza", "m3", 14.2m, 68m) },
                partidas.Select(partida => (partida.ObtenerCódigo(), partida.ObtenerCódigoPartida(), partida.ObtenerDescripción(), partida.ObtenerUnidad(), partida.ObtenerMedición(), partida.ObtenerPrecio())));
        }

        [Fact]
        public void ImportaciónDeExcel_LeeLosBooleanosGuardadosComo1YLasFórmulasPorSuValor()
        {
            string ruta = Path.Combine(carpeta, "Valores.xlsx");
            using (var libro = SpreadsheetDocument.Create(ruta, SpreadsheetDocumentType.Workbook))
            {
                WorksheetPart parte = libro.AddWorkbookPart().AddNewPart<WorksheetPart>();
                // The sheet declares its range as A1:D1. D1 holds a formula together with its
                // stored result, 2000.
                parte.Worksheet = new Hoja.Worksheet(new Hoja.SheetDimension { Reference = "A1:D1" }, new Hoja.SheetData(new Hoja.Row(
                    new Hoja.Cell { CellReference = "A1", DataType = Hoja.CellValues.Boolean, CellValue = new Hoja.CellValue("1") },
                    new Hoja.Cell { CellReference = "B1", CellValue = new Hoja.CellValue("1500") },
                    new Hoja.Cell { CellReference = "C1", CellValue = new Hoja.CellValue("500") },
                    new Hoja.Cell { CellReference = "D1", CellFormula = new Hoja.CellFormula("SUM(B1:C1)"), CellValue = new Hoja.CellValue("2000") }) { RowIndex = 1 }));
                libro.WorkbookPart.Workbook = new Hoja.Workbook(new Hoja.Sheets(new Hoja.Sheet { Name = "Valores", SheetId = 1, Id = libro.WorkbookPart.GetIdOfPart(parte) }));
            }

            // Como PrespuestoS10: la primera hoja, fila a fila.
            using DocumentoExcel documento = DocumentoExcel.Abrir(ruta);
            Assert.True(documento.Hojas.First().LeerFila(1, out List<string> fila));
            // The boolean cell stored as "1" is read as "true". The formula cell is read as its
            // stored value, not as its formula text.
            Assert.Equal(new[] { "true", "1500", "500", "2000" }, fila);
        }

        [Fact]
        public void ImportaciónDeExcel_ConComaDecimalEscribeNúmerosYBooleanosYLeeFechasComoLosTomaElFormato()
        {
            string ruta = Path.Combine(carpeta, "Cultura.xlsx");
            using (var libro = SpreadsheetDocument.Create(ruta, SpreadsheetDocumentType.Workbook))
            {
                WorksheetPart parte = libro.AddWorkbookPart().AddNewPart<WorksheetPart>();
                // The stylesheet has one cell format using built-in number format 22, a date-time
                // format in SpreadsheetML. A1's style index 0 points at it.
                libro.WorkbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = new Hoja.Stylesheet(new Hoja.CellFormats(new Hoja.CellFormat { NumberFormatId = 22 }));
                parte.Worksheet = new Hoja.Worksheet(new Hoja.SheetData(new Hoja.Row(new Hoja.Cell { CellReference = "A1", StyleIndex = 0, CellValue = new Hoja.CellValue("45000.5") }) { RowIndex = 1 }));
                libro.WorkbookPart.Workbook = new Hoja.Workbook(new Hoja.Sheets(new Hoja.Sheet { Name = "Hoja1", SheetId = 1, Id = libro.WorkbookPart.GetIdOfPart(parte) }));
            }

            CultureInfo cultura = CultureInfo.CurrentCulture;
            // Switches to a culture that uses a decimal comma. The finally block puts the previous
            // culture back even if an assertion fails.
            CultureInfo.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                using DocumentoExcel documento = DocumentoExcel.Abrir(ruta);
                HojaDeExcel hoja = documento.Hojas.First();
                // Writes across the row from B1, so 2.5 lands in B1 and true in C1.
                hoja.EscribirFila(new List<object> { 2.5, true }, "B1");
                // The number reads back as "2.5" with a dot even under the comma culture, and A1's
                // serial value reads back as formatted text, not as the raw number.
                Assert.Equal(new[] { "15/03/2023", "2.5", "true" }, new[] { "A1", "B1", "C1" }.Select(hoja.LeerCelda));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void ImportaciónDeExcel_UnaCeldaNuevaDeUnaLetraVaAntesDeLasDeDosLetrasDeSuFila()
        {
            string ruta = Path.Combine(carpeta, "Columnas.xlsx");
            using (DocumentoExcel documento = DocumentoExcel.Crear(ruta))
            {
                // AA1 is written before B1, so the second write has to insert its cell in front of
                // an existing one.
                documento.Hojas.First().EscribirCelda("AA1", "Total");
                documento.Hojas.First().EscribirCelda("B1", "Partida");
            }

            using SpreadsheetDocument libro = SpreadsheetDocument.Open(ruta, false);
            // Cells in the saved row follow column order, so B1 comes before AA1 even though it
            // was written later.
            Assert.Equal(new[] { "B1", "AA1" }, libro.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Hoja.Cell>().Select(celda => celda.CellReference.Value));
        }

        [Fact]
        public void ImportaciónDeExcel_UnaHojaSinDimensiónSeLeePorLasCeldasQueTiene()
        {
            // DocumentoExcel.Crear no escribe el elemento de dimensión, que es opcional.
            using DocumentoExcel documento = DocumentoExcel.Crear(Path.Combine(carpeta, "SinDimensión.xlsx"));
            HojaDeExcel hoja = documento.Hojas.First();
            // The cells written are B2 and C3, so the used area runs from B to C and from row 2 to
            // row 3, not from A1.
            hoja.EscribirCelda("B2", "Partida");
            hoja.EscribirCelda("C3", "m2");
            Assert.True(hoja.LeerFila(2, out List<string> fila));
            // Row 2 is read across columns B to C: B2 is "Partida" and C2 is empty.
            Assert.Equal(new[] { "Partida", "" }, fila);
            // Column C is read down rows 2 to 3: C2 is empty and C3 is "m2".
            Assert.Equal(new[] { "", "m2" }, hoja.LeerColumna(3));
            // Row 4 lies beyond the cells present, so reading it returns false.
            Assert.False(hoja.LeerFila(4, out _));
        }

        [Fact]
        public void ImportaciónDeExcel_LasLetrasDeColumnaEnMinúsculasSonLasMismasColumnas()
        {
            using DocumentoExcel documento = DocumentoExcel.Crear(Path.Combine(carpeta, "Minúsculas.xlsx"));
            HojaDeExcel hoja = documento.Hojas.First();
            // The lowercase start reference "b1" writes down column B, from B1 to B2.
            hoja.EscribirColumna(new List<string> { "Código", "01" }, "b1");
            Assert.Equal(new[] { "Código", "01" }, new[] { "B1", "B2" }.Select(hoja.LeerCelda));
            // Column letters in lowercase are read as the same column.
            Assert.Equal(new[] { "Código", "01" }, hoja.LeerColumna("b"));
            hoja.EscribirCelda("c1", "Ud");
            Assert.Equal("Ud", hoja.LeerCelda("C1"));
        }

        [Fact]
        public void ImportaciónDeExcel_DecimalesEnterosLargosYFlotantesSeGuardanComoNúmeros()
        {
            string ruta = Path.Combine(carpeta, "Números.xlsx");
            using (DocumentoExcel documento = DocumentoExcel.Crear(ruta))
            {
                // A decimal and a long are written from A1 across, and a float goes to C1.
                documento.Hojas.First().EscribirFila(new List<object> { 120.5m, 7L }, "A1");
                documento.Hojas.First().EscribirCelda("C1", 1.25f);
            }

            using SpreadsheetDocument libro = SpreadsheetDocument.Open(ruta, false);
            // All three cells hold invariant-culture text with the Number data type, so none of
            // them is stored as a string.
            Assert.Equal(new[] { ("120.5", true), ("7", true), ("1.25", true) }, libro.WorkbookPart.WorksheetParts.Single().Worksheet
                .Descendants<Hoja.Cell>().Select(celda => (celda.CellValue.Text, celda.DataType.Value == Hoja.CellValues.Number)));
        }

        [Fact]
        public void RecursosEnLínea_UnaEntradaDeUnCanalAtomNoTieneTipoMultimedia()
        {
            var canal = CodeHollow.FeedReader.FeedReader.ReadFromString(
                "<feed xmlns=\"http://www.w3.org/2005/Atom\"><title>Noticias</title><entry><id>1</id><title>Nueva versión</title>" +
                "<link href=\"http://127.0.0.1/medios/noticias/nueva-version.html\"/></entry></feed>");
            // Builds a resource straight from a parsed Atom entry, without a feed object.
            var recurso = new Recurso(null, canal.Items.Single(), false);

            Assert.Equal("http://127.0.0.1/medios/noticias/nueva-version.html", recurso.UrlMultimedia);
            // The link's href becomes the media URL. An Atom link without a type gives a null
            // media type.
            Assert.Null(recurso.TipoMultimedia);
        }

        [Fact]
        public void ImportaciónDeExcel_CrearNuevaHojaConUnNombreYaUsadoLaAñadeConOtroNombreYSusFilas()
        {
            string ruta = Path.Combine(carpeta, "Nuevo.xlsx");
            // A new document already has a sheet named Hoja1, so asking for that name again makes
            // the library choose another.
            using (DocumentoExcel documento = DocumentoExcel.Crear(ruta))
                documento.CrearNuevaHoja("Hoja1", new[] { new Hoja.Row(new Hoja.Cell { CellReference = "A1", CellValue = new Hoja.CellValue("7") }) { RowIndex = 1 } });

            using SpreadsheetDocument libro = SpreadsheetDocument.Open(ruta, false);
            Hoja.Sheet[] hojas = libro.WorkbookPart.Workbook.Descendants<Hoja.Sheet>().ToArray();
            // The new sheet is named "Hoja1-1", with "-1" added to the name that was asked for.
            Assert.Equal(new[] { "Hoja1", "Hoja1-1" }, hojas.Select(hoja => hoja.Name.Value));
            // The new sheet's part holds exactly the one row that was passed in.
            Assert.Single(((WorksheetPart)libro.WorkbookPart.GetPartById(hojas[1].Id)).Worksheet.Descendants<Hoja.Row>());
        }

        [Fact]
        public void ImportaciónDeExcel_EliminarHojaQuitaSusNombresDefinidosYNoLosDeOtraHojaCuyoNombreLoContiene()
        {
            string ruta = Path.Combine(carpeta, "Nombres.xlsx");
            using (var libro = new XLWorkbook())
            {
                // "MisDatos" and "Datos d'Obra" both contain the text of the sheet name "Datos",
                // which is deleted below.
                foreach (string nombre in new[] { "Datos", "MisDatos", "Datos d'Obra" })
                    libro.AddWorksheet(nombre).Cell(1, 1).Value = 1;
                libro.DefinedNames.Add("Suyo", "MisDatos!$A$1");
                // The sheet name holds an apostrophe, so the reference quotes the name and doubles
                // the apostrophe.
                libro.DefinedNames.Add("Otro", "'Datos d''Obra'!$A$1");
                libro.SaveAs(ruta);
            }

            using (DocumentoExcel documento = DocumentoExcel.Abrir(ruta))
            {
                // Deleting "Datos" must not remove the "Suyo" name, whose reference text contains
                // "Datos" inside "MisDatos".
                documento.EliminarHoja("Datos");
                // Deleting "Datos d'Obra" must remove "Otro", even though its reference writes the
                // sheet name quoted with a doubled apostrophe.
                documento.EliminarHoja("Datos d'Obra");
            }

            using SpreadsheetDocument leído = SpreadsheetDocument.Open(ruta, false);
            // Only "Suyo" remains.
            Assert.Equal(new[] { "Suyo" }, leído.WorkbookPart.Workbook.Descendants<Hoja.DefinedName>().Select(nombre => nombre.Name.Value));
        }

        [Fact]
        public void ImportaciónDeExcel_EliminarLaHojaOrigenDeUnaTablaDinámicaQuitaSuCachéDelLibro()
        {
            string ruta = Path.Combine(carpeta, "Dinámica.xlsx");
            using (var libro = new XLWorkbook())
            {
                IXLWorksheet datos = libro.AddWorksheet("Datos");
                datos.Cell(1, 1).InsertData(new[] { new object[] { "Partida", "Importe" }, new object[] { "E02", 10 } });
                // The pivot table's source range is A1:B2 on the Datos sheet, and the table is
                // placed at D1 on that same sheet.
                datos.PivotTables.Add("Resumen", datos.Cell(1, 4), datos.Range("A1:B2")).RowLabels.Add("Partida");
                // A second sheet keeps the workbook valid after Datos is deleted.
                libro.AddWorksheet("Otra");
                libro.SaveAs(ruta);
            }

            using (DocumentoExcel documento = DocumentoExcel.Abrir(ruta))
                documento.EliminarHoja("Datos");

            using SpreadsheetDocument leído = SpreadsheetDocument.Open(ruta, false);
            // The validator reports no errors, so deleting the source sheet left no pivot cache
            // that points at a missing sheet.
            Assert.Empty(new DocumentFormat.OpenXml.Validation.OpenXmlValidator().Validate(leído));
        }
    }
}
