using System;
using System.Linq;
using System.Threading;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Shared.Clases.VistasModelo;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Eventos;
using BrivaTo.MAMBA.Utilities.Recursos;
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
        /// ImportarCertificaciónBc3 de la vista-modelo, que en una tarea construye el documento del archivo (con la autorización
        /// de los constructores) y después lee su descomposición raíz. Entre las dos, al acabar de leer el BC3, se publica
        /// GenerandoContenidoMultimedia: el manejador de la prueba, puesto solo durante la importación, pone entonces "App".
        /// Espera a que acaben las tareas del documento activo.
        /// </summary>
        public static void ImportarCertificación(VistaModeloBase vistaModelo, string ruta)
        {
            EventoDeObjetoModificado alAcabarDeLeer = (remitente, argumentos) =>
            {
                if (Equals(argumentos.NuevoValor, Resources.MAMBAlibrary_BarraDeEstado_Documento_GenerandoContenidoMultimedia))
                    Configuración.AutorizaciónDeUso = "App";
            };
            InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.EventoDeInformaciónDeProgresoActualizada += alAcabarDeLeer;
            try
            {
                Configuración.AutorizaciónDeUso = "<autorización de uso>";
                vistaModelo.ImportarCertificaciónBc3.Execute(ruta);
                Assert.True(SpinWait.SpinUntil(() => !InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.ColecciónDeTareas.Any(tarea => tarea.Documento == vistaModelo.DocumentoActivo), TimeSpan.FromSeconds(30)), "No acabó la importación de " + ruta);
            }
            finally
            {
                InformaciónDeProgreso.InstanciaÚnicaDeInformaciónDeProgreso.EventoDeInformaciónDeProgresoActualizada -= alAcabarDeLeer;
            }
        }

        /// <summary>
        /// Deja el GUID cero que pone el arranque.
        /// </summary>
        public static void Restablecer() => Configuración.AutorizaciónDeUso = GuidCero;
    }
}
