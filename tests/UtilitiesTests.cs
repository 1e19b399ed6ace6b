/*
 * Tests for the MAMBA utilities library: Spanish number-to-words conversion with and without a
 * currency, resource lookups, the file store, and HTTP downloads. The storage and download tests
 * use a unique Guid-based file name per run, so repeated or parallel runs do not collide. Both
 * tests delete what they create.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Utilities.Clases.Modelos;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using Servidores;
using Xunit;
using TipoDeDatos = BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento.AlmacenamientoMamba.TipoDeDatosAlmacén;

namespace BrivaTo.MAMBA.Tests
{
    public class UtilitiesTests
    {
        /// <summary>
        /// Each value arrives as double and is cast to decimal. The 21 cases check the apocopated
        /// "veintiún" before mil, millones and billones, while 31000 keeps "un" after "treinta y".
        /// </summary>
        [Theory]
        [InlineData(7, "siete")]
        [InlineData(16, "dieciseis")]
        [InlineData(45, "cuarenta y cinco")]
        [InlineData(250, "doscientos cincuenta")]
        [InlineData(3500, "tres mil quinientos")]
        [InlineData(-1234.56, "menos mil doscientos treinta y cuatro, cincuenta y seis")]
        [InlineData(21000, "veintiún mil")]
        [InlineData(31000, "treinta y un mil")]
        [InlineData(21021000, "veintiún millones veintiún mil")]
        [InlineData(21000000000000, "veintiún billones")]
        public void APalabrasEscribeElImporteEnCastellano(double valor, string esperado)
        {
            Assert.Equal(esperado, ((decimal)valor).APalabras());
        }

        [Fact]
        public void APalabrasConDivisaAcortaUnoYEligeSingularOPlural()
        {
            // With a currency the number is written "veintiun" without the accent, and a count of
            // one picks the singular unit (un céntimo) while other counts take the plural.
            Assert.Equal("veintiun euros, un céntimo", 21.01m.APalabras("Euro", "Euros", "Céntimo", "Céntimos"));
            Assert.Equal("dos euros, veinte céntimos", 2.2m.APalabras("Euro", "Euros", "Céntimo", "Céntimos"));
        }

        [Fact]
        public void LosRecursosOcultosLeenVacíoYLosDemásSuTexto()
        {
            // Expects the first resource to read as an empty string and the second as visible
            // text.
            Assert.Equal(string.Empty, Resources.MAMBAbcf_Atributos_Comentario_AutorDescripción);
            Assert.Equal("Datos general", Resources.MAMBAlibrary_Atributos_Certificación_ImporteDatosGeneralesCategoría);
        }

        [Fact]
        public void ElAlmacénDevuelveLoGuardadoAOtraInstancia()
        {
            string nombre = $"prueba-{Guid.NewGuid():N}.cfg";
            Assert.True(AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo(nombre, "configuración {ñ}", TipoDeDatos.Configuración));

            // The true argument lets Activator call a non-public constructor, giving a second
            // store beside the singleton to show that saved files are shared rather than held per
            // instance.
            var otra = (AlmacenamientoMamba)Activator.CreateInstance(typeof(AlmacenamientoMamba), true);
            try
            {
                Assert.True(otra.ExisteArchivo(nombre, TipoDeDatos.Configuración));
                Assert.Equal("configuración {ñ}", otra.ObtenerTextoDeArchivo(nombre, TipoDeDatos.Configuración));
                Assert.Contains(nombre, otra.NombresDeArchivosExistentesPorTipoDedatos(TipoDeDatos.Configuración));
            }
            finally
            {
                otra.EliminarArchivo(nombre, TipoDeDatos.Configuración);
            }
            // Deletion through the second instance must be visible to the singleton too.
            Assert.False(AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo(nombre, TipoDeDatos.Configuración));
        }

        [Fact]
        public async Task DescargaElModeloDelServidorYFallaSiNoEstá()
        {
            // Binding to port 0 lets the OS choose a free port, which is read and released so the
            // file server can take it.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();

            string carpeta = Directory.CreateTempSubdirectory().FullName;
            string nombre = $"modelo-{Guid.NewGuid():N}.ifc", contenido = "ISO-10303-21;\nEND-ISO-10303-21;\n";
            File.WriteAllText(Path.Combine(carpeta, nombre), contenido);
            long recibidos = 0;
            string dirección;
            using (var servidor = new ServidorDeArchivos(carpeta, puerto).Iniciar())
            {
                dirección = servidor.Dirección;
                string ruta = await OperacionesWeb.DescargarArchivoYCopiarARutaTemporal(new Uri(dirección + nombre), 8, (texto, actual, total, cancelable) => recibidos = actual, "descargando");
                Assert.Equal(contenido, File.ReadAllText(ruta));
                // The progress callback's last current value must equal the byte count; the
                // content is ASCII, so it matches the string length.
                Assert.Equal(contenido.Length, recibidos);
                File.Delete(ruta);
            }

            // The server has been disposed and this name was never written, so the download must
            // fail with WebException.
            await Assert.ThrowsAsync<WebException>(() => OperacionesWeb.DescargarArchivoYCopiarARutaTemporal(new Uri(dirección + "otro-" + nombre), 8, null, "descargando"));
            Directory.Delete(carpeta, true);
        }
    }
}
