using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Iterates the chapter decompositions of a Documento, or of the child concept of a
    /// Descomposición when recursing.
    /// </summary>
    public class CapítuloDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region [ Miembros ]
        /// <summary>
        /// Set once by the static constructor; the private instance constructor means no other
        /// instance can exist.
        /// </summary>
        private static CapítuloDeOrdenDeIteración _instanciaÚnica;
        #endregion

        #region [ Propiedades públicas ]

        /// <summary>
        /// Obtiene la única instancia de esta clase
        /// </summary>
        static public CapítuloDeOrdenDeIteración InstanciaÚnica
        {
            get { return _instanciaÚnica; }
            private set { _instanciaÚnica = value; }
        }

        /// <summary>
        /// Obtiene el nombre de este tipo de elemento
        /// </summary>
        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Capítulo;

        /// <summary>
        /// Obtiene una lista de tipos de objetos asociados a <see cref="Documento"/> disponibles para ser iterados de forma anidada.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>() {InstanciaÚnica, UnidadDeObraDeOrdenDeIteración.InstanciaÚnica, DescomposiciónDeOrdenDeIteración.InstanciaÚnica };

        /// <summary>
        /// Obtiene si este tipo de objetos permite iteraciones anidadas en su propio tipo o en cualquier otro tipo.
        /// </summary>

        public bool PuedeContenerIteracionesAnidadas => true;

        #endregion


        #region [ Métodos públicos ]

        /// <summary>
        /// Obtiene el contenido del documento y las órdenes asociadas a ella
        /// </summary>
        /// <param name="ancestro">Documento del que se pretende iterar el capítulo</param>
        /// <param name="fuentePersonalizada">Fuente personalizada utilizada en los párrafos</param>
        /// <param name="condiciones">Condiciones que han de cumplir los objetos a emplear en la inserción en el documento </param>
        /// <param name="órdenes">Órdenes de exportación a utilizar en la generación de la inserción del documento</param>
        /// <param name="documentoEnProceso">El documento en proceso</param>
        /// <param name="contenido">Contenido de la inserción</param>
        /// <param name="objetosProcesados">Lista de objetos procesados</param>
        /// <param name="ordenDeIteración">Orden de iteración que controla el objeto inicial</param>
        public void ObtenerContenido(object ancestro, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<DocumentFormat.OpenXml.OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // A Documento starts from its root chapter; anything else is cast to Descomposición,
            // so an argument of another type makes the cast return null and the next member access
            // throws.
            Concepto rootConcepts = ancestro is Documento documento ? documento.Conceptos.CapítuloRaiz : (ancestro as Descomposición).ConceptoHijo;

            //A continuación aplicamos el filtro sobre el tipo
            List<Descomposición> Capítulos = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, rootConcepts.Descomposición.Where(cualquierDescomposición => cualquierDescomposición.ConceptoHijo.EsCapítulo).Cast<object>().ToList()).OfType<Descomposición>().ToList();

            // Only decompositions whose child concept is a chapter remain, ordered and grouped by
            // the iteration order.
            foreach (Descomposición capítulo in Capítulos)
            {
                // Conditions are tested per chapter here, unlike the certification iterators, so
                // chapters are filtered one by one.
                if (CumpleCondiciones(condiciones, capítulo))
                {
                    // Orders run in their given sequence, so paragraphs and nested iterations
                    // interleave in the document as listed.
                    foreach (OrdenDeExportaciónBase orden in órdenes)
                    {
                        if (orden is OrdenDeInserciónDePárrafo)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, capítulo);
                        else if (orden as OrdenDeIteración is OrdenDeIteración ordenAnidada)
                            ordenAnidada.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, capítulo);
                    }
                    // A chapter is recorded as processed only when it passed the conditions.
                    objetosProcesados.Add(capítulo);
                }

                // Recursion happens even for chapters that failed the conditions, so their
                // sub-chapters can still be emitted; it stops where a concept has no chapter
                // decompositions.
                if (ordenDeIteración.PermitirRecursividad)
                {
                    // The same conditions, orders and iteration order apply at every depth, and
                    // sub-chapter content follows the parent's content in the list.
                    ObtenerContenido(capítulo, fuentePersonalizada, condiciones, órdenes, documentoEnProceso, ref contenido, ref objetosProcesados, ordenDeIteración);
                }
            }
        }

        /// <summary>
        /// Alternativa a la función toString que nos ofrece el texto en el idioma del programa
        /// </summary>
        public override string ToString()
        {
            return $@"- {Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_00_Todos}: {Nombre}";
        }

        /// <summary>
        /// Recalcula las propiedades que han de estar disponibles para el uso de las condiciones del filtro
        /// </summary>
        public void RecalcularPropiedades(Descomposición nuevaInstancia)
        {
            // The tree is rebuilt from the given instance's runtime descriptors and values,
            // replacing the type-based list set by the constructor.
            PropiedadesEnÁrbol.Clear();

            //Cargamos las propiedades iterables
            PropiedadesEnÁrbol.AddRange(TypeDescriptor.GetProperties(nuevaInstancia).OfType<PropertyDescriptor>().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, cualquierMiembro.GetValue(nuevaInstancia))).Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Capítulo) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)));

            //Se cargan las propiedades no iterables
            List<PropiedadDeObjetoDeExportación> lstPropety = new List<PropiedadDeObjetoDeExportación>();
            // Propiedades is cleared and refilled in place rather than reassigned, so existing
            // references to the list see the new contents.
            ObtenerListadoPlanoDePropiedades(ref lstPropety);
            Propiedades.Clear();
            Propiedades.AddRange(lstPropety);
        }
        #endregion
        #region [ Métodos estáticos privados ]

        /// <summary>
        /// Runs before first access to InstanciaÚnica, so the getter never returns null once the
        /// type is touched.
        /// </summary>
        static CapítuloDeOrdenDeIteración()
        {
            InstanciaÚnica = new CapítuloDeOrdenDeIteración();
        }

        #endregion

        #region [ Constructores ]

        /// <summary>
        /// Método privado para evitar que este objeto se use sin su referencia estática.
        /// </summary>
        private CapítuloDeOrdenDeIteración()
        {
            //Se cargan las propiedades iterables
            PropiedadesEnÁrbol = typeof(Descomposición).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Capítulo) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)).ToList();

            //Se cargan las propiedades no iterables
            List<PropiedadDeObjetoDeExportación> lstPropety = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref lstPropety);
            Propiedades = lstPropety;
        }

        #endregion


    }
}
