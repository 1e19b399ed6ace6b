/*
 * Opens a sample IFC file with ModeloIfc and checks what it builds: elements, a shared level,
 * parameter sets and quantities, material layers, a classification and a parameter cache. Further
 * tests check that Superficie picks an area-typed parameter and that a non-IFC file yields
 * nothing. Each IFC test copies the sample to a fresh temp path with a new header timestamp and
 * gets a handle from IfcEngine. It passes that handle with two TareaDePrueba objects to Procesar,
 * then spins until SeHanProcesadoLosParámetrosBim turns true. The tests that build the parameter
 * cache remove it with EliminarBaseDeDatos at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Interfaces;
using Xunit;

// Las pruebas comparten la configuración única del programa (ConfiguraciónDeModelo, PropiedadesGlobales): no se ejecutan a la vez.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrivaTo.MAMBA.Tests
{
    public class IfcTests
    {
        /// <summary>
        /// Tarea mínima para procesar un modelo fuera de la aplicación: arranca en cuanto se encola.
        /// </summary>
        private sealed class TareaDePrueba : ITareaAsíncrona
        {
            /// <summary>
            /// Backing field, so the increment can be atomic through Interlocked.
            /// </summary>
            private long _iteraciónActual;
            public Task Tarea { get; set; }
            public long IteracionesTotales { get; set; }
            public long IteraciónActual { get => _iteraciónActual; set => _iteraciónActual = value; }
            /// <summary>
            /// False until a Task is assigned.
            /// </summary>
            public bool Finalizada => Tarea?.IsCompleted ?? false;
            public bool SeHaSolicitadoCancelación { get; private set; }
            public string Estado => null;
            public void IncrementarIteraciónActual(string nuevaDescripción = null) => Interlocked.Increment(ref _iteraciónActual);
            /// <summary>
            /// Both starting and queuing start the Task at once. Tarea must therefore hold an
            /// unstarted Task before either is called, because Task.Start throws on a task already
            /// started.
            /// </summary>
            public void IniciarTarea() => Tarea.Start();
            public void LimpiarTarea() { }
            /// <summary>
            /// Only raises the flag; the work itself has to read SeHaSolicitadoCancelación to stop.
            /// </summary>
            public void CancelarTarea() => SeHaSolicitadoCancelación = true;
            public void ColocarEnColaDeTareas() => Tarea.Start();
        }

        [Fact]
        public void AbrirModeloListaSusElementosConNivelParámetrosMaterialesYClasificación()
        {
            // Una marca de tiempo nueva en la cabecera da otro archivo, y así otra caché de parámetros.
            string ruta = Path.Combine(Path.GetTempPath(), $"Muro-{Guid.NewGuid():N}.ifc");
            // The copy gets a unique temp name, so runs never share a file or its cache.
            File.WriteAllText(ruta, File.ReadAllText(Path.Combine("Datos", "Ifc", "Muro.ifc")).Replace("2026-01-01T00:00:00", DateTime.UtcNow.ToString("o")));

            // Sin convertir textos a números (la configuración del programa lo activa al cargarse).
            BrivaTo.MAMBA.Utilities.Clases.Modelos.PropiedadesGlobales.IntentarConvertirParámetrosAValoresNuméricos = false;
            var modelo = new ModeloIfc(new Uri(ruta), null);
            // OpenModel returns the engine's handle for the file, and Procesar receives it
            // together with two fresh tasks.
            modelo.Procesar(new TareaDePrueba(), new TareaDePrueba(), IfcEngine.IfcEngine.OpenModel(ruta));
            // Reaching the 20-second timeout ends the wait without failing; the asserts below then
            // show what is missing.
            SpinWait.SpinUntil(() => modelo.SeHanProcesadoLosParámetrosBim, TimeSpan.FromSeconds(20));

            Assert.True(modelo.SeHaProcesadoElModelo);
            Assert.Equal("Proyecto de prueba", modelo.ElementoBimRaíz.Nombre);
            var muro = modelo.ObtenerElementos().Single(e => e.Categoría.Nombre == "IfcWall");
            var forjado = modelo.ObtenerElementos().Single(e => e.Categoría.Nombre == "IfcSlab");
            Assert.Equal(("4WaL7yT0z1$ez7cNQ0qnxu", "Muro 1", "M-1", "Fábrica 25"), (muro.Identificador, muro.Nombre, muro.Tag, muro.Tipo));
            Assert.Equal("Planta baja", muro.Nivel.Nombre);
            // Both elements point at the same level object, not at two copies.
            Assert.Same(muro.Nivel, forjado.Nivel);
            Assert.Contains(muro, modelo.ObtenerNiveles().Single().ElementosAnidados);

            // Keys are the property or quantity set name, a dot, and the parameter name.
            var parámetros = modelo.ObtenerParámetrosDeBaseDeDatos(muro).ToDictionary(p => $"{p.GrupoDeParámetrosBim.Nombre}.{p.Definición.Nombre}", p => p.Valor);
            Assert.Equal(true, parámetros["Pset_WallCommon.IsExternal"]);
            Assert.Equal("EI 60", parámetros["Pset_WallCommon.FireRating"]);
            // Quantities come back as decimals and IsExternal as a bool, even with text-to-number
            // conversion turned off.
            Assert.Equal(15m, parámetros["Qto_WallBaseQuantities.NetSideArea"]);
            Assert.Equal(3.75m, parámetros["Qto_WallBaseQuantities.NetVolume"]);
            Assert.Equal("Cerámicas S.A.", parámetros["Pset_Fabricante.Fabricante"]);
            // The overload that takes identifiers returns a dictionary keyed by identifier; the
            // slab has a single parameter, 20.
            Assert.Equal(20m, modelo.ObtenerParámetrosDeBaseDeDatos(new[] { forjado.Identificador })[forjado.Identificador].Single().Valor);

            // Layers sorted by Orden: brick 0.24 thick first, plaster 0.015 second.
            Assert.Equal(new[] { ("Ladrillo", 0, 0.24), ("Yeso", 1, 0.015) }, muro.ObtenerCapasDeMaterial().OrderBy(c => c.Orden).Select(c => (c.ElementoBim.Nombre, c.Orden, c.Espesor)));
            Assert.Equal("Hormigón", forjado.ObtenerCapasDeMaterial().Single().ElementoBim.Nombre);
            // Three distinct materials: the two wall layers and the slab's concrete.
            Assert.Equal(3, modelo.ObtenerMateriales().Count);

            var clasificación = muro.ObtenerClasificaciones().Single();
            Assert.Equal(("Uniclass 2015", "Uniclass", "Ss_25_10_30", "Muros de fábrica"), (clasificación.NombreDeClasificación, clasificación.DescripciónDeClasificación, clasificación.Valor, clasificación.DescripciónDeValor));

            // Al abrir otra vez el mismo archivo, los parámetros salen de la caché ya terminada.
            var reabierto = new ModeloIfc(new Uri(ruta), null);
            // There is no Procesar call here; the finished cache for this same file is enough to
            // mark the parameters as processed.
            Assert.True(reabierto.SeHanProcesadoLosParámetrosBim);
            // Removes the cache built for this temp copy.
            reabierto.EliminarBaseDeDatos();
        }

        [Fact]
        public void LaSuperficieEsUnÁreaAunqueElPerímetroVayaAntes()
        {
            string ruta = Path.Combine(Path.GetTempPath(), $"Muro-{Guid.NewGuid():N}.ifc");
            File.WriteAllText(ruta, File.ReadAllText(Path.Combine("Datos", "Ifc", "Muro.ifc")).Replace("2026-01-01T00:00:00", DateTime.UtcNow.ToString("o")));
            var modelo = new ModeloIfc(new Uri(ruta), null);
            modelo.Procesar(new TareaDePrueba(), new TareaDePrueba(), IfcEngine.IfcEngine.OpenModel(ruta));
            SpinWait.SpinUntil(() => modelo.SeHanProcesadoLosParámetrosBim, TimeSpan.FromSeconds(20));

            var muro = modelo.ObtenerElementos().Single(e => e.Categoría.Nombre == "IfcWall");
            // Perimeter, a length, is added before the area, so Superficie has to choose by value
            // type: 15, not 10.
            muro.Parámetros.Add(new ParámetroIfc(null, "Perimeter", TipoDeValorDeParámetro.Longitud, "10"));
            muro.Parámetros.Add(new ParámetroIfc(null, "NetSideArea", TipoDeValorDeParámetro.Área, "15"));
            Assert.Equal(15m, muro.Superficie);
            // Removes the cache built by this test's processing.
            modelo.EliminarBaseDeDatos();
        }

        [Fact]
        public void UnArchivoQueNoEsIfcNoSeProcesa()
        {
            string ruta = Path.Combine(Path.GetTempPath(), $"NoIfc-{Guid.NewGuid():N}.ifc");
            File.WriteAllText(ruta, "Esto no es un archivo IFC.");

            // For a file that isn't IFC the engine returns 0, as asserted below; Procesar is still
            // called with it.
            long posiciónDeMemoria = IfcEngine.IfcEngine.OpenModel(ruta);
            bool seHaNotificado = false;
            var modelo = new ModeloIfc(new Uri(ruta), null);
            modelo.EventoDeModeloProcesado += (remitente, argumentos) => seHaNotificado = true;
            modelo.Procesar(new TareaDePrueba(), new TareaDePrueba(), posiciónDeMemoria);

            Assert.Equal(0, posiciónDeMemoria);

            // With handle 0 the model stays unprocessed, no EventoDeModeloProcesado fires and
            // there are no elements.
            Assert.False(modelo.SeHaProcesadoElModelo);
            Assert.False(seHaNotificado);
            Assert.Empty(modelo.ObtenerElementos());
        }
    }
}
