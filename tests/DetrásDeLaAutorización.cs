using System;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using Xunit;

namespace BrivaTo.MAMBA.Tests
{
    /// <summary>
    /// Las pruebas que empiezan tras las comprobaciones de autorización de uso de Documento. Solo la llamada de la
    /// propia prueba pone los valores que comparan: "&lt;autorización de uso&gt;" mientras se construye un documento,
    /// "App" una vez construido (para que se vea su descomposición raíz), y al acabar, el GUID cero que pone el arranque.
    /// </summary>
    internal static class DetrásDeLaAutorización
    {
        public const string GuidCero = "00000000-0000-0000-0000-000000000000";

        private static ConfiguraciónDeModelo Configuración => ConfiguraciónDeModelo.InstanciaÚnicaDeConfiguración;

        /// <summary>
        /// Ejecuta la construcción con la autorización que piden los constructores y, al acabar, pone la de la descomposición raíz.
        /// </summary>
        public static T Construir<T>(Func<T> construcción)
        {
            Configuración.AutorizaciónDeUso = "<autorización de uso>";
            try
            {
                return construcción();
            }
            finally
            {
                Configuración.AutorizaciónDeUso = "App";
            }
        }

        /// <summary>
        /// NuevoDocumento de la vista-modelo, como lo llama el escritorio; devuelve el documento activo.
        /// </summary>
        public static Documento NuevoDocumento(VistaModeloBase vistaModelo, string ruta) => Construir(() =>
        {
            vistaModelo.NuevoDocumento.Execute(ruta);
            return vistaModelo.DocumentoActivo;
        });

        /// <summary>
        /// AbrirDocumento de la vista-modelo, que carga en segundo plano; espera a que el documento abierto pase a ser el activo
        /// (la carga lo añade a los abiertos y después lo activa).
        /// </summary>
        public static Documento AbrirDocumento(VistaModeloBase vistaModelo, string ruta) => Construir(() =>
        {
            int abiertos = vistaModelo.DocumentosAbiertos.Count;
            vistaModelo.AbrirDocumento.Execute(ruta);
            Assert.True(SpinWait.SpinUntil(() => vistaModelo.DocumentosAbiertos.Count > abiertos && vistaModelo.DocumentoActivo == vistaModelo.DocumentosAbiertos.Last(), TimeSpan.FromSeconds(30)), "No se abrió " + ruta);
            return vistaModelo.DocumentoActivo;
        });

        /// <summary>
        /// Deja el GUID cero que pone el arranque.
        /// </summary>
        public static void Restablecer() => Configuración.AutorizaciónDeUso = GuidCero;
    }
}
