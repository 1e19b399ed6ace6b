/*
 * Keeps one shared instance that exposes a document's exportable properties in two forms: as a
 * tree, and as a flat list derived from that tree. The private constructor builds both from the
 * class's property metadata with no document attached. RecalcularPropiedades attaches a document,
 * rebuilds the tree with current values read through TypeDescriptor, and re-flattens it. The
 * existing list objects are cleared and refilled rather than replaced, so references already held
 * to PropiedadesEnÁrbol or Propiedades see the new contents.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class PropiedadesDeDocumento
    {
        private static readonly PropiedadesDeDocumento instanciaÚnica;
        private Documento documento;
        private IList<PropiedadDeObjetoDeExportación> propiedadesEnÁrbol;
        private IList<PropiedadDeObjetoDeExportación> propiedades;

        public static PropiedadesDeDocumento InstanciaÚnica
        {
            get => instanciaÚnica;
        }

        [DisponibilidadEnExportación(Constantes.TipoDeValorMamba.Documento, Constantes.TiposDeObjetoDeOrdenDeIteración.Ninguno)]
        public Documento Documento
        {
            get => documento;
            private set => documento = value;
        }

        public IList<PropiedadDeObjetoDeExportación> PropiedadesEnÁrbol
        {
            get => propiedadesEnÁrbol;
            private set => propiedadesEnÁrbol = value;
        }

        public IList<PropiedadDeObjetoDeExportación> Propiedades
        {
            get => propiedades;
            private set => propiedades = value;
        }

        internal void ProcesarArbol(ref List<PropiedadDeObjetoDeExportación> ret)
        {
            var conHijas = PropiedadesEnÁrbol.Where(cualquierPropiedad => cualquierPropiedad.Propiedades.Any()).ToList();
            ret.AddRange(PropiedadesEnÁrbol.Where(cualquierPropiedad => !cualquierPropiedad.Propiedades.Any()).ToList());

            foreach (var cualquierPropiedad in conHijas)
            {
                cualquierPropiedad.ObtenerListadoPlanoDePropiedades(ref ret, Constantes.TiposDeObjetoDeOrdenDeIteración.Todos);
            }
        }

        public override string ToString()
        {
            return "PropiedadesDeDocumento: " + (Documento?.NombreDeDocumento ?? "Null");
        }

        /// <summary>
        /// Always works on the shared instance, whatever instance it is called on. The flat list
        /// depends on the tree, so the tree must be rebuilt before the flattening step.
        /// </summary>
        public void RecalcularPropiedades(Documento nuevaInstancia)
        {
            InstanciaÚnica.Documento = nuevaInstancia;

            InstanciaÚnica.PropiedadesEnÁrbol.Clear();
            // Unlike the constructor, each tree node here is created with the property's current
            // value on the shared instance, so it carries the newly assigned document.
            InstanciaÚnica.PropiedadesEnÁrbol.AddRange(TypeDescriptor.GetProperties(InstanciaÚnica).OfType<PropertyDescriptor>().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, cualquierMiembro.GetValue(InstanciaÚnica))).ToList());
            var ret = new List<PropiedadDeObjetoDeExportación>();
            ProcesarArbol(ref ret);

            InstanciaÚnica.Propiedades.Clear();
            InstanciaÚnica.Propiedades.AddRange(ret);
        }

        static PropiedadesDeDocumento()
        {
            instanciaÚnica = new PropiedadesDeDocumento();
        }

        /// <summary>
        /// PropiedadesEnÁrbol must be assigned before ProcesarArbol runs, because the flattening
        /// reads it. The tree nodes here are built from type metadata alone, with no values.
        /// </summary>
        private PropiedadesDeDocumento()
        {
            Documento = null;
            PropiedadesEnÁrbol = typeof(PropiedadesDeDocumento).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();
            
            var ret = new List<PropiedadDeObjetoDeExportación>();
            ProcesarArbol(ref ret);
            
            Propiedades = ret;
        }
    }
}
