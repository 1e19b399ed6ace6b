using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Se encarga de manejar colecciones de <see cref="ElementoBim"/> clasificados por <see cref="MetadatosDeModeloBim.ModelosPorElémento"/> y niveles obteniendo de describe cómo generar de texto.
    /// </summary>
    public class NivelBimDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Campos

        /// <summary>
        /// Obtiene la única instancia válida de este tipo de objeto de orden de iteración.
        /// </summary>
        public static NivelBimDeOrdenDeIteración InstanciaÚnica { get; private set; }

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// Obtiene el nombre de este objeto de orden de iteración localizado en el idioma actual.
        /// </summary>
        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_NivelBim;

        /// <summary>
        /// Obtiene una enumeración con los objetos de exportación que pueden contener o insertarse dentro de este.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración> { EspacioBimDeOrdenDeIteración.InstanciaÚnica, ElementoBimDeOrdenDeIteración.InstanciaÚnica };

        /// <summary>
        /// Obtiene un valor booleano que indica si el objeto de exportación u orden de iteración puede contener iteraciones anidadas.
        /// </summary>
        public bool PuedeContenerIteracionesAnidadas => true;

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Obtiene el contenido correspondiente al objeto de este tipo enviado usando los criterios y orden enviados.
        /// </summary>
        /// <param name="objetoInicial">El objeto inicial para establecer los datos base del contenido actual. Por ejemplo, un <see cref="MetadatosDeModeloBim"/>.</param>
        /// <param name="fuentePersonalizada">La fuente a usar en el texto obtenido.</param>
        /// <param name="condiciones">Las condiciones a cumplir por los objetos a exportar para ser parte del lote.</param>
        /// <param name="órdenes">La colección de órdenes de exportación a usar según el subobjeto de iteración.</param>
        /// <param name="documentoEnProceso">El objeto documento utilizado como referencia para obtener los datos del contenido actual.</param>
        /// <param name="contenido">La referencia a la lista de elementos OpenXML a agregar para representar el contenido inicial.</param>
        /// <param name="objetosProcesados">La referencia a la colección de objetos que han sido procesados hasta ahora.</param>
        /// <param name="ordenDeIteración">El orden de iteración que representa este elemento.</param>
        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // Content is produced only when the initial object is a MetadatosDeModeloBim; any
            // other object yields nothing.
            if (objetoInicial is MetadatosDeModeloBim UnMetadatoDeModeloBim)
            {
                // Elements are drawn from the document's store for the model's levels, then sorted
                // and grouped before the conditions are applied. Entries that are not ElementoBim
                // are dropped by OfType.
                foreach (ElementoBim UnElementoBim in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, UnMetadatoDeModeloBim.Documento.AlmacénDeElementosBim.ObtenerElementos(UnMetadatoDeModeloBim.ObtenerNiveles()).Cast<Object>().ToList()).OfType<ElementoBim>().ToList())
                {
                    if (CumpleCondiciones(condiciones, UnElementoBim))
                    {
                        foreach (OrdenDeExportaciónBase UnaOrden in órdenes)
                        {
                            // Unlike the waste-nature iterator, every kind of order is run here,
                            // and each receives the current element as its ancestor for resolving
                            // values.
                            UnaOrden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, UnElementoBim);
                        }
                        // An element is added to the processed set only after all of its orders
                        // have run.
                        objetosProcesados.Add(UnElementoBim);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene la representación en cadena de este objeto.
        /// </summary>
        /// <returns>Una cadena que representa a la instancia actual.</returns>
        public override string ToString() => "$Todo$" + Nombre;

        #endregion Métodos

        #region Constructores estáticos

        /// <summary>
        /// Establece la única instancia válida de este tipo de objeto de orden de iteración.
        /// </summary>
        static NivelBimDeOrdenDeIteración()
        {
            // Single shared instance, created once when the type is first used.
            InstanciaÚnica = new NivelBimDeOrdenDeIteración();
        }

        /// <summary>
        /// Oculta el comportamiento del constructor por omisión, evita otros desde fuera del tipo y establece su enumeración de propiedades disponibles.
        /// </summary>
        private NivelBimDeOrdenDeIteración() : base()
        {
            // Every export property of ElementoBim is kept, with no filter on the iteration types
            // it belongs to.
            PropiedadesEnÁrbol = typeof(ElementoBim).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();
            List<PropiedadDeObjetoDeExportación> PropiedadesEstructuradas = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref PropiedadesEstructuradas);
            Propiedades = PropiedadesEstructuradas;
        }

        #endregion Constructores estáticos
    }
}
