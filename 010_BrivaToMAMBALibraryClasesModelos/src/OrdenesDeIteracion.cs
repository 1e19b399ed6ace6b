/*
 * Builds report content by iterating over BIM elements, entities or BIM spaces taken from a
 * starting object, with one singleton class per kind of object iterated. Each class's
 * ObtenerContenido picks its source collection from the runtime type of the starting object. It
 * passes the collection through the inherited ordering and grouping step and keeps only objects of
 * the expected type. For every object that meets the conditions, it runs each export order against
 * the shared content list and records the object in the processed set. Each constructor reads the
 * export properties of its model type by reflection and flattens them once into Propiedades.
 */
namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using BrivaTo.MAMBA.Library.Clases.Base;
    using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
    using ConcurrentCollections;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using BrivaTo.MAMBA.Utilities.Recursos;
    using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
    using BrivaTo.MAMBA.Interfaces;
    using BrivaTo.MAMBA.Interfaces.Clases.Modelos;
    using BrivaTo.MAMBA.Library.Interfaces;


    #region Sección de clases para iteraciones por favoritos

    /// <summary>
    /// Iterates over BIM elements that are not themselves entities, spaces or of the Otro
    /// hierarchy, so it offers no further nesting.
    /// </summary>
    public class ElementoBimDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        private static ElementoBimDeOrdenDeIteración _instanciaÚnica;
        /// <summary>
        /// Assigned once by the static constructor and never replaced, so every caller shares the
        /// same instance and its reflected property lists.
        /// </summary>
        public static ElementoBimDeOrdenDeIteración InstanciaÚnica
        {
            get => _instanciaÚnica;
            private set => _instanciaÚnica = value;
        }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ElementoBim;
        /// <summary>
        /// Returns a new empty list on each access, which matches PuedeContenerIteracionesAnidadas
        /// being false.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>();

        public bool PuedeContenerIteracionesAnidadas => false;
        /// <summary>
        /// A starting object that is not a measurement rule, a model or an element of the Entidad
        /// or Espacio hierarchy produces no calls at all. The content list and the processed set
        /// are left untouched in that case.
        /// </summary>
        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes,
            MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            if (objetoInicial is ReglaDeMedición regla)
            {
                // When the rule has no document, the empty set makes the loop below run zero times
                // instead of failing.
                var elementosResultantes = regla.Documento?.AlmacénDeElementosBim.ObtenerElementosPorRegla(regla) ?? new ConcurrentHashSet<ElementoBim>();
                // Ordering runs on the whole collection before the conditions are checked, so
                // filtered-out elements still take part in grouping.
                var elementosOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, elementosResultantes.Cast<object>().ToList());
                // Keeps only ElementoBim instances from the ordered result and drops any other
                // object it may hold, while keeping their relative order.
                var elementos = elementosOrdenados.OfType<ElementoBim>().ToList();

                // All orders run for one element before the next element starts. With elements A
                // and B and orders o1 and o2, the calls go A/o1, A/o2, B/o1, B/o2, which fixes
                // where each piece lands in contenido.
                foreach (var elemento in elementos)
                    if (CumpleCondiciones(condiciones, elemento))
                    {
                        foreach (var orden in órdenes)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elemento);

                        // An element is recorded only after it passes the conditions and its
                        // orders have run. Because the set is a HashSet, an element reached twice
                        // is stored once.
                        objetosProcesados.Add(elemento);
                    }
            }
            else if (objetoInicial is MetadatosDeModeloBim modeloBim)
            {
                // The model's elements are looked up in the document's store and then narrowed.
                // From three elements with hierarchies Entidad, Espacio and any other level except
                // Otro, only the third is iterated. This branch does not check Documento for null,
                // unlike the rule branch.
                var elementosResultantes = modeloBim.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim.ObtenerElementos()).Where(e => e.Jerarquía != TipoDeJerarquíaBim.Entidad && e.Jerarquía != TipoDeJerarquíaBim.Espacio && e.Jerarquía != TipoDeJerarquíaBim.Otro);
                var elementosOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, elementosResultantes.Cast<object>().ToList());
                var elementos = elementosOrdenados.OfType<ElementoBim>().ToList();

                foreach (var elemento in elementos)
                    if (CumpleCondiciones(condiciones, elemento))
                    {
                        foreach (var orden in órdenes)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elemento);

                        objetosProcesados.Add(elemento);
                    }
            }
            else if (objetoInicial is ElementoBim elementoBim)
            {
                // Entities and spaces both iterate their nested elements with the same exclusion
                // filter. An element of any other hierarchy yields nothing.
                if (elementoBim.Jerarquía == TipoDeJerarquíaBim.Entidad)
                {
                    var subelementosResultantes = elementoBim.ObtenerElementosAnidados().Where(e => e.Jerarquía != TipoDeJerarquíaBim.Entidad && e.Jerarquía != TipoDeJerarquíaBim.Espacio && e.Jerarquía != TipoDeJerarquíaBim.Otro);
                    var subelementosOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, subelementosResultantes.Cast<object>().ToList());
                    var subelementos = subelementosOrdenados.OfType<ElementoBim>().ToList();

                    foreach (var elemento in subelementos)
                        if (CumpleCondiciones(condiciones, elemento))
                        {
                            foreach (var orden in órdenes)
                                orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elemento);

                            objetosProcesados.Add(elemento);
                        }
                }

                // Kept as a separate if rather than else; an element has a single Jerarquía value,
                // so at most one of the two blocks runs.
                if (elementoBim.Jerarquía == TipoDeJerarquíaBim.Espacio)
                {
                    var subelementosResultantes = elementoBim.ObtenerElementosAnidados().Where(e => e.Jerarquía != TipoDeJerarquíaBim.Entidad && e.Jerarquía != TipoDeJerarquíaBim.Espacio && e.Jerarquía != TipoDeJerarquíaBim.Otro);
                    var subelementosOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, subelementosResultantes.Cast<object>().ToList());
                    var subelementos = subelementosOrdenados.OfType<ElementoBim>().ToList();

                    foreach (var elemento in subelementos)
                        if (CumpleCondiciones(condiciones, elemento))
                        {
                            foreach (var orden in órdenes)
                                orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elemento);

                            objetosProcesados.Add(elemento);
                        }
                }
            }
        }

        /// <summary>
        /// The static constructor creates the single instance before first access to any static
        /// member, and the private constructor blocks other instances.
        /// </summary>
        static ElementoBimDeOrdenDeIteración() => InstanciaÚnica = new ElementoBimDeOrdenDeIteración();
        private ElementoBimDeOrdenDeIteración()
        {
            // The tree holds one entry per public ElementoBim property that passes
            // EsUnaPropiedadDeExportación, each created with a null second argument.
            PropiedadesEnÁrbol = typeof(ElementoBim).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).ToList();
            var propiedades = new List<PropiedadDeObjetoDeExportación>();
            // The inherited method fills the list passed by ref from PropiedadesEnÁrbol, which
            // therefore has to be set first.
            ObtenerListadoPlanoDePropiedades(ref propiedades);
            Propiedades = propiedades;
        }

        /// <summary>
        /// Produces "Nombre: " followed by the localized name, since nameof yields the literal
        /// property name.
        /// </summary>
        public override string ToString() => nameof(Nombre) + ": " + this.Nombre;
    }
    /// <summary>
    /// Iterates over the entities of a document. It is the only class here that reads a model type
    /// other than ElementoBim.
    /// </summary>
    public class EntidadDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        private static EntidadDeOrdenDeIteración _instanciaÚnica;
        public static EntidadDeOrdenDeIteración InstanciaÚnica
        {
            get => _instanciaÚnica;
            private set => _instanciaÚnica = value;
        }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Entidad;
        /// <summary>
        /// A new list on each access, naming the subsidiary and concept iteration singletons as the
        /// allowed nested levels.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>() { FilialDeOrdenDeIteración.InstanciaÚnica, ConceptoDeOrdenDeIteración.InstanciaÚnica };

        public bool PuedeContenerIteracionesAnidadas => true;
        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // Only a Documento is accepted as the starting object; anything else appends no
            // content.
            if (objetoInicial is Documento documento)
            {
                var elementosResultantes = documento.Entidades;
                var elementosOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, elementosResultantes.Cast<object>().ToList());
                var elementos = elementosOrdenados.OfType<Entidad>().ToList();

                foreach (var elemento in elementos)
                    if (CumpleCondiciones(condiciones, elemento))
                    {
                        foreach (var orden in órdenes)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elemento);

                        objetosProcesados.Add(elemento);
                    }
            }
        }

        static EntidadDeOrdenDeIteración() => InstanciaÚnica = new EntidadDeOrdenDeIteración();
        private EntidadDeOrdenDeIteración()
        {
            // Reflects over Entidad, so the properties offered for conditions and ordering differ
            // from those of the two BIM classes.
            PropiedadesEnÁrbol = typeof(Entidad).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).ToList();
            var propiedades = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref propiedades);
            Propiedades = propiedades;
        }

        public override string ToString() => nameof(Nombre) + ": " + this.Nombre;
    }
    /// <summary>
    /// Iterates over BIM spaces, which are ElementoBim objects, so it reflects the same properties
    /// as the element class.
    /// </summary>
    public class EspacioBimDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        private static EspacioBimDeOrdenDeIteración _instanciaÚnica;
        public static EspacioBimDeOrdenDeIteración InstanciaÚnica
        {
            get => _instanciaÚnica;
            private set => _instanciaÚnica = value;
        }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_EspacioBim;
        /// <summary>
        /// Only elements can be nested inside a space. The singleton is read on each access, not
        /// during construction, so the two static initializers do not depend on each other.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>() { ElementoBimDeOrdenDeIteración.InstanciaÚnica };

        public bool PuedeContenerIteracionesAnidadas => true;
        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            if (objetoInicial is MetadatosDeModeloBim modeloBim)
            {
                // The model supplies its spaces, which are resolved to elements through the
                // document's store; Documento is not checked for null here.
                var elementosResultantes = modeloBim.Documento.AlmacénDeElementosBim.ObtenerElementos(modeloBim.ObtenerEspacios());
                var elementosOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, elementosResultantes.Cast<object>().ToList());
                var elementos = elementosOrdenados.OfType<ElementoBim>().ToList();

                foreach (var elemento in elementos)
                    if (CumpleCondiciones(condiciones, elemento))
                    {
                        foreach (var orden in órdenes)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elemento);

                        objetosProcesados.Add(elemento);
                    }
            }
            else if (objetoInicial is ElementoBim elementoBim && elementoBim.Jerarquía == TipoDeJerarquíaBim.Entidad)
            {
                // An entity's Espacios are iterated directly, with no hierarchy filter like the
                // one used in the element class.
                var elementosResultantes = elementoBim.Espacios;
                var elementosOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, elementosResultantes.Cast<object>().ToList());
                var elementos = elementosOrdenados.OfType<ElementoBim>().ToList();

                foreach (var elemento in elementos)
                    if (CumpleCondiciones(condiciones, elemento))
                    {
                        foreach (var orden in órdenes)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elemento);

                        objetosProcesados.Add(elemento);
                    }
            }
        }

        static EspacioBimDeOrdenDeIteración() => InstanciaÚnica = new EspacioBimDeOrdenDeIteración();
        private EspacioBimDeOrdenDeIteración()
        {
            // Same reflection as in the element class, so both classes end up with equivalent but
            // separately built property lists.
            PropiedadesEnÁrbol = typeof(ElementoBim).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).ToList();
            var propiedades = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref propiedades);
            Propiedades = propiedades;
        }

        public override string ToString() => nameof(Nombre) + ": " + this.Nombre;
    }


    #endregion
}
