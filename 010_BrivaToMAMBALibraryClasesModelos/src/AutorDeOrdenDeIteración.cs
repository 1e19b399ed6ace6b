using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Clase utilizada para definir órdenes de iteración de objetos Persona relacionados con objetos de tipo <see cref="Certificación"/>, ya
    /// sea de forma directa o anidada.
    /// </summary>
    public class AutorDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region [ Miembros ]

        /// <summary>
        /// Set once by the static constructor; the private instance constructor means no other
        /// instance can exist.
        /// </summary>
        private static AutorDeOrdenDeIteración _instanciaÚnica;

        #endregion

        #region [ Propiedades públicas ]

        /// <summary>
        /// Obtiene la única instancia de esta clase
        /// </summary>
        static public AutorDeOrdenDeIteración InstanciaÚnica
        {
            get { return _instanciaÚnica; }
            private set { _instanciaÚnica = value; }
        }

        /// <summary>
        /// Obtiene el nombre de este tipo de elemento
        /// </summary>
        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_AutorDeCertificación;

        /// <summary>
        /// Obtiene una lista de tipos de objetos asociados a <see cref="Certificación"/> disponibles para ser iterados de forma anidada.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>();

        /// <summary>
        /// Obtiene si este tipo de objetos permite iteraciones anidadas en su propio tipo o en cualquier otro tipo.
        /// </summary>
        public bool PuedeContenerIteracionesAnidadas => false;

        #endregion

        #region [ Métodos públicos ]

        /// <summary>
        /// Obtiene el contenido del documento y las órdenes asociadas a ella
        /// </summary>
        /// <param name="objetoInicial">Certificación del que se pretende iterar el autor</param>
        /// <param name="fuentePersonalizada">Fuente personalizada utilizada en los párrafos</param>
        /// <param name="condiciones">Condiciones que han de cumplir los objetos a emplear en la inserción en el documento </param>
        /// <param name="órdenes">Órdenes de exportación a utilizar en la generación de la inserción del documento</param>
        /// <param name="documentoEnProceso">El documento en proceso</param>
        /// <param name="contenido">Contenido de la inserción</param>
        /// <param name="objetosProcesados">Lista de objetos procesados</param>
        /// <param name="ordenDeIteración">Orden de iteración que controla el objeto inicial</param>
        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<DocumentFormat.OpenXml.OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // Any object that is not a Certificación yields no content and leaves
            // objetosProcesados unchanged.
            Certificación certificación = objetoInicial as Certificación;

            if (certificación != null)
            {
                // Authors are ordered and grouped as objects; OfType discards any element that is
                // not a Persona.
                List<Persona> autores = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, certificación.Autores.Cast<object>().ToList()).OfType<Persona>().ToList();

                foreach (Persona autor in autores)
                {
                    // The conditions are evaluated on each author individually.
                    if (CumpleCondiciones(condiciones, autor))
                    {
                        foreach (OrdenDeExportaciónBase orden in órdenes)
                        {
                            // Only paragraph orders are run, since this type declares no nested
                            // iterations.
                            if (orden is OrdenDeInserciónDePárrafo)
                                orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, autor);
                        }
                        // Authors skipped by the conditions are not added to the processed set.
                        objetosProcesados.Add(autor);
                    }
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

        #endregion
        #region [ Métodos estáticos privados ]

        /// <summary>
        /// Runs before first access to InstanciaÚnica, so the getter never returns null once the
        /// type is touched.
        /// </summary>
        static AutorDeOrdenDeIteración()
        {
            InstanciaÚnica = new AutorDeOrdenDeIteración();
        }

        #endregion

        #region [ Constructores ]

        /// <summary>
        /// Método privado para evitar que este objeto se use sin su referencia estática.
        /// </summary>
        private AutorDeOrdenDeIteración()
        {
            //Se cargan las propiedades iterables
            PropiedadesEnÁrbol = typeof(Persona).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();

            //Se cargan las propiedades no iterables
            List<PropiedadDeObjetoDeExportación> lstPropety = new List<PropiedadDeObjetoDeExportación>();
            // The non-iterable property list is built in a local and assigned whole.
            ObtenerListadoPlanoDePropiedades(ref lstPropety);
            Propiedades = lstPropety;
        }

        #endregion
    }
}
