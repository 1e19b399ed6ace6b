using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using BrivaTo.MAMBA.Geoutility;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos;
using BrivaTo.MAMBA.Geoutility.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using Servidores;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    public class GeoutilityTests
    {
        /// <summary>
        /// Every Ubicación built from coordinates looks up its address at once, so the Nominatim stand-in
        /// starts when the test assembly loads (on a free port) and the code's address points at it.
        /// </summary>
        [ModuleInitializer]
        internal static void IniciarNominatimLocal()
        {
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            Nominatim.DirecciónBase = new ServidorNominatim(puerto).Iniciar().Dirección;
        }

        /// <summary>The address arrives asynchronously; the house number is written after the other fields but Empresa.</summary>
        private static async Task EsperarDirección(Ubicación ubicación, int númeroEsperado)
        {
            for (int i = 0; i < 400 && ubicación.NúmeroDePolicía != númeroEsperado; i++) await Task.Delay(25);
            Assert.Equal(númeroEsperado, ubicación.NúmeroDePolicía);
        }

        // Expected UTM values worked out apart with Krüger's series (n to the 6th power).
        [Fact]
        public async Task UbicaciónDesdeCoordenadas_CalculaUTMYSuDirección()
        {
            var sol = new Ubicación(40.4168, -3.7038);
            Assert.Equal((30, 'T'), (sol.Huso, sol.Banda));
            Assert.Equal(440290.458, sol.CoordenadaX, 0.01);
            Assert.Equal(4474257.382, sol.CoordenadaY, 0.01);

            await EsperarDirección(sol, 1);
            Assert.Equal(("Puerta del Sol", "Madrid", "28013", "Comunidad de Madrid", "España"), (sol.Calle, sol.Ciudad, sol.CódigoPostal, sol.ComunidadAutónoma, sol.País));
        }

        [Fact]
        public void ConversionesEntreDatumsYHusos()
        {
            var ed50 = new Ubicación(40.4168, -3.7038, NombresDeDatum.ED50);
            Assert.Equal(440287.752, ed50.CoordenadaX, 0.01);
            Assert.Equal(4474334.615, ed50.CoordenadaY, 0.01);

            var desdeUTM = new Ubicación(440290.458, 4474257.382, 0, 30);
            Assert.Equal(40.4168, desdeUTM.Latitud, 1e-7);
            Assert.Equal(-3.7038, desdeUTM.Longitud, 1e-7);

            // South of the equator: the same easting and northing in the next zone is 6° further east.
            var ciudadDelCabo = new Ubicación(-33.9249, 18.4241);
            Assert.Equal((34, 'H'), (ciudadDelCabo.Huso, ciudadDelCabo.Banda));
            Assert.Equal(261881.599, ciudadDelCabo.CoordenadaX, 0.05);
            Assert.Equal(6243182.355, ciudadDelCabo.CoordenadaY, 0.05);
            ciudadDelCabo.Huso = 35;
            Assert.Equal(-33.9249, ciudadDelCabo.Latitud, 1e-7);
            Assert.Equal(24.4241, ciudadDelCabo.Longitud, 1e-7);
        }

        [Fact]
        public void SinBuscarLaDirección_LasCoordenadasSeGuardanYSeConvierten()
        {
            var sol = new Ubicación(40.4168, -3.7038, calcularDirección: false);
            Assert.Equal((40.4168, -3.7038, 30), (sol.Latitud, sol.Longitud, sol.Huso));
            Assert.Equal(440290.458, sol.CoordenadaX, 0.01);

            var desdeUTM = new Ubicación(440290.458, 4474257.382, 0, 30, calcularDirección: false);
            Assert.Equal(40.4168, desdeUTM.Latitud, 1e-7);
            Assert.Equal(-3.7038, desdeUTM.Longitud, 1e-7);
            Assert.Null(desdeUTM.NombreCompleto);
        }

        [Fact]
        public void CopiaYRespaldo_ConservanLaCoordenadaZ()
        {
            var ubicación = new Ubicación(440290.458, 4474257.382, 0, 30, calcularDirección: false) { CoordenadaZ = 667 };
            Assert.Equal(667, ubicación.Clonar().CoordenadaZ);

            Ubicación respaldo = ubicación.RespaldoDeUbicación;
            ubicación.CoordenadaZ = 0;
            var notificadas = new List<string>();
            ubicación.PropertyChanged += (_, e) => notificadas.Add(e.PropertyName);
            ubicación.RespaldoDeUbicación = respaldo;
            Assert.Equal(667, ubicación.CoordenadaZ);
            Assert.Contains(nameof(Ubicación.CoordenadaZ), notificadas);
        }

        [Fact]
        public async Task Geocodificación_BuscaDireccionesYSinResultadoNoEncuentraNada()
        {
            var sol = Assert.Single(await Nominatim.ConsultarDirecciones("Puerta del Sol, Madrid"));
            Assert.Equal((40.4168, -3.7038), (sol.Latitud, sol.Longitud));
            Assert.StartsWith("1, Puerta del Sol, Sol, Centro, Madrid", sol.NombreCompleto);
            Assert.Empty(await Nominatim.ConsultarDirecciones("Calle que no existe"));

            var altaMar = new Ubicación(36.0, -20.0);
            await EsperarDirección(altaMar, -1);
            Assert.Equal(Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado, altaMar.Calle);
            Assert.Equal(Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado, altaMar.País);

            // With no server at the address the lookup fails, and the address is not found either.
            string dirección = Nominatim.DirecciónBase;
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            Nominatim.DirecciónBase = $"http://127.0.0.1:{((IPEndPoint)libre.LocalEndpoint).Port}/";
            libre.Stop();
            try
            {
                var sinRed = new Ubicación(40.4168, -3.7038);
                await EsperarDirección(sinRed, -1);
                Assert.Equal(Resources.MAMBAgeoutility_General_Ubicación_NoEncontrado, sinRed.Calle);
            }
            finally
            {
                Nominatim.DirecciónBase = dirección;
            }
        }
    }
}
