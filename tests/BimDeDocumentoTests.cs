using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using Newtonsoft.Json;
using Servidores;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Trabajos BIM sobre un documento, tras las comprobaciones de autorización de uso: modelos IFC locales y remotos,
    /// incidencias BCF, medición automática con reglas, congelación, órdenes del visor, reglas de medición del documento,
    /// su estructura de capítulos y sus conjuntos de selección. Cada trabajo por los comandos de la vista-modelo.
    /// </summary>
    [Collection("Configuración de la aplicación")]
    public class BimDeDocumentoTests : IDisposable
    {
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "BimDeDocumentoTests_" + Guid.NewGuid().ToString("N"));
        private readonly VistaModeloBase vistaModelo = new VistaModeloBase();
        private readonly Documento documento;

        public BimDeDocumentoTests()
        {
            Directory.CreateDirectory(carpeta);
            ConfiguraciónDeModelo.CargarConfiguración();
            documento = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Obra.mba"));
        }

        public void Dispose()
        {
            // Las tareas del documento que sigan en curso (el refresco tras una medición, ...) terminan antes de quitar la
            // autorización y borrar las cachés y la carpeta que usan.
            SpinWait.SpinUntil(() => !TareasDe(documento), TimeSpan.FromSeconds(20));
            DetrásDeLaAutorización.Restablecer();
            // La caché de parámetros de cada IFC copiado (una base de datos por contenido, en el almacén del usuario).
            foreach (string copia in copias.Where(File.Exists))
                new ModeloIfc(new Uri(copia), null).EliminarBaseDeDatos();
            Directory.Delete(carpeta, true);
        }

        private readonly List<string> copias = new List<string>();

        private AlmacénDeElementosBim Almacén => documento.AlmacénDeElementosBim;

        private static void Esperar(Func<bool> condición, string qué) => Assert.True(SpinWait.SpinUntil(condición, TimeSpan.FromSeconds(20)), qué);

        private static bool TareasDe(Documento deDocumento) => InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.Any(tarea => tarea.Documento == deDocumento);

        /// <summary>
        /// Espera a que terminen las tareas en cola del documento (o del documento dado): el almacén de elementos atiende en
        /// ellas las reglas y los conjuntos añadidos (se suscribe a sus filtros) y cada cambio de sus condiciones (vuelve a
        /// buscar sus elementos, y mientras tanto la regla no tiene todos), como haría antes de que el usuario siguiera.
        /// </summary>
        private void EsperarTareas(Documento deDocumento = null) => Esperar(() => !TareasDe(deDocumento ?? documento), "Las tareas del documento no terminaron");

        /// <summary>
        /// Copia un IFC de las pruebas en la carpeta de la prueba con otra marca de tiempo en la cabecera: otro archivo, y así
        /// otra caché de parámetros.
        /// </summary>
        private string CopiaDe(string nombre, string carpetaDestino = null)
        {
            string ruta = Path.Combine(carpetaDestino ?? carpeta, nombre);
            File.WriteAllText(ruta, File.ReadAllText(Path.Combine("Datos", "Ifc", nombre)).Replace("2026-01-01T00:00:00", DateTime.UtcNow.ToString("o")));
            copias.Add(ruta);
            return ruta;
        }

        /// <summary>
        /// Ejecuta la acción y espera a que el almacén de elementos termine de rellenar los parámetros de tantos modelos como
        /// se le digan: lo último que hace es avisar del número de categorías (lo hace tras una espera asíncrona, cuando la
        /// tarea que lo llamó ya ha terminado), y después a que terminen las tareas del documento.
        /// </summary>
        private void EsperarAlmacén(Action acción, int modelos = 1)
        {
            int avisos = 0;
            PropertyChangedEventHandler manejador = (remitente, argumentos) => { if (argumentos.PropertyName == nameof(AlmacénDeElementosBim.NúmeroDeCategoríasBim)) Interlocked.Increment(ref avisos); };
            Almacén.PropertyChanged += manejador;
            try
            {
                acción();
                Esperar(() => avisos >= modelos, "El almacén no terminó de procesar los modelos");
                EsperarTareas();
            }
            finally
            {
                Almacén.PropertyChanged -= manejador;
            }
        }

        private IEnumerable<string> NombresDelModelo(MetadatosDeModeloBim modelo) => Almacén.ObtenerElementosDeModelo(modelo, out ICollection<ElementoBim> elementos) ? elementos.Select(elemento => elemento.Nombre).OrderBy(nombre => nombre) : Enumerable.Empty<string>();

        [Fact]
        public void ModelosBimLocales_AñadirSeleccionarPorGuidRecargarEliminarYVaciar()
        {
            string planta = CopiaDe("Planta.ifc"), muro = CopiaDe("Muro.ifc");
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(new List<string> { planta, muro }), 2);

            Assert.Equal(new[] { "Muro.ifc", "Planta.ifc" }, documento.ModelosBim.Select(modelo => modelo.NombreDeArchivo).OrderBy(nombre => nombre));
            MetadatosDeModeloBim modeloPlanta = documento.ModelosBim.Single(modelo => modelo.NombreDeArchivo == "Planta.ifc"), modeloMuro = documento.ModelosBim.Single(modelo => modelo.NombreDeArchivo == "Muro.ifc");
            Assert.Equal(new[] { "Edificio", "Fachada norte", "Fachada sur", "Forjado 1", "Parcela", "Planta baja", "Planta primera", "Tabique", "Vivienda" }, NombresDelModelo(modeloPlanta));
            Assert.True(Almacén.ObtenerNivelesDeModelo(modeloPlanta, out IEnumerable<ElementoBim> niveles));
            Assert.Equal(new[] { "Planta baja", "Planta primera" }, niveles.Select(nivel => nivel.Nombre).OrderBy(nombre => nombre));
            Assert.True(Almacén.ObtenerCategoríasDeModelo(modeloPlanta, out var categorías));
            Assert.Contains("IfcWall", categorías.Select(categoría => categoría.Nombre));
            ElementoBim fachadaSur = Almacén.ObtenerElementos(new[] { FachadaSur }).Single();
            Assert.Equal(("Fachada sur", "Planta primera"), (fachadaSur.Nombre, fachadaSur.Nivel.Nombre));
            // Los parámetros IFC del elemento, leídos de la base de datos del modelo.
            Assert.True(fachadaSur.ObtenerParámetro("NetSideArea", out var área, "Qto_WallBaseQuantities"));
            Assert.Equal(12m, área.ValorComoNúmero);

            vistaModelo.SeleccionarElementosPorGuid.Execute($"{FachadaNorte}, 4WaL7yT0z1$ez7cNQ0qnxu");
            Assert.Equal(new[] { "Fachada norte", "Muro 1" }, Almacén.Selección.ObtenerElementosSeleccionados().Select(elemento => elemento.Nombre).OrderBy(nombre => nombre));

            EsperarAlmacén(() => vistaModelo.RecargarModeloBim.Execute(modeloPlanta));
            Assert.Equal(9, NombresDelModelo(modeloPlanta).Count());

            vistaModelo.EliminarModeloBim.Execute(modeloMuro);
            Assert.Equal(new[] { modeloPlanta }, documento.ModelosBim);
            Assert.DoesNotContain("Muro 1", Almacén.ObtenerElementos().Select(elemento => elemento.Nombre));
            Assert.Contains("Fachada norte", Almacén.ObtenerElementos().Select(elemento => elemento.Nombre));

            vistaModelo.VaciarModelosBim.Execute(null);
            Assert.Empty(documento.ModelosBim);
            Assert.Empty(Almacén.ObtenerElementos());
        }

        /// <summary>
        /// El servidor de archivos (stand-in) en un puerto libre, sirviendo la carpeta dada.
        /// </summary>
        private static ServidorLocal ServidorDeArchivosEn(string servidas)
        {
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            return new ServidorDeArchivos(servidas, puerto).Iniciar();
        }

        [Fact]
        public void ModeloBimRemoto_SeDescargaDelServidorDeArchivos()
        {
            string servidas = Directory.CreateDirectory(Path.Combine(carpeta, "Servidas")).FullName;
            // Un nombre que no esté ya en la carpeta temporal, donde se descarga.
            string nombre = $"Planta-{Guid.NewGuid():N}.ifc";
            File.Move(CopiaDe("Planta.ifc", servidas), Path.Combine(servidas, nombre));
            copias.Add(Path.Combine(servidas, nombre));

            using (var servidor = ServidorDeArchivosEn(servidas))
                EsperarAlmacén(() => vistaModelo.AñadirModeloBimRemoto.Execute(servidor.Dirección + nombre));

            MetadatosDeModeloBim remoto = documento.ModelosBim.Single();
            Assert.Equal(nombre, remoto.NombreDeArchivo);
            Assert.Equal(new[] { "Edificio", "Fachada norte", "Fachada sur", "Forjado 1", "Parcela", "Planta baja", "Planta primera", "Tabique", "Vivienda" }, NombresDelModelo(remoto));
            File.Delete(Path.Combine(Path.GetTempPath(), nombre));
        }

        [Fact]
        public void ModeloBimRemoto_QueElServidorNoTieneNoQuedaEnElDocumento()
        {
            // El servidor responde 404: la descarga falla y el modelo, que no se puede abrir, sale del documento.
            using (var servidor = ServidorDeArchivosEn(carpeta))
            {
                vistaModelo.AñadirModeloBimRemoto.Execute(servidor.Dirección + $"Falta-{Guid.NewGuid():N}.ifc");
                EsperarTareas();
            }
            Assert.Empty(documento.ModelosBim);
        }

        [Fact]
        public void CargarIncidencias_LosTópicosDelBcfPasanALasIncidenciasDelDocumento()
        {
            Guid viga = Guid.NewGuid(), puerta = Guid.NewGuid();
            string ruta = Path.Combine(carpeta, "Incidencias.bcf");
            using (var zip = ZipFile.Open(ruta, ZipArchiveMode.Create))
            {
                void Añadir(string nombre, string contenido)
                {
                    using var escritor = new StreamWriter(zip.CreateEntry(nombre).Open());
                    escritor.Write(contenido);
                }
                Añadir("bcf.version", "<Version VersionId=\"2.1\"><DetailedVersion>2.1</DetailedVersion></Version>");
                Añadir($"{viga}/markup.bcf", $"<Markup><Topic Guid=\"{viga}\" TopicType=\"Error\" TopicStatus=\"Open\"><Title>Viga cruza el hueco</Title></Topic></Markup>");
                Añadir($"{puerta}/markup.bcf", $"<Markup><Topic Guid=\"{puerta}\" TopicType=\"Aviso\" TopicStatus=\"Closed\"><Title>Falta una puerta</Title></Topic></Markup>");
            }

            vistaModelo.CargarIncidencias.Execute(ruta);
            // Cargar otra vez el mismo archivo no repite sus incidencias.
            vistaModelo.CargarIncidencias.Execute(ruta);

            Assert.Equal(new[] { (puerta, "Falta una puerta", "Closed"), (viga, "Viga cruza el hueco", "Open") },
                         documento.Incidencias.Colección.Select(incidencia => (incidencia.Identificador, incidencia.Título, incidencia.Estado)).OrderBy(incidencia => incidencia.Título));
        }

        /// <summary>
        /// Un capítulo con una partida, por los comandos, y la regla de medición de los muros exteriores (condición sobre la
        /// propiedad IFC IsExternal), que mide la superficie lateral neta de cada muro en la partida, dentro del capítulo.
        /// </summary>
        private (Descomposición capítulo, Descomposición partida, ReglaDeMedición regla) PrepararMediciónDeMurosExteriores()
        {
            vistaModelo.AñadirConcepto.Execute(null);
            Descomposición capítulo = documento.DescomposiciónRaiz.Single().ConceptoHijo.Descomposición.Last();
            vistaModelo.AñadirConcepto.Execute(capítulo);
            Descomposición partida = capítulo.ConceptoHijo.Descomposición.Single();
            vistaModelo.GenerarMetadatosDeRutaAPartirDeCapítulos.Execute(null);

            vistaModelo.AñadirReglaDeMediciónADocumento.Execute("Muros exteriores");
            ReglaDeMedición regla = documento.ReglasDeMedición.Single();
            EsperarTareas();
            vistaModelo.AñadirCondición.Execute(regla);
            CondiciónDeFiltroBim condición = regla.FiltroBim.Condiciones.Single();
            condición.IdentificadorDeParámetro = "IsExternal";
            condición.NombreDeGrupoDeParámetro = "Pset_WallCommon";
            documento.ObjetoSeleccionado = new List<object> { condición };
            vistaModelo.AñadirValor.Execute("true");
            documento.ObjetoSeleccionado = new List<object> { regla };
            vistaModelo.AñadirConceptoVinculado.Execute(partida.ConceptoHijo);
            ConceptoVinculado vinculado = regla.ConceptosVinculados.Single();
            vinculado.RutaDeCapítulos = documento.EstructuraDeCapítulos.Raíz.ObtenerMetadatoRecursivamenteHaciaAbajo(capítulo.ConceptoHijo.Códigos.First().Valor);
            vinculado.MediciónDeConceptoVinculado.Longitud = "NetSideArea";
            Esperar(() => Almacén.ObtenerElementosPorRegla(regla).Count() == 2, "La regla no llegó a sus dos muros");
            EsperarTareas();
            return (capítulo, partida, regla);
        }

        /// <summary>
        /// Ejecuta el comando de medición y espera a que termine. Antes espera a las tareas del documento (midiendo mientras el
        /// almacén vuelve a buscar los elementos de una regla, la regla no llega a todos) y a que no haya un lote de deshacer
        /// abierto; así el comando abre el suyo al ejecutarse, antes de volver, y la medición lo cierra al acabar, tras añadir
        /// sus líneas (la de la selección, en la continuación de su tarea). Después, las tareas que deja (el refresco).
        /// </summary>
        private void Medir(System.Windows.Input.ICommand comando)
        {
            EsperarTareas();
            Esperar(() => !documento.DeshacerRehacer.HayUnLoteEnCurso, "Había un lote abierto antes de medir");
            comando.Execute(null);
            Esperar(() => !documento.DeshacerRehacer.HayUnLoteEnCurso, "La medición no terminó");
            EsperarTareas();
        }

        private static IEnumerable<(string, decimal?)> Líneas(Descomposición descomposición) => descomposición.Mediciones.Select(medición => (medición.IdentificadoresDeElementosBim.Single(), medición.MediciónParcial)).OrderBy(línea => línea.Item1);

        private const string FachadaNorte = "4WaL8yT0z1$ez7cNQ0qnx1", FachadaSur = "4WaL8yT0z1$ez7cNQ0qnx2", Tabique = "4WaL8yT0z1$ez7cNQ0qnx3";

        [Fact]
        public void MedirModelosBim_LaReglaDaALaPartidaUnaLíneaAutomáticaPorMuroExterior()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            var (capítulo, partida, regla) = PrepararMediciónDeMurosExteriores();

            Medir(vistaModelo.MedirModelosBim);
            Assert.Equal(new[] { (FachadaNorte, (decimal?)15m), (FachadaSur, 12m) }, Líneas(partida));
            Assert.All(partida.Mediciones, medición => Assert.Same(documento.ModelosBim.Single(), medición.ModeloBim));
            Assert.Equal(27m, partida.Rendimiento);

            vistaModelo.LimpiarMedicionesDeModelosBim.Execute(null);
            Assert.Empty(partida.Mediciones);

            // Solo la selección: el tabique no cumple la condición de la regla.
            vistaModelo.SeleccionarElementosPorGuid.Execute($"{FachadaSur} {Tabique}");
            Medir(vistaModelo.MedirElementosSeleccionados);
            Assert.Equal(new[] { (FachadaSur, (decimal?)12m) }, Líneas(partida));
            // Al acabar, el almacén deja de estar en proceso (lo que vuelve a habilitar el botón de medir).
            Esperar(() => !Almacén.ProcesandoAlmacénDeElementosBim, "El almacén siguió en proceso tras medir la selección");
        }

        [Fact]
        public void CuantíaMínimaADeducir_CambiadaConElConceptoVinculadoMedido_LoDejaDesactualizado()
        {
            vistaModelo.AñadirReglaDeMediciónADocumento.Execute("Muros exteriores");
            ReglaDeMedición regla = documento.ReglasDeMedición.Single();
            regla.InsertarConceptoVinculado(new ConceptoVinculado(regla, "E01", "Fábrica de ladrillo"), 0);
            ConceptoVinculado vinculado = regla.ConceptosVinculados.Single();
            EsperarTareas();
            // Medido, como lo lee el archivo de un documento guardado tras medir.
            JsonConvert.PopulateObject($"{{\"resultadoDeMedición\": \"{EstadoDeMedición.MedidoSinErrores}\"}}", vinculado.FiltroBim);

            vinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.CuantíaMínimaADeducir = 2m;
            Assert.Equal(EstadoDeMedición.Desactualizado, vinculado.FiltroBim.ResultadoDeMedición);
        }

        [Fact]
        public void MedicionesDeModelosBim_CongelarDescongelarYRecuperarLosModelos()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            MetadatosDeModeloBim modelo = documento.ModelosBim.Single();
            var (capítulo, partida, regla) = PrepararMediciónDeMurosExteriores();
            Medir(vistaModelo.MedirModelosBim);
            Medición Línea(string elemento) => partida.Mediciones.Single(medición => medición.IdentificadoresDeElementosBim.Contains(elemento));

            // Una línea congelada sobrevive a una nueva medición; la otra se reemplaza.
            Medición norte = Línea(FachadaNorte), sur = Línea(FachadaSur);
            vistaModelo.CongelarMedicionesSeleccionadas.Execute(norte);
            Medir(vistaModelo.MedirModelosBim);
            Assert.Same(norte, Línea(FachadaNorte));
            Assert.NotSame(sur, Línea(FachadaSur));
            Assert.Equal(new[] { (FachadaNorte, (decimal?)15m), (FachadaSur, 12m) }, Líneas(partida));
            vistaModelo.LimpiarMedicionesAutomáticasNoCongeladasDeDescomposición.Execute(partida);
            Assert.Equal(new[] { norte }, partida.Mediciones);
            vistaModelo.DescongelarMedicionesSeleccionadas.Execute(norte);
            Assert.False(norte.Congelada);

            Medir(vistaModelo.MedirModelosBim);
            bool[] Congeladas() => partida.Mediciones.Select(medición => medición.Congelada).ToArray();
            vistaModelo.CongelarMedicionesDeModelosBim.Execute(null);
            Assert.Equal(new[] { true, true }, Congeladas());
            vistaModelo.DescongelarMedicionesDeModelosBim.Execute(null);
            Assert.Equal(new[] { false, false }, Congeladas());
            vistaModelo.CongelarMedicionesDeDescomposiciónSeleccionada.Execute(capítulo);
            Assert.Equal(new[] { true, true }, Congeladas());
            vistaModelo.DescongelarMedicionesDeDescomposiciónSeleccionada.Execute(capítulo);
            Assert.Equal(new[] { false, false }, Congeladas());
            vistaModelo.AlternarEstadoDeCongelación.Execute(partida);
            Assert.Equal(new[] { true, true }, Congeladas());
            vistaModelo.AlternarEstadoDeCongelación.Execute(partida);
            Assert.Equal(new[] { false, false }, Congeladas());

            // Los modelos que quitados del documento siguen en sus líneas de medición se recuperan de ellas.
            vistaModelo.VaciarModelosBim.Execute(null);
            Assert.Empty(documento.ModelosBim);
            vistaModelo.RecuperarModelosBim.Execute(null);
            Assert.Equal(new[] { modelo }, documento.ModelosBim);
        }

        [Fact]
        public void CertificaciónSeleccionada_SeleccionaLosMurosCertificadosEnElla_TambiénElQueLaAnteriorNoTenía()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            var (_, partida, _) = PrepararMediciónDeMurosExteriores();
            Medir(vistaModelo.MedirModelosBim);
            Medición norte = partida.Mediciones.Single(medición => medición.IdentificadoresDeElementosBim.Contains(FachadaNorte));

            // 5 a origen de la línea de la fachada norte en la primera certificación; después la línea suma también la
            // fachada sur (como cuando se le suma una línea igual) y en la segunda se certifican 12 a origen, 6 por muro.
            foreach (decimal aOrigen in new[] { 5m, 12m })
            {
                if (aOrigen == 12m)
                    norte.AñadirElementoOHuecoBim(new[] { FachadaSur }, false);
                vistaModelo.AñadirCertificación.Execute(null);
                documento.ObjetoSeleccionado = new List<object> { norte };
                vistaModelo.CertificarCuantíaAOrigen.Execute(aOrigen);
                EsperarTareas();
            }

            // Seleccionar la segunda selecciona los muros cuya cuantía cambió en ella: la fachada sur, que la primera no
            // tenía, cuenta desde cero.
            documento.ObjetoSeleccionado = new List<object> { documento.Certificaciones.ÚltimaCertificación };
            Assert.Equal(new[] { FachadaNorte, FachadaSur }, Almacén.Selección.ObtenerIdentificadoresDeElementosSeleccionados().OrderBy(identificador => identificador));
        }

        [Fact]
        public void RecuperarYRecargarModeloBim_EnParalelo_LaReglaVuelveATenerSusMuros()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            MetadatosDeModeloBim modelo = documento.ModelosBim.Single();
            var (_, _, regla) = PrepararMediciónDeMurosExteriores();
            Medir(vistaModelo.MedirModelosBim);
            vistaModelo.VaciarModelosBim.Execute(null);
            Assert.Empty(Almacén.ObtenerElementosPorRegla(regla));
            vistaModelo.RecuperarModelosBim.Execute(null);
            // Con un mínimo de un núcleo, el almacén busca en paralelo los elementos de reglas y conjuntos, tenga la máquina
            // los núcleos que tenga.
            int mínimo = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo;
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo = 1;
            try
            {
                EsperarAlmacén(() => vistaModelo.RecargarModeloBim.Execute(modelo));
            }
            finally
            {
                ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo = mínimo;
            }
            Assert.Equal(new[] { FachadaNorte, FachadaSur }, Almacén.ObtenerElementosPorRegla(regla).Select(elemento => elemento.Identificador).OrderBy(identificador => identificador));
        }

        [Fact]
        public void EliminarLaÚnicaReglaDelDocumento_TodosLosElementosVuelvenASerNoReglados()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            var (_, _, regla) = PrepararMediciónDeMurosExteriores();
            IEnumerable<string> NoReglados() => Almacén.ObtenerElementosNoReglados().Select(elemento => elemento.Identificador).OrderBy(identificador => identificador, StringComparer.Ordinal);
            Assert.DoesNotContain(FachadaNorte, NoReglados());

            vistaModelo.EliminarReglaDeMediciónDeDocumento.Execute(regla);
            EsperarTareas();
            Assert.Equal(Almacén.ObtenerElementos().Select(elemento => elemento.Identificador).OrderBy(identificador => identificador, StringComparer.Ordinal), NoReglados());
        }

        [Fact]
        public void TareasEncadenadas_LaQueEsperaAUnaTareaQueEsperabaAUnaCanceladaTermina()
        {
            // Como los recálculos de la certificación activa: cada tarea nueva espera a la anterior, que se cancela. La segunda
            // espera a la primera, cancelada mientras trabaja; la tercera, a la segunda, que al ver cancelada la primera cambia
            // su tarea por una vacía.
            using var liberar = new ManualResetEventSlim();
            var primera = new TareaAsíncrona(documento, TipoDeTareaAsíncrona.Certificación, "Primera") { Tarea = new Task(() => liberar.Wait(TimeSpan.FromSeconds(20))) };
            var segunda = new TareaAsíncrona(documento, TipoDeTareaAsíncrona.Certificación, "Segunda") { Tarea = new Task(() => { }), TareasQueDebenHaberTerminadoParaIniciarse = new[] { primera } };
            var tercera = new TareaAsíncrona(documento, TipoDeTareaAsíncrona.Certificación, "Tercera") { Tarea = new Task(() => { }), TareasQueDebenHaberTerminadoParaIniciarse = new[] { segunda } };
            // Se ponen en cola fuera del contexto de la prueba, como las pone el trabajo en segundo plano: una tarea que no acaba
            // es una espera que falla aquí, no una prueba que no termina.
            Task.Run(() =>
            {
                primera.ColocarEnColaDeTareas();
                segunda.ColocarEnColaDeTareas();
                primera.CancelarTarea();
                tercera.ColocarEnColaDeTareas();
            }).Wait();
            // La tercera empieza a esperar a la segunda antes de que la primera acabe.
            Thread.Sleep(200);
            liberar.Set();

            EsperarTareas();
            Assert.All(new[] { primera, segunda, tercera }, tarea => Assert.True(tarea.Finalizada && tarea.SeHaSolicitadoCancelación));
        }

        [Fact]
        public void ÓrdenesDelVisor_AislarNoIncluidosEnReglasOcultarAislarYRestablecerLlevanSusElementos()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            PrepararMediciónDeMurosExteriores();
            SelecciónDeElementosBim selección = Almacén.Selección;

            // Lo que el visor (VisualizadorIfc) pasa al renderizador cada vez que cambia el estado de los elementos: tras
            // restablecer la visibilidad, los aislados y los ocultos.
            var órdenes = new List<(string aislados, string ocultos)>();
            selección.EventoDeEstadoDeElementosBimCambiado += (remitente, argumentos) =>
            {
                var modelos = documento.ModelosBim.Select(modelo => modelo.ObtenerModeloNativo()).ToList();
                var alterados = selección.ObtenerElementosConEstadoAlterado().Distinct().ToList();
                lock (órdenes)
                    órdenes.Add((string.Join(" ", alterados.Where(identificador => modelos.Any(modelo => selección.EstáAislado(modelo, identificador))).OrderBy(identificador => identificador, StringComparer.Ordinal)),
                                 string.Join(" ", alterados.Where(identificador => modelos.Any(modelo => selección.EstáOculto(modelo, identificador))).OrderBy(identificador => identificador, StringComparer.Ordinal))));
            };
            (string aislados, string ocultos) Orden(Action acción)
            {
                lock (órdenes) órdenes.Clear();
                acción();
                lock (órdenes) return órdenes.Last();
            }

            var (aislados, ocultos) = Orden(() => vistaModelo.AislarElementosNoIncluidosEnReglas.Execute(null));
            Assert.Contains(Tabique, aislados);
            Assert.Contains("5SlA8yT0z1$ez7cNQ0qnxu", aislados);
            Assert.DoesNotContain(FachadaNorte, aislados);
            Assert.DoesNotContain(FachadaSur, aislados);
            Assert.Equal("", ocultos);

            // Las órdenes del escritorio (MAMBAdesktopVM) sobre la selección: restablecer, ocultar y aislar.
            Assert.Equal(("", ""), Orden(() => selección.RestablecerVisibilidad()));
            vistaModelo.SeleccionarElementosPorGuid.Execute(Tabique);
            Assert.Equal(new[] { Tabique }, selección.ObtenerIdentificadoresDeElementosSeleccionados());
            Assert.Equal(("", Tabique), Orden(() => selección.OcultarElemento(selección.ObtenerElementosNativosSeleccionados())));
            Assert.Empty(selección.ObtenerElementosSeleccionados());
            vistaModelo.SeleccionarElementosPorGuid.Execute(FachadaNorte);
            Assert.Equal((FachadaNorte, Tabique), Orden(() => selección.AislarElemento(selección.ObtenerElementosNativosSeleccionados())));
            Assert.Equal(("", ""), Orden(() => selección.RestablecerVisibilidad()));
        }

        /// <summary>
        /// Espera a que un archivo que se escribe en segundo plano esté escrito y cerrado.
        /// </summary>
        private static void EsperarArchivo(string ruta) => Esperar(() =>
        {
            try
            {
                using var flujo = File.Open(ruta, FileMode.Open, FileAccess.Read, FileShare.None);
                return flujo.Length > 0;
            }
            catch (IOException)
            {
                return false;
            }
        }, "No se escribió " + ruta);

        [Fact]
        public void ReglasDeMediciónDelDocumento_AñadirDuplicarEliminarVaciarExportarEImportarEnOtroDocumento()
        {
            vistaModelo.AñadirReglaDeMediciónADocumento.Execute("Muros exteriores");
            ReglaDeMedición muros = documento.ReglasDeMedición.Single();
            Assert.Equal(("Muros exteriores", documento), (muros.Nombre, muros.Documento));
            muros.FiltroBim.AñadirCondición("IsExternal", "Pset_WallCommon", new[] { "true" }, Comparador.IgualA);
            muros.InsertarConceptoVinculado(new ConceptoVinculado(muros, "E01", "Fábrica de ladrillo"), 0);

            // Una regla de la aplicación se copia al documento.
            var forjados = new ReglaDeMedición(null, "R-FORJADOS", "Forjados");
            vistaModelo.AñadirReglaDeMediciónADocumento.Execute(new List<ReglaDeMedición> { forjados });
            ReglaDeMedición forjadosDelDocumento = documento.ReglasDeMedición.Single(regla => regla.Código == "R-FORJADOS");
            Assert.NotSame(forjados, forjadosDelDocumento);
            Assert.Same(documento, forjadosDelDocumento.Documento);

            vistaModelo.DuplicarReglaDeMediciónDeDocumento.Execute(muros);
            ReglaDeMedición copia = documento.ReglasDeMedición.Last();
            Assert.Equal(3, documento.ReglasDeMedición.Count);
            Assert.NotEqual(muros.Código, copia.Código);
            Assert.Equal(("IsExternal", "E01"), (copia.FiltroBim.Condiciones.Single().IdentificadorDeParámetro, copia.ConceptosVinculados.Single().Código));

            vistaModelo.EliminarReglaDeMediciónDeDocumento.Execute(copia);
            Assert.Equal(new[] { muros.Código, "R-FORJADOS" }, documento.ReglasDeMedición.Select(regla => regla.Código));

            string ruta = Path.Combine(carpeta, "Reglas.mbr");
            vistaModelo.ExportarReglasDeMediciónDeDocumento.Execute(ruta);
            EsperarArchivo(ruta);
            vistaModelo.VaciarReglasDeMediciónDeDocumento.Execute(null);
            Assert.Empty(documento.ReglasDeMedición);

            // En otro documento, que pasa a ser el activo.
            Documento otro = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Otra.mba"));
            // Las reglas llevan su documento, que la importación construye al leerlas: se importan como se abre un documento.
            DetrásDeLaAutorización.Construir(() =>
            {
                vistaModelo.ImportarReglasDeMediciónEnDocumento.Execute(ruta);
                // La importación abre su lote antes de añadir las reglas y lo cierra al acabar.
                Esperar(() => otro.ReglasDeMedición.Count == 2 && !otro.DeshacerRehacer.HayUnLoteEnCurso, "No se importaron las reglas");
                EsperarTareas(otro);
                return otro;
            });
            ReglaDeMedición importada = otro.ReglasDeMedición.Single(regla => regla.Código == muros.Código);
            CondiciónDeFiltroBim condición = importada.FiltroBim.Condiciones.Single();
            Assert.Equal(("Muros exteriores", otro, "IsExternal", "Pset_WallCommon", "true"), (importada.Nombre, importada.Documento, condición.IdentificadorDeParámetro, condición.NombreDeGrupoDeParámetro, condición.ValoresPosibles.Single().Valor));
            Assert.Equal("E01", importada.ConceptosVinculados.Single().Código);
            Assert.Empty(documento.ReglasDeMedición);
        }

        [Fact]
        public void ReglaDelDocumento_CondicionesValoresYConceptosVinculadosPorLosComandos()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            vistaModelo.AñadirConcepto.Execute(null);
            Concepto capítulo = documento.DescomposiciónRaiz.Single().ConceptoHijo.Descomposición.Single().ConceptoHijo;
            vistaModelo.AñadirReglaDeMediciónADocumento.Execute("Fachadas");
            ReglaDeMedición regla = documento.ReglasDeMedición.Single();
            EsperarTareas();

            // Las condiciones comunes a los elementos seleccionados: las dos fachadas son exteriores, sus superficies difieren.
            vistaModelo.SeleccionarElementosPorGuid.Execute($"{FachadaNorte} {FachadaSur}");
            vistaModelo.CrearCondicionesAPartirDeElementosBim.Execute(regla);
            CondiciónDeFiltroBim exterior = regla.FiltroBim.Condiciones.Single(condición => condición.IdentificadorDeParámetro == "IsExternal");
            Assert.Equal("True", exterior.ValoresPosibles.Single().Valor);
            Assert.DoesNotContain("NetSideArea", regla.FiltroBim.Condiciones.Select(condición => condición.IdentificadorDeParámetro));
            Esperar(() => Almacén.ObtenerElementosPorRegla(regla).Select(elemento => elemento.Identificador).OrderBy(identificador => identificador).SequenceEqual(new[] { FachadaNorte, FachadaSur }), "La regla no llegó a las fachadas");
            EsperarTareas();

            vistaModelo.AñadirCondición.Execute(regla);
            CondiciónDeFiltroBim nueva = regla.FiltroBim.Condiciones.Last();
            nueva.IdentificadorDeParámetro = "FireRating";
            documento.ObjetoSeleccionado = new List<object> { nueva };
            vistaModelo.AñadirValor.Execute("EI 60");
            vistaModelo.AñadirValor.Execute("EI 90");
            Assert.Equal(new[] { "EI 60", "EI 90" }, nueva.ValoresPosibles.Select(valor => valor.Valor));
            vistaModelo.EliminarValor.Execute(new List<ValorDeParámetro> { nueva.ValoresPosibles[0] });
            Assert.Equal("EI 90", nueva.ValoresPosibles.Single().Valor);
            vistaModelo.VaciarValores.Execute(nueva);
            Assert.Empty(nueva.ValoresPosibles);
            documento.ObjetoSeleccionado = new List<object> { regla };
            vistaModelo.EliminarCondiciones.Execute(new List<CondiciónDeFiltroBim> { nueva });
            Assert.Equal(new[] { exterior }, regla.FiltroBim.Condiciones.Where(condición => condición.IdentificadorDeParámetro is "IsExternal" or "FireRating"));
            vistaModelo.VaciarCondiciones.Execute(regla);
            Assert.Empty(regla.FiltroBim.Condiciones);

            // Conceptos vinculados: uno nuevo y uno del documento; duplicar, eliminar y vaciar.
            vistaModelo.AñadirConceptoVinculado.Execute(null);
            vistaModelo.AñadirConceptoVinculado.Execute(capítulo);
            ConceptoVinculado delCapítulo = regla.ConceptosVinculados.Last();
            Assert.Equal((2, capítulo.Códigos.First().Valor), (regla.ConceptosVinculados.Count, delCapítulo.Código));
            vistaModelo.DuplicarConceptoVinculado.Execute(delCapítulo);
            Assert.Equal(3, regla.ConceptosVinculados.Count);
            Assert.NotSame(delCapítulo, regla.ConceptosVinculados.Last());
            ConceptoVinculado primero = regla.ConceptosVinculados.First();
            vistaModelo.EliminarConceptoVinculado.Execute(primero);
            Assert.Equal(2, regla.ConceptosVinculados.Count);
            Assert.DoesNotContain(primero, regla.ConceptosVinculados);
            Assert.Contains(delCapítulo, regla.ConceptosVinculados);
            vistaModelo.VaciarConceptosVinculados.Execute(regla);
            Assert.Empty(regla.ConceptosVinculados);
        }

        [Fact]
        public void EstructuraDeCapítulosDelDocumento_GenerarDeLosCapítulosAñadirEliminarYVaciar()
        {
            vistaModelo.AñadirConcepto.Execute(null);
            vistaModelo.AñadirConcepto.Execute(null);
            Descomposición[] capítulos = documento.DescomposiciónRaiz.Single().ConceptoHijo.Descomposición.ToArray();
            vistaModelo.AñadirConcepto.Execute(capítulos[0]);
            string[] códigos = capítulos.Select(capítulo => capítulo.ConceptoHijo.Códigos.First().Valor).ToArray();

            // Un capítulo de la estructura por cada capítulo del documento, no por sus partidas.
            vistaModelo.GenerarMetadatosDeRutaAPartirDeCapítulos.Execute(null);
            MetadatosDeRuta raíz = documento.EstructuraDeCapítulos.Raíz;
            Assert.Equal(códigos, raíz.MetadatosAnidados.Select(metadato => metadato.Código));

            // Un concepto vinculado de una regla sigue la estructura: si se elimina su capítulo, pasa al de encima.
            vistaModelo.AñadirReglaDeMediciónADocumento.Execute("Fachadas");
            ReglaDeMedición regla = documento.ReglasDeMedición.Single();
            documento.ObjetoSeleccionado = new List<object> { regla };
            vistaModelo.AñadirConceptoVinculado.Execute(capítulos[0].ConceptoHijo.Descomposición.Single().ConceptoHijo);
            ConceptoVinculado vinculado = regla.ConceptosVinculados.Single();

            MetadatosDeRuta primero = raíz.MetadatosAnidados[0];
            vistaModelo.AñadirCapítuloAEstructuraDeDocumentoActivo.Execute("Cubiertas");
            vistaModelo.AñadirCapítuloAEstructuraDeDocumentoActivo.Execute(primero);
            Assert.Equal("Cubiertas", raíz.MetadatosAnidados.Last().Resumen);
            MetadatosDeRuta anidado = primero.MetadatosAnidados.Single();
            Assert.Same(primero, anidado.Ancestro);
            vinculado.RutaDeCapítulos = anidado;

            vistaModelo.EliminarCapítuloDeEstructuraDeDocumentoActivo.Execute(anidado);
            Assert.Empty(primero.MetadatosAnidados);
            Assert.Same(primero, vinculado.RutaDeCapítulos);
            vistaModelo.VaciarCapítulosDeEstructuraDeDocumentoActivo.Execute(null);
            Assert.Empty(raíz.MetadatosAnidados);
            Assert.Same(raíz, vinculado.RutaDeCapítulos);
        }

        [Fact]
        public void ConjuntosDeSelecciónDelDocumento_AñadirDuplicarEliminarVaciarExportarEImportarEnOtroDocumento()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            vistaModelo.AñadirConjuntoDeSelecciónADocumento.Execute("Exteriores");
            ConjuntoDeSelección exteriores = documento.ConjuntosDeSelección.Single();
            Assert.Equal(("Exteriores", documento), (exteriores.Nombre, exteriores.Documento));
            EsperarTareas();
            exteriores.FiltroBim.AñadirCondición("IsExternal", "Pset_WallCommon", new[] { "true" }, Comparador.IgualA);
            Esperar(() => Almacén.ObtenerElementosPorConjunto(exteriores).Select(elemento => elemento.Identificador).OrderBy(identificador => identificador).SequenceEqual(new[] { FachadaNorte, FachadaSur }), "El conjunto no llegó a las fachadas");
            EsperarTareas();

            vistaModelo.DuplicarConjuntoDeSelecciónDeDocumento.Execute(exteriores);
            ConjuntoDeSelección copia = documento.ConjuntosDeSelección.Last();
            Assert.Equal(2, documento.ConjuntosDeSelección.Count);
            Assert.NotSame(exteriores, copia);
            Assert.Equal("IsExternal", copia.FiltroBim.Condiciones.Single().IdentificadorDeParámetro);
            vistaModelo.EliminarConjuntoDeSelecciónDeDocumento.Execute(copia);
            Assert.Equal(new[] { exteriores }, documento.ConjuntosDeSelección);

            string ruta = Path.Combine(carpeta, "Conjuntos.mbs");
            vistaModelo.ExportarConjuntosDeSelecciónDeDocumento.Execute(ruta);
            EsperarArchivo(ruta);
            vistaModelo.VaciarConjuntosDeSelecciónDeDocumento.Execute(null);
            Assert.Empty(documento.ConjuntosDeSelección);

            Documento otro = DetrásDeLaAutorización.NuevoDocumento(vistaModelo, Path.Combine(carpeta, "Otra.mba"));
            DetrásDeLaAutorización.Construir(() =>
            {
                vistaModelo.ImportarConjuntosDeSelecciónEnDocumento.Execute(ruta);
                Esperar(() => otro.ConjuntosDeSelección.Count == 1, "No se importaron los conjuntos");
                EsperarTareas(otro);
                return otro;
            });
            ConjuntoDeSelección importado = otro.ConjuntosDeSelección.Single();
            Assert.Equal(("Exteriores", exteriores.Código, otro, "IsExternal", "true"), (importado.Nombre, importado.Código, importado.Documento, importado.FiltroBim.Condiciones.Single().IdentificadorDeParámetro, importado.FiltroBim.Condiciones.Single().ValoresPosibles.Single().Valor));
            Assert.Empty(documento.ConjuntosDeSelección);
        }

        [Fact]
        public void ConjuntoDeSelección_ConParámetroNoExiste_LlegaAlForjadoSinÁreaDeMuro()
        {
            EsperarAlmacén(() => vistaModelo.AñadirModeloBimLocal.Execute(CopiaDe("Planta.ifc")));
            vistaModelo.AñadirConjuntoDeSelecciónADocumento.Execute("Sin área de muro");
            ConjuntoDeSelección conjunto = documento.ConjuntosDeSelección.Single();
            EsperarTareas();
            conjunto.FiltroBim.AñadirCondición("NetSideArea", "Qto_WallBaseQuantities", new[] { "" }, Comparador.ParámetroNoExiste);
            Esperar(() => Almacén.ObtenerElementosPorConjunto(conjunto).Any(elemento => elemento.Nombre == "Forjado 1"), "El conjunto no llegó al forjado");
            EsperarTareas();
            Assert.Equal(new[] { "Edificio", "Forjado 1", "Parcela", "Planta baja", "Planta primera", "Vivienda" }, Almacén.ObtenerElementosPorConjunto(conjunto).Select(elemento => elemento.Nombre).OrderBy(nombre => nombre));
        }
    }
}
