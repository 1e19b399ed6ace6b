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
    /// Se encarga de manejar colecciones de <see cref="ResiduoDeExportación"/> clasificadas por <see cref="ResiduoDeConstrucciónYDemolición.Naturaleza"/> obteniendo de describe cómo generar de texto.
    /// </summary>
    public class NaturalezaDeResiduoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Campos

        /// <summary>
        /// Obtiene la única instancia válida de este tipo de objeto de orden de iteración.
        /// </summary>
        public static NaturalezaDeResiduoDeOrdenDeIteración InstanciaÚnica { get; private set; }

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// Obtiene el nombre de este objeto de orden de iteración localizado en el idioma actual.
        /// </summary>
        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_NaturalezaDeResiduo;

        /// <summary>
        /// Obtiene una enumeración con los objetos de exportación que pueden contener o insertarse dentro de este.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración> { ConceptoDeOrdenDeIteración.InstanciaÚnica };

        /// <summary>
        /// Obtiene un valor booleano que indica si el objeto de exportación u orden de iteración puede contener iteraciones anidadas.
        /// </summary>
        public bool PuedeContenerIteracionesAnidadas => true;

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Obtiene el contenido correspondiente al objeto de este tipo enviado usando los criterios y orden enviados.
        /// </summary>
        /// <param name="ancestroInicial">El objeto inicial para establecer los datos base del contenido actual. Por ejemplo, un <see cref="ResiduoDeExportación"/>.</param>
        /// <param name="fuentePersonalizada">La fuente a usar en el texto obtenido.</param>
        /// <param name="condiciones">Las condiciones a cumplir por los objetos a exportar para ser parte del lote.</param>
        /// <param name="órdenes">La colección de órdenes de exportación a usar según el subobjeto de iteración.</param>
        /// <param name="documentoEnProceso">El objeto documento utilizado como referencia para obtener los datos del contenido actual.</param>
        /// <param name="contenido">La referencia a la lista de elementos OpenXML a agregar para representar el contenido inicial.</param>
        /// <param name="objetosProcesados">La referencia a la colección de objetos que han sido procesados hasta ahora.</param>
        /// <param name="ordenDeIteración">El orden de iteración que representa este elemento.</param>
        public void ObtenerContenido(object ancestroInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // Only a Documento ancestor produces content; any other ancestor type leaves the
            // content and the processed set untouched.
            if (ancestroInicial is Documento UnDocumento)
            {
                // The grouping by nature is computed lazily, on first use only, and is reused on
                // later calls.
                if (UnDocumento.ResiduosDeConstrucciónYDemoliciónPorNaturaleza == null)
                {
                    UnDocumento.CalcularResiduosDeExportación();
                }

                // Groups are sorted and grouped by the iteration order first, and only then
                // filtered by the conditions, so the filter never changes the order of the output.
                // Results that are not ResiduoDeExportación are silently dropped by OfType.
                foreach (ResiduoDeExportación UnResiduoAProcesar in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, UnDocumento.ResiduosDeConstrucciónYDemoliciónPorNaturaleza.Cast<Object>().ToList()).OfType<ResiduoDeExportación>().ToList())
                {
                    if (CumpleCondiciones(condiciones, UnResiduoAProcesar))
                    {
                        foreach (OrdenDeExportaciónBase UnaOrden in órdenes)
                        {
                            // Paragraph insertion orders and nested iteration orders run at this
                            // level; any other kind of order passed in is skipped for each waste group.
                            if (UnaOrden is OrdenDeInserciónDePárrafo || UnaOrden is OrdenDeIteración)
                            {
                                UnaOrden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, UnResiduoAProcesar);
                            }
                        }
                        // A group is recorded as processed only when it met the conditions, even
                        // if no order produced any content for it.
                        objetosProcesados.Add(UnResiduoAProcesar);
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene la representación en cadena de este objeto.
        /// </summary>
        /// <returns>Una cadena que representa a la instancia actual.</returns>
        public override string ToString() => "$Carpeta$" + Nombre;

        #endregion Métodos

        #region Constructores estáticos

        /// <summary>
        /// Establece la única instancia válida de este tipo de objeto de orden de iteración.
        /// </summary>
        static NaturalezaDeResiduoDeOrdenDeIteración()
        {
            // Runs once per type, so every caller shares this single instance and its precomputed
            // property lists.
            InstanciaÚnica = new NaturalezaDeResiduoDeOrdenDeIteración();
        }

        /// <summary>
        /// Oculta el comportamiento del constructor por omisión, evita otros desde fuera del tipo y establece su enumeración de propiedades disponibles.
        /// </summary>
        private NaturalezaDeResiduoDeOrdenDeIteración() : base()
        {
            // Only export properties that declare they belong to all iteration object types are
            // kept. This is narrower than the BIM level, which keeps every export property.
            PropiedadesEnÁrbol = typeof(ResiduoDeExportación).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)).ToList();
            List<PropiedadDeObjetoDeExportación> PropiedadesEstructuradas = new List<PropiedadDeObjetoDeExportación>();
            // Estructuración fills the list from PropiedadesEnÁrbol, so it must run after that
            // list has been assigned.
            ObtenerListadoPlanoDePropiedades(ref PropiedadesEstructuradas);
            Propiedades = PropiedadesEstructuradas;
        }

        #endregion Constructores estáticos
    }
}
