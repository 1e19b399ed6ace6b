using System;
using System.Diagnostics;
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
    public class SharedTests : IDisposable
    {
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "SharedTests_" + Guid.NewGuid().ToString("N"));

        public SharedTests()
        {
            Directory.CreateDirectory(carpeta);
            // Como al arrancar la aplicación (Aplicación.Application_Startup).
            ConfiguraciónDeModelo.CargarConfiguración();
            ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración.AutorizaciónDeUso = "00000000-0000-0000-0000-000000000000";
        }

        public void Dispose() => Directory.Delete(carpeta, true);

        [Fact]
        public void NuevoDocumento_QuedaComoDocumentoActivo()
        {
            var vistaModelo = new VistaModeloBase();
            vistaModelo.NuevoDocumento.Execute(Path.Combine(carpeta, "Nuevo.mba"));

            Assert.Same(vistaModelo.DocumentosAbiertos.Single(), vistaModelo.DocumentoActivo);
            Assert.NotEmpty(vistaModelo.DocumentoActivo.DescomposiciónRaiz);
        }

        [Fact]
        public void AbrirBc3_AñadirConceptoYDeshacer()
        {
            string ruta = Path.Combine(carpeta, "Obra.bc3");
            File.WriteAllText(ruta, string.Join("\r\n",
                "~V|MAMBA|FIEBDC-3/2020|MAMBA|||ANSI||2||||",
                "~C|OBRA##||Obra de prueba|0|010125|0|",
                "~C|CAP01#||Capitulo uno|0|010125|0|",
                "~C|U01|m2|Unidad de obra|10|010125|0|",
                "~D|OBRA##|CAP01#\\1\\1\\|",
                "~D|CAP01#|U01\\1\\2\\|") + "\r\n");
            var vistaModelo = new VistaModeloBase();

            vistaModelo.AbrirDocumento.Execute(ruta);
            var reloj = Stopwatch.StartNew();
            while (vistaModelo.DocumentoActivo == null && reloj.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(100);

            Documento documento = vistaModelo.DocumentoActivo;
            Assert.NotNull(documento);
            Assert.Equal(ruta, documento.RutaDeDocumento);
            Assert.True(documento.Conceptos.Existe("U01"));

            Descomposición raíz = documento.DescomposiciónRaiz.First();
            int hijos = raíz.ConceptoHijo.Descomposición.Count;
            vistaModelo.AñadirConcepto.Execute(raíz);
            Assert.Equal(hijos + 1, raíz.ConceptoHijo.Descomposición.Count);

            vistaModelo.DeshacerOperaciones.Execute(null);
            Assert.Equal(hijos, raíz.ConceptoHijo.Descomposición.Count);
        }

        [Fact]
        public void ConfiguraciónDeVista_CargaDelArchivoOValoresPorDefecto()
        {
            string ruta = AlmacenamientoMamba.InstanciaÚnica.ObtenerRutaDeArchivo("SaveData/ConfiguraciónDeVista", AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración);
            Directory.CreateDirectory(Path.GetDirectoryName(ruta));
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

            configuración.CargarConfiguración();
            Assert.Equal(12d, configuración.TamañoDeFuente);
            Assert.True(configuración.NegritaEnCapítulos);
        }
    }
}
