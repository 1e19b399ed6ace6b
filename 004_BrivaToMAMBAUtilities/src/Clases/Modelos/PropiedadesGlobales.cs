using System;
using System.Threading.Tasks;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos
{
    /// <summary>
    /// Clase estática con propiedades útiles de configuración de herramientas del sistema.    
    /// </summary>
    public static class PropiedadesGlobales
    {
        #region ParámetrosParaleloDeTareasIndependientes

        /// <summary>
        /// Defaults to zero until something assigns it.
        /// </summary>
        private static int fValor;

        /// <summary>
        /// Número de núcleos (por encima) a partir del cual se usarán mecanismos paralelos de procesamiento de información usando la clase Parallel.
        /// </summary>
        public static int NúmeroMínimoDeCoresParalelismo
        {
            get { return fValor; }
            set { fValor = value; }
        }

        #endregion
        
        /// <summary>
        /// Off by default, so properties read through reflection keep their own types unless this
        /// is turned on.
        /// </summary>
        private static Boolean fIntentarConvertirParámetrosAValoresNuméricos = false;

        /// <summary>
        /// Permite indicar que se desea asignar una propiedad de objeto a un objeto de tipo double de forma dinámica (cuando hay objetos reflection)
        /// </summary>
        public static Boolean IntentarConvertirParámetrosAValoresNuméricos
        {
            get
            {
                return fIntentarConvertirParámetrosAValoresNuméricos;
            }
            set
            {
                fIntentarConvertirParámetrosAValoresNuméricos = value;
            }
        }

        /// <summary>
        /// Dirección del servidor web de cuya cabecera Date lee MétodosEstáticos.ObtenerHoraActual la hora actual (por defecto, el servidor de este equipo).
        /// </summary>
        public static string RutaDeHoraActual { get; set; } = "http://127.0.0.1:8282/";
    }
}
