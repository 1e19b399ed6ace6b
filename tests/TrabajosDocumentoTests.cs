/*
 * Exercises startup loading, recent documents, document commands and several model helpers against
 * the shared configuration singletons and the files they persist. Each test gets its own temporary
 * folder; the constructor reloads the configuration, and Dispose deletes the persisted
 * configuration files and reloads again, so every test starts from defaults. Arrancar repeats the
 * application's startup order of model configuration, then credentials, then usage authorization.
 * Tests that need it call Arrancar first and then act through a fresh VistaModeloBase or a model
 * object. Because the singletons and files are shared, the class sits in a named xUnit collection,
 * which keeps it from running in parallel with other classes in that collection.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using Xunit;
using static BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento.AlmacenamientoMamba;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Arranque, documentos y los trabajos sobre el documento activo, con la autorización
    /// de uso que pone la aplicación al arrancar: el documento queda vacío y los trabajos que lo necesitan se prueban
    /// hasta ahí; lo que no necesita un documento construido, entero.
    /// </summary>
    [Collection("Configuración de la aplicación")]
    public class TrabajosDocumentoTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the GUID suffix gives each test its own
        /// folder, removed recursively in Dispose.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "TrabajosDocumentoTests_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// These are the files the tests can cause to be written, as path, storage type and the
        /// flag passed last to the storage calls. Dispose uses the same triples to find and delete
        /// them.
        /// </summary>
        private static readonly (string ruta, TipoDeDatosAlmacén tipo, bool paraTodos)[] archivosDeConfiguración =
        {
            ("SaveData/ConfiguraciónDeAplicación", TipoDeDatosAlmacén.Configuración, false),
            ("SaveData/PlantillasDeInforme", TipoDeDatosAlmacén.PlantillasInformes, false),
            ("plano.sg2", TipoDeDatosAlmacén.Configuración, true),
        };

        /// <summary>
        /// Reloading here makes each test see whatever is on disk after the previous test's
        /// cleanup, not values a previous test left in memory.
        /// </summary>
        public TrabajosDocumentoTests()
        {
            Directory.CreateDirectory(carpeta);
            ConfiguraciónDeModelo.CargarConfiguración();
        }

        /// <summary>
        /// The files are deleted before the reload, so the reload falls back to defaults; reversing
        /// the order would carry a test's saved values into the next one.
        /// </summary>
        public void Dispose()
        {
            foreach (var (ruta, tipo, paraTodos) in archivosDeConfiguración)
                if (InstanciaÚnica.ExisteArchivo(ruta, tipo, paraTodos))
                    File.Delete(InstanciaÚnica.ObtenerRutaDeArchivo(ruta, tipo, paraTodos));
            ConfiguraciónDeModelo.CargarConfiguración();
            Directory.Delete(carpeta, true);
        }

        /// <summary>
        /// Como en Aplicación.Application_Startup, antes de abrir la ventana (la configuración de vista, que se carga
        /// en medio, la prueba SharedTests).
        /// </summary>
        private static void Arrancar()
        {
            ConfiguraciónDeModelo.CargarConfiguración();
            ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CargarConfiguración();
            // This is assigned after both loads, on the configuration instance they leave in
            // place.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso = "00000000-0000-0000-0000-000000000000";
        }

        [Fact]
        public void Arranque_CargaLoGuardadoYConArchivosIlegiblesVuelveALosValoresPorDefecto()
        {
            // A GUID string is used because the licence code accepts only GUIDs, as the assertion
            // at the non-GUID value shows.
            string código = Guid.NewGuid().ToString();
            // Con el archivo de plantillas escrito (sin él, Arranque_SinArchivoDePlantillas_CargaLoGuardado).
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.GuardarPlantillasDeInforme();
            // This is set after the template save and is never saved explicitly, yet the test
            // expects 7 to survive Arrancar.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo = 7;
            // The code is padded with spaces; the assertion after Arrancar expects it back
            // trimmed.
            ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia = " " + código + " ";

            Arrancar();
            Assert.Equal(7, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo);
            // The loaded value is expected to be copied into PropiedadesGlobales as well as kept
            // on the configuration.
            Assert.Equal(7, PropiedadesGlobales.NúmeroMínimoDeCoresParalelismo);
            Assert.Equal(código, ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia);

            // Un código que no es un GUID no se guarda.
            ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia = "no es un código";
            // Assigning a non-GUID leaves the property null rather than keeping the previous code.
            Assert.Null(ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia);

            // Con los archivos ilegibles, la configuración vuelve a los valores por defecto y, sin copia de seguridad legible,
            // las credenciales quedan vacías.
            InstanciaÚnica.GuardarContenidoEnArchivo("SaveData/ConfiguraciónDeAplicación", "{", TipoDeDatosAlmacén.Configuración);
            // A lone "{" is unparseable. Both the configuration and credential files are
            // overwritten, so the loads must recover rather than throw.
            InstanciaÚnica.GuardarContenidoEnArchivo("plano.sg2", "{", TipoDeDatosAlmacén.Configuración, true);
            Arrancar();
            // 4 is the default the failed load falls back to, both on the configuration and in
            // PropiedadesGlobales.
            Assert.Equal(4, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo);
            Assert.Equal(4, PropiedadesGlobales.NúmeroMínimoDeCoresParalelismo);
            Assert.NotNull(ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración);
            // After a failed credential load the instance still exists, and the code is an empty
            // string, not null.
            Assert.Equal(string.Empty, ConfiguraciónDeCredenciales.InstanciaÚnicaDeConfiguración.CódigoDeLicencia);
        }

        [Fact]
        public void Arranque_SinArchivoDePlantillas_CargaLoGuardado()
        {
            // En un equipo nuevo nunca se ha importado una plantilla y el archivo de plantillas no existe.
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo = 7;
            // Deleting the templates file simulates a machine where no template was ever imported.
            if (InstanciaÚnica.ExisteArchivo("SaveData/PlantillasDeInforme", TipoDeDatosAlmacén.PlantillasInformes))
                File.Delete(InstanciaÚnica.ObtenerRutaDeArchivo("SaveData/PlantillasDeInforme", TipoDeDatosAlmacén.PlantillasInformes));

            Arrancar();
            Assert.Equal(7, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.NúmeroMínimoDeCoresParalelismo);
            // A missing templates file yields an empty collection, not null, and does not discard
            // the other saved settings.
            Assert.Empty(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PlantillasDeInforme);
        }

        [Fact]
        public void DocumentosRecientes_SeCarganConSuAccesibilidadYElComandoQuitaUno()
        {
            // Only the first path gets a file, so the two entries differ only in whether the file
            // exists.
            string existente = Path.Combine(carpeta, "Obra.bc3"), ausente = Path.Combine(carpeta, "Borrada.bc3");
            // A minimal single-line BC3 header is enough for the file to count as accessible.
            File.WriteAllText(existente, "~V|||FIEBDC-3/2020|\r\n");
            ConfiguraciónDeModelo configuración = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración;
            configuración.PresupuestosRecientes.Add(new Archivo { Ruta = existente });
            configuración.PresupuestosRecientes.Add(new Archivo { Ruta = ausente });
            configuración.GuardarPlantillasDeInforme();
            configuración.GuardarConfiguración();

            ConfiguraciónDeModelo.CargarConfiguración();
            Archivo[] recientes = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PresupuestosRecientes.ToArray();
            // Order is preserved across save and load.
            Assert.Equal(new[] { existente, ausente }, recientes.Select(archivo => archivo.Ruta));
            // NoAccesible and Fecha are filled during loading from the file system, not saved: the
            // existing file gets a real date, the missing one is flagged.
            Assert.False(recientes[0].NoAccesible);
            Assert.NotEqual(DateTime.MinValue, recientes[0].Fecha);
            Assert.True(recientes[1].NoAccesible);

            // The command is given a new Archivo with the same Ruta, so removal matches by path,
            // not by reference.
            new VistaModeloBase().EliminarDocumentoDeArchivosRecientes.Execute(new Archivo { Ruta = ausente });
            // Reloading shows the removal was persisted, not only applied in memory.
            ConfiguraciónDeModelo.CargarConfiguración();
            Assert.Equal(existente, Assert.Single(ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.PresupuestosRecientes).Ruta);
        }

        [Fact]
        public void SinAutorizaciónDeUso_LosDocumentosQuedanVacíosYLosComandosNoTienenSobreQuéActuar()
        {
            Arrancar();
            var vistaModelo = new VistaModeloBase();
            vistaModelo.NuevoDocumento.Execute(Path.Combine(carpeta, "Uno.mba"));
            vistaModelo.NuevoDocumento.Execute(Path.Combine(carpeta, "Dos.mba"));
            Documento primero = vistaModelo.DocumentosAbiertos[0], segundo = vistaModelo.DocumentosAbiertos[1];
            // Each new document becomes the active one, so the second is active.
            Assert.Same(segundo, vistaModelo.DocumentoActivo);

            // El documento rehusado no tiene historial de deshacer, ni descomposición raíz, ni nada que guardar.
            Assert.Null(segundo.DeshacerRehacer);
            // With no undo history, the undo command throws; the test pins this exception type.
            Assert.Throws<NullReferenceException>(() => vistaModelo.DeshacerOperaciones.Execute(null));
            Assert.Throws<ArgumentNullException>(() => vistaModelo.AñadirConcepto.Execute(null));
            string copia = Path.Combine(carpeta, "Copia.mba");
            // Saving as fails and, as the next assertion checks, leaves no partial file behind.
            Assert.ThrowsAny<Exception>(() => vistaModelo.GuardarDocumentoComo.Execute(copia));
            Assert.False(File.Exists(copia));

            // Un .mba tampoco se abre: su versión se lee con patrones ocultos.
            string mba = Path.Combine(carpeta, "Obra.mba");
            Assert.True("{\"NúmeroDeVersión\":\"23.0.0.0\"}".GuardarComoMatrizBinariaEnArchivo(new Uri(mba), false));
            using var error = new ManualResetEventSlim();
            // error.Set is the failure callback; waiting up to 30 seconds for it confirms the
            // asynchronous load reported failure instead of hanging.
            vistaModelo.CargarDocumentoAsíncronamente(mba, error.Set);
            Assert.True(error.Wait(TimeSpan.FromSeconds(30)));
            // The failed load adds no third document.
            Assert.Equal(2, vistaModelo.DocumentosAbiertos.Count);

            // Cerrar activa el último de los que quedan; sin ninguno, los comandos no hacen nada.
            vistaModelo.CerrarDocumento.Execute(null);
            Assert.Same(primero, vistaModelo.DocumentoActivo);
            vistaModelo.CerrarDocumento.Execute(primero);
            Assert.False(vistaModelo.HayUnDocumentoActivo);
            // With no active document, every listed command run with null must return without
            // throwing.
            foreach (var comando in new[] { vistaModelo.GuardarDocumento, vistaModelo.DeshacerOperaciones, vistaModelo.RehacerOperaciones, vistaModelo.AñadirConcepto, vistaModelo.DuplicarConcepto, vistaModelo.PurgarDescomposicionesSinRendimiento, vistaModelo.AlternarEstadoDeBloqueo, vistaModelo.AñadirCódigo, vistaModelo.AñadirRótuloDeCódigos, vistaModelo.AñadirPrecio, vistaModelo.EliminarPrecio, vistaModelo.DuplicarPrecios, vistaModelo.AñadirInformaciónTécnica, vistaModelo.AñadirClave, vistaModelo.AñadirTipoDePliego, vistaModelo.AñadirImagenAConcepto, vistaModelo.AñadirLíneaDeMediciónManual, vistaModelo.AñadirLíneaParamétrica, vistaModelo.AñadirEntidad, vistaModelo.AñadirFilial, vistaModelo.CopiarAlPortapapeles, vistaModelo.CortarAlPortapapeles, vistaModelo.CopiadoInteligente, vistaModelo.VaciarPortapapeles, vistaModelo.PegarDesdePortapapeles })
                comando.Execute(null);
            Assert.Empty(vistaModelo.DocumentosAbiertos);
        }

        [Fact]
        public void Códigos_SeLimpianDeCaracteresNoPermitidosYLosVálidosQuedanIguales()
        {
            Assert.Equal("U01", Código.ReemplazarCaracteresInválidos("U01"));
            // A space and a parenthesis each become an underscore.
            Assert.Equal("a_b_c", Código.ReemplazarCaracteresInválidos("a b(c"));
            // Accented letters map to their plain forms: "Ñ" to "N" and "ú" to "u", and the space
            // to an underscore.
            Assert.Equal("Nandu_2", Código.ReemplazarCaracteresInválidos("Ñandú 2"));
            // Here ".", "/" and "#" are removed outright rather than replaced.
            Assert.Equal("C01B", Código.ReemplazarCaracteresInválidos("C.01/B#"));
        }

        [Fact]
        public void Clave_SinValorSeClonaSinFallar()
        {
            Assert.Null(new Clave().Clonar().Valor);
        }

        [Fact]
        public void Parámetro_DeUnaLíneaConVariosGruposTomaCadaGrupoComoValor()
        {
            // With three brace groups, the first becomes the definition and each later group
            // becomes one alphabetic value, so "ANCHO" defines and "60 cm" and "80 cm" are the
            // values.
            Variable parámetro = new Variable('A', new SentenciaParamétrica("{ANCHO}{60 cm}{80 cm}", new LíneaParamétrica[0], false));
            Assert.Equal("ANCHO", parámetro.Definición);
            Assert.Equal(new[] { "60 cm", "80 cm" }, parámetro.ValoresAlfabéticos);
        }

        [Fact]
        public void RutaDeBancoDePrecios_LasDosRutasSeExcluyenYLaConfiguraciónEsElÚltimoAncestro()
        {
            ConfiguraciónDeModelo configuración = ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración;
            string banco = Path.Combine(carpeta, "Banco.bc3");
            configuración.RutaDeBancoDePrecios = banco;
            configuración.UtilizarRutaDeCapítulos = true;
            configuración.UtilizarRutaDeBancoDePrecios = true;
            // Enabling the price-bank route turns the chapter route off, so the two flags cannot
            // both be true.
            Assert.False(configuración.UtilizarRutaDeCapítulos);
            // With no ancestor above it, the configuration itself is the last ancestor that has
            // the property active.
            Assert.Same(configuración, configuración.ObtenerÚltimoAncestroConPropiedadActivada(nameof(ConfiguraciónDeModelo.UtilizarRutaDeBancoDePrecios), true));
            Assert.Null(configuración.ObtenerÚltimoAncestroConPropiedadActivada(nameof(ConfiguraciónDeModelo.UtilizarRutaDeCapítulos), true));
            Assert.Equal(banco, configuración.ObtenerRutaDeBancoDePreciosDeAncestroRecursivamente());

            // La ruta se guarda con la configuración.
            configuración.GuardarPlantillasDeInforme();
            // Only GuardarPlantillasDeInforme is called before reloading, yet the route is
            // expected to come back from disk.
            ConfiguraciónDeModelo.CargarConfiguración();
            Assert.Equal(banco, ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.RutaDeBancoDePrecios);
        }

        [Fact]
        public void InformacionesTécnicas_AvisanAlAñadirQuitarYVaciar()
        {
            var informaciones = new ObjetoExpansible();
            int avisos = 0;
            // Each CollectionChanged raise counts one notice.
            informaciones.CollectionChanged += (_, _) => avisos++;
            informaciones.Add("Peso", 1m);
            Assert.True(informaciones.Remove("Peso"));
            informaciones.Clear();
            // Add, Remove and Clear each raise exactly one notification, giving 3.
            Assert.Equal(3, avisos);
        }

        [Fact]
        public void InformacionesTécnicas_UnMiembroDinámicoANuloSeLeeNulo()
        {
            dynamic informaciones = new ObjetoExpansible();
            informaciones.Peso = null;
            // Casting to object makes Assert.Null bind statically instead of through dynamic
            // dispatch.
            Assert.Null((object)informaciones.Peso);
        }

        [Fact]
        public void Certificaciones_NacenConLaImagenPorDefecto()
        {
            Assert.Equal("default", new Certificación().Imagen.OriginalString);
        }

        [Fact]
        public void Sentencias_RótuloCortoYDefiniciónDePrecioSeReconocen()
        {
            // These are the type codes the sentences must return. The letter before "=" changes
            // the code: "A1=2" gives 4 and "E1=2" gives 5.
            Assert.Equal(7, new SentenciaParamétrica("&A1", new LíneaParamétrica[0], false).TipoDeSentencia());
            Assert.Equal(4, new SentenciaParamétrica("A1=2", new LíneaParamétrica[0], false).TipoDeSentencia());
            Assert.Equal(5, new SentenciaParamétrica("E1=2", new LíneaParamétrica[0], false).TipoDeSentencia());
        }
    }
}
