/*
 * Exercises BIM measurement rules, their conditions and linked concepts, IFC category measurement
 * configurations and condition evaluation, all with a null document. The constructor reloads the
 * model configuration and sets the startup usage authorization. Dispose deletes the saved
 * application configuration and reloads it, so what one fact stores does not reach the next.
 * Import and delete commands finish asynchronously, so facts poll the repository with Esperar
 * before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Trabajos BIM (modelos, medición, visor, reglas de medición, conjuntos de selección) en lo que corre sin un
    /// Documento construido: con la autorización de uso que pone la aplicación, todo lo que cuelga del documento
    /// queda tras la comprobación de licencia. Aquí: reglas de medición de la aplicación, sus condiciones y
    /// conceptos vinculados, configuraciones de medición de categorías IFC y la evaluación de condiciones.
    /// </summary>
    [Collection("Configuración de la aplicación")]
    public class TrabajosBimTests : IDisposable
    {
        /// <summary>
        /// Receives the exported .mbr and .mbi files and is deleted recursively in Dispose.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "TrabajosBimTests_" + Guid.NewGuid().ToString("N"));
        private readonly ConfiguraciónDeModelo configuración;

        public TrabajosBimTests()
        {
            Directory.CreateDirectory(carpeta);
            // Como al arrancar la aplicación (Aplicación.Application_Startup).
            ConfiguraciónDeModelo.CargarConfiguración();
            // Captured after loading so every fact works on the same instance that the commands
            // and Dispose use.
            configuración = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración;
            configuración.AutorizaciónDeUso = "00000000-0000-0000-0000-000000000000";
        }

        public void Dispose()
        {
            // Lo que las pruebas guardan en la configuración de la aplicación no queda para las siguientes.
            if (AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración))
                File.Delete(AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo("SaveData/ConfiguraciónDeAplicación", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración));
            // Reloads after the deletion so later facts start from what is stored rather than from
            // this fact's in-memory changes.
            ConfiguraciónDeModelo.CargarConfiguración();
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Times out after 20 seconds and fails the fact instead of hanging on work that never
        /// completes.
        /// </summary>
        private static void Esperar(Func<bool> condición) => Assert.True(SpinWait.SpinUntil(condición, TimeSpan.FromSeconds(20)));

        [Fact]
        public async Task ReglasDeMediciónDeAplicación_AñadirDuplicarExportarVaciarImportarYEliminar()
        {
            var vistaModelo = new VistaModeloBase();
            // The repository is shared and persisted, so it is emptied before the codes below are
            // compared.
            vistaModelo.VaciarReglasDeMediciónDeAplicación.Execute(null);
            var muros = new ReglaDeMedición(null, "R001", "Muros exteriores");
            muros.FiltroBim.AñadirCondición("IsExternal", "Pset_WallCommon", new[] { "true" }, Comparador.IgualA);
            // Sin documento, un concepto vinculado lleva su propia ruta de capítulos.
            muros.InsertarConceptoVinculado(new ConceptoVinculado(muros, "E01", "Fábrica de ladrillo", null, new MetadatosDeRuta(null, "C01", "Fachadas")), 0);
            // Insertion at index 0 of the empty repository reports success.
            Assert.True(configuración.InsertarReglaDeMediciónEnRepositorio(muros, 0));

            // Lo que hace la paleta de reglas de la aplicación al soltar en ella una regla (un clon con el siguiente código
            // libre) y un conjunto de selección (una regla con su código, su nombre y sus condiciones).
            var exteriores = new ConjuntoDeSelección(null, "CS01", "Exteriores");
            exteriores.FiltroBim.AñadirCondición("IsExternal", null, new[] { "true" }, Comparador.IgualA);
            // Inserts both containers at index 1. The rule arrives as a clone with the next free
            // code R002, and the selection set as a rule keeping its code CS01, name and
            // conditions.
            await configuración.InsertarReglaDeMediciónEnRepositorio(new IContenedorDeFiltroBim[] { muros, exteriores }, 1);
            Assert.Equal(new[] { "R001", "R002", "CS01" }, configuración.RepositorioDeReglasDeMedición.Select(regla => regla.Código));
            ReglaDeMedición copia = configuración.RepositorioDeReglasDeMedición[1], deConjunto = configuración.RepositorioDeReglasDeMedición[2];
            Assert.Equal(("Exteriores", "IsExternal"), (deConjunto.Nombre, deConjunto.FiltroBim.Condiciones.Single().IdentificadorDeParámetro));
            // The clone's filter and its linked concept both point back to the clone rather than
            // to the original rule.
            Assert.Equal((copia, copia), (copia.FiltroBim.Ancestro, copia.ConceptosVinculados.Single().ReglaDeMedición));

            string ruta = Path.Combine(carpeta, "Reglas.mbr");
            // The export is written before the repository is emptied; the import then runs in the
            // background, hence the wait for three rules.
            vistaModelo.ExportarReglasDeMediciónDeAplicación.Execute(ruta);
            vistaModelo.VaciarReglasDeMediciónDeAplicación.Execute(null);
            Assert.Empty(configuración.RepositorioDeReglasDeMedición);
            vistaModelo.ImportarReglasDeMediciónDeAplicación.Execute(ruta);
            Esperar(() => configuración.RepositorioDeReglasDeMedición.Count == 3);
            // Single on R001 also proves the import did not duplicate it.
            ReglaDeMedición importada = configuración.RepositorioDeReglasDeMedición.Single(regla => regla.Código == "R001");
            CondiciónDeFiltroBim condición = importada.FiltroBim.Condiciones.Single();
            // The condition survives the round trip with its group, value and comparator.
            Assert.Equal(("IsExternal", "Pset_WallCommon", "true", Comparador.IgualA), (condición.IdentificadorDeParámetro, condición.NombreDeGrupoDeParámetro, condición.ValoresPosibles.Single().Valor, condición.ValoresPosibles.Single().Comparador));
            Assert.Single(importada.ConceptosVinculados);

            // The command takes a selection list of objects, as the desktop passes it.
            vistaModelo.EliminarReglaDeMediciónDeAplicación.Execute(new List<object> { importada });
            Esperar(() => configuración.RepositorioDeReglasDeMedición.Count == 2);
            Assert.Equal(new[] { "R002", "CS01" }, configuración.RepositorioDeReglasDeMedición.Select(regla => regla.Código));
        }

        [Fact]
        public void ReglaDeAplicación_CondicionesYConceptosVinculadosPorLosComandos()
        {
            var vistaModelo = new VistaModeloBase();
            var regla = new ReglaDeMedición(null, "R010", "Forjados");

            // Each execution adds one condition, giving two.
            vistaModelo.AñadirCondición.Execute(regla);
            vistaModelo.AñadirCondición.Execute(regla);
            Assert.Equal(2, regla.FiltroBim.Condiciones.Count);
            // Sin documento, una condición de regla de aplicación no admite valores.
            Assert.Null(regla.FiltroBim.Condiciones[0].AñadirValor("IfcSlab", Comparador.IgualA));
            vistaModelo.VaciarCondiciones.Execute(regla);
            Assert.Empty(regla.FiltroBim.Condiciones);

            regla.InsertarConceptoVinculado(new ConceptoVinculado(regla, "E02", "Losa", null, new MetadatosDeRuta(null, "C02", "Estructura")), 0);
            // ToList takes a snapshot, so duplicating does not enumerate the collection it is
            // adding to.
            vistaModelo.DuplicarConceptoVinculado.Execute(regla.ConceptosVinculados.ToList());
            Assert.Equal(2, regla.ConceptosVinculados.Count);
            Assert.NotSame(regla.ConceptosVinculados[0], regla.ConceptosVinculados[1]);
            vistaModelo.EliminarConceptoVinculado.Execute(new List<object> { regla.ConceptosVinculados[0] });
            Assert.Single(regla.ConceptosVinculados);
            // Sin documento no se vacían (no hay historial de deshacer donde anotarlo).
            Assert.False(regla.VaciarConceptosVinculados());
        }

        [Fact]
        public void Clonar_RenumeraLosTresDígitosFinalesHastaUnCódigoLibre()
        {
            // Cleared directly, without the command, before the three rules are inserted.
            configuración.RepositorioDeReglasDeMedición.Clear();
            // Index 9 is beyond the current count; the resulting order shows the rules end up
            // appended in turn.
            foreach (string código in new[] { "MU007", "MU008", "A" })
                configuración.InsertarReglaDeMediciónEnRepositorio(new ReglaDeMedición(null, código, código), 9, false);

            // MU008 is taken, so the clone of MU007 skips it and gets MU009.
            Assert.Equal("MU009", configuración.RepositorioDeReglasDeMedición[0].Clonar(null, false, true).Código);
            // A code without trailing digits, "A", is expected to clone as "B".
            Assert.Equal("B", configuración.RepositorioDeReglasDeMedición[2].Clonar(null, false, true).Código);
            // Un conjunto de selección sin ancestro se clona con los argumentos por defecto.
            Assert.Equal("CS001", new ConjuntoDeSelección(null, "CS001", "Uno").Clonar().Código);
            // Insertar un código que ya está solo lo mueve.
            Assert.False(configuración.InsertarReglaDeMediciónEnRepositorio(new ReglaDeMedición(null, "A", "otra"), 0, false));
            Assert.Equal(new[] { "A", "MU007", "MU008" }, configuración.RepositorioDeReglasDeMedición.Select(regla => regla.Código));
        }

        [Fact]
        public void EstructuraDeCapítulos_AñadirSinRepetirClonarEliminarYVaciar()
        {
            // El árbol de rutas de capítulos de las reglas, sin documento donde anotar los cambios.
            var raíz = new MetadatosDeRuta(null, "RAIZ", "Capítulo raíz");
            MetadatosDeRuta fachadas = raíz.AñadirMetadato("C01", "Fachadas", null);
            MetadatosDeRuta ladrillo = fachadas.AñadirMetadato("C01.1", null, null);
            // Adding an existing code returns the existing node and leaves its summary unchanged.
            Assert.Same(fachadas, raíz.AñadirMetadato("C01", "Otro resumen", null));
            // A null summary is stored as an empty string.
            Assert.Equal(("Fachadas", string.Empty), (fachadas.Resumen, ladrillo.Resumen));

            // The clone is deep: its nested node is a new object whose root is the copy.
            MetadatosDeRuta copia = raíz.Clonar();
            MetadatosDeRuta ladrilloCopiado = copia.ObtenerMetadatoRecursivamenteHaciaAbajo("C01.1");
            Assert.NotSame(ladrillo, ladrilloCopiado);
            Assert.Same(copia, ladrilloCopiado.ObtenerMetadatoRecursivamenteHaciaArriba());
            // The comparison walks up the codes: the original node matches, but a C01.1 placed
            // directly under the root does not.
            Assert.True(ladrilloCopiado.ComprobarEstructuraRecursivamenteHaciaArriba(ladrillo));
            Assert.False(ladrilloCopiado.ComprobarEstructuraRecursivamenteHaciaArriba(new MetadatosDeRuta(raíz, "C01.1", "")));

            // The owner argument is null, as there is no document to record the change in.
            fachadas.EliminarMetadato(ladrillo, null);
            Assert.Empty(fachadas.MetadatosAnidados);
            copia.VaciarMetadatos(null);
            Assert.Empty(copia.MetadatosAnidados);
            // Emptying the copy leaves the original tree's child in place.
            Assert.Single(raíz.MetadatosAnidados);
        }

        [Fact]
        public void ConfiguracionesDeCategoríasIfc_AñadirCategoríasExportarImportarYEliminar()
        {
            // Lo que hacen los comandos de configuraciones IFC del escritorio (sin ventanas de archivo).
            configuración.VaciarConfiguracionesParaMediciónDeCategoríasIfc();
            var muros = new ConfiguraciónParaMediciónDeCategoríasIfc("Muros");
            Assert.True(configuración.AñadirConfiguracionesParaMediciónDeCategoríasIfc(muros));
            // A second configuration named Muros is rejected.
            Assert.False(configuración.AñadirConfiguracionesParaMediciónDeCategoríasIfc(new ConfiguraciónParaMediciónDeCategoríasIfc("Muros")));
            Assert.True(configuración.AñadirConfiguracionesParaMediciónDeCategoríasIfc(new ConfiguraciónParaMediciónDeCategoríasIfc("Forjados")));
            // The first configuration added becomes the active one.
            Assert.Same(muros, configuración.ConfiguraciónParaMediciónDeCategoríasIfcActiva);

            // Category followed by its length, width and height parameters and a measurement
            // expression.
            Assert.True(muros.AñadirCategoría("IfcWall", "Length", "Width", "Height", "L*H"));
            // The same category cannot be added twice.
            Assert.False(muros.AñadirCategoría("IfcWall"));
            Assert.True(muros.AñadirCategoría("IfcSlab"));
            // The indexer looks a category up by its IFC name.
            Assert.True(muros.EliminarCategoría(muros["IfcSlab"]));
            Assert.Equal(new[] { "IfcWall" }, muros.Categorías.Select(categoría => categoría.CategoríaIfc));

            string ruta = Path.Combine(carpeta, "Configuraciones.mbi");
            Assert.True(configuración.ExportarConfiguracionesIfc(new Uri(ruta), new[] { muros }));
            Assert.True(configuración.EliminarConfiguracionesParaMediciónDeCategoríasIfc(muros));
            configuración.VaciarConfiguracionesParaMediciónDeCategoríasIfc();
            // Emptying the configurations leaves none active.
            Assert.Null(configuración.ConfiguraciónParaMediciónDeCategoríasIfcActiva);

            // Import returns how many configurations it added: 1 the first time, then 0 because
            // Muros is already present.
            Assert.Equal(1, configuración.ImportarConfiguracionesIfc(new Uri(ruta)));
            Assert.Equal(0, configuración.ImportarConfiguracionesIfc(new Uri(ruta)));
            // The imported configuration becomes active and keeps its category parameters and
            // expression.
            MediciónDeCategoríaIfc muro = configuración.ConfiguraciónParaMediciónDeCategoríasIfcActiva["IfcWall"];
            Assert.Equal(("Muros", "Length", "Width", "Height", "L*H"), (configuración.ConfiguraciónParaMediciónDeCategoríasIfcActiva.Nombre, muro.ParámetroLongitud, muro.ParámetroLatitud, muro.ParámetroAltura, muro.Expresión));
        }

        [Fact]
        public void ValorDeCondición_ComparaNúmerosBooleanosYTexto()
        {
            var condición = new ReglaDeMedición(null, "R020", "Evaluación").FiltroBim.AñadirCondición("NetSideArea");
            var grupo = new GrupoDeParámetroBim("Qto", "Qto_WallBaseQuantities", "Cantidades", string.Empty);
            // The area has text "15.00" and numeric value 15.
            var área = new ParámetroBim("NetSideArea", 1, null, "15.00", 15m, TipoDeValorDeParámetro.Área, grupo);
            // IsExternal holds a bool true although typed as text.
            var exterior = new ParámetroBim("IsExternal", 2, null, true, null, TipoDeValorDeParámetro.Texto, grupo);
            var resistencia = new ParámetroBim("FireRating", 3, null, "EI 60", null, TipoDeValorDeParámetro.Texto, grupo);
            // Builds a single value with its comparator and evaluates it against one parameter
            // with no document.
            bool Cumple(ParámetroBim parámetro, string valor, Comparador comparador) => new ValorDeParámetro(condición, valor, comparador).CumpleCondición(parámetro, null);

            // "15" equals the numeric value even though the text is "15.00".
            Assert.True(Cumple(área, "15", Comparador.IgualA));
            Assert.True(Cumple(área, "10", Comparador.MayorQue));
            // A non-numeric value under a numeric comparator does not match.
            Assert.False(Cumple(área, "quince", Comparador.MayorQue));
            // "True" matches the bool value regardless of case.
            Assert.True(Cumple(exterior, "True", Comparador.IgualA));
            Assert.True(Cumple(exterior, "false", Comparador.DistintoDe));
            // Contiene ignores case: "ei 6" is found inside "EI 60".
            Assert.True(Cumple(resistencia, "ei 6", Comparador.Contiene));
            Assert.True(Cumple(resistencia, "^EI [0-9]+$", Comparador.Regex));
            // An invalid pattern yields false rather than an exception.
            Assert.False(Cumple(resistencia, "(", Comparador.Regex));
            // A missing parameter does not satisfy NoTieneValor here.
            Assert.False(Cumple(null, "", Comparador.NoTieneValor));
        }
    }
}
