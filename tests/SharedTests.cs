/*
 * Drives the shared view-model and the view configuration as the desktop would. Each instance
 * creates its own temporary folder and loads the model configuration singleton only if it is
 * absent. It then sets the usage authorization to the value startup uses. The Collection attribute
 * places these tests with TrabajosBimTests, so xUnit never runs them in parallel over the shared
 * singletons.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Comandos de la vista-modelo común tal como los llama el escritorio, y la configuración de vista.
    /// </summary>
    [Collection("Configuración de la aplicación")]
    public class SharedTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format keeps folders of concurrent or repeated runs apart.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "SharedTests_" + Guid.NewGuid().ToString("N"));

        public SharedTests()
        {
            Directory.CreateDirectory(carpeta);
            // Como al arrancar la aplicación (Aplicación.Application_Startup).
            if (ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración == null)
                ConfiguraciónDeModelo.CargarConfiguración();
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso = "00000000-0000-0000-0000-000000000000";
        }

        /// <summary>
        /// xUnit creates an instance per fact, so each fact's folder and the BC3 file in it are
        /// removed recursively afterwards.
        /// </summary>
        public void Dispose() => Directory.Delete(carpeta, true);

        [Fact]
        public void AbrirBc3_SinAutorizaciónDeUsoEjecutaLaAcciónDeError()
        {
            // A minimal FIEBDC-3 file: a header record, two concept records and one decomposition
            // of OBRA## into U01.
            string ruta = Path.Combine(carpeta, "Obra.bc3");
            File.WriteAllText(ruta, string.Join("\r\n",
                "~V|MAMBA|FIEBDC-3/2020|MAMBA|||ANSI||2||||",
                "~C|OBRA##||Obra de prueba|0|010125|0|",
                "~C|U01|m2|Unidad de obra|10|010125|0|",
                "~D|OBRA##|U01\\1\\2\\|") + "\r\n");
            var vistaModelo = new VistaModeloBase();
            using var error = new ManualResetEventSlim();

            // Loading is asynchronous; error.Set is the error action, so the wait below observes
            // it being called.
            vistaModelo.CargarDocumentoAsíncronamente(ruta, error.Set);

            Assert.True(error.Wait(TimeSpan.FromSeconds(30)));
            // A failed load neither activates nor lists any document.
            Assert.Null(vistaModelo.DocumentoActivo);
            Assert.Empty(vistaModelo.DocumentosAbiertos);
        }

        [Fact]
        public void ConfiguraciónDeVista_CargaDelArchivoOValoresPorDefecto()
        {
            // The path is taken before saving so the finally block can delete the file even if an
            // assertion fails.
            string ruta = AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo("SaveData/ConfiguraciónDeVista", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración);
            // The colour is stored as "A, R, G, B", matching FromArgb(255, 1, 2, 3).
            Assert.True(AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo("SaveData/ConfiguraciónDeVista", "{\"TamañoDeFuente\":20.0,\"NegritaEnCapítulos\":false,\"ColorDeFondoDeCapítulos\":\"255, 1, 2, 3\"}", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración));
            var configuración = ConfiguraciónDeVista.InstanciaÚnicaDeConfiguración;
            try
            {
                configuración.CargarConfiguración();
                Assert.Equal(20d, configuración.TamañoDeFuente);
                Assert.False(configuración.NegritaEnCapítulos);
                Assert.Equal(System.Drawing.Color.FromArgb(255, 1, 2, 3), configuración.ColorDeFondoDeCapítulos);
            }
            finally
            {
                File.Delete(ruta);
            }

            // With the file gone, reloading the same singleton replaces the loaded values with the
            // defaults of 12 and bold.
            configuración.CargarConfiguración();
            Assert.Equal(12d, configuración.TamañoDeFuente);
            Assert.True(configuración.NegritaEnCapítulos);
        }
    }
}
