/*
 * A singleton describes a loop over the works units beneath a Descomposición while a document is
 * exported. ObtenerContenido takes the child concept's decompositions that go from a chapter to a
 * non-chapter. It orders and groups them for the OrdenDeIteración and keeps those that meet the
 * conditions. For each one it runs the paragraph-insertion and iteration orders, which append
 * OpenXml elements to contenido, and then records the decomposition in objetosProcesados. The
 * private constructor builds PropiedadesEnÁrbol from the Descomposición type and then flattens it
 * into Propiedades. RecalcularPropiedades rebuilds both lists from a concrete instance and its
 * current values.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class UnidadDeObraDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region PROPIEDADES Y CAMPOS
        /// <summary>
        /// Instancia única (singleton) de esta clase
        /// </summary>
        public static UnidadDeObraDeOrdenDeIteración InstanciaÚnica { get; private set; }
        /// <summary>
        /// Nombre de la entidad sobre la que se itera (en el idioma actual)
        /// </summary>
        public string Nombre { get => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_UnidadDeObra; }
        /// <summary>
        /// Devuelve un listado con las entidades que se pueden usar para una iteración anidada dentro de esta iteración
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada
        {
            get
            {
                // A new list is built on each read, but its three items are the shared singleton
                // instances, so a loop nested here works on those same objects.
                return new List<IObjetoDeOrdenDeIteración>()
                {
                    DescomposiciónDeOrdenDeIteración.InstanciaÚnica,
                    MediciónDeOrdenDeIteración.InstanciaÚnica,
                    SecciónDePliegoDeOrdenDeIteración.InstanciaÚnica
                };
            }
        }
        /// <summary>
        /// Kept as true to match the three entities offered for nesting above.
        /// </summary>
        public bool PuedeContenerIteracionesAnidadas => true;
        #endregion
        #region MÉTODOS
        public void ObtenerContenido(object ancestro, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // If ancestro is not a Descomposición, the method adds nothing to contenido or
            // objetosProcesados.
            if (ancestro is Descomposición descomposición)
            {
                // Only links from a chapter to a non-chapter are kept. For example, if the child
                // concept has three decompositions, one chapter→chapter and two
                // chapter→non-chapter, only the two leaves are iterated.
                var cualesDescomponemos = descomposición.ConceptoHijo.Descomposición.Where(cualquierdescomposición => cualquierdescomposición.ConceptoPadre.EsCapítulo && !cualquierdescomposición.ConceptoHijo.EsCapítulo).ToList();
                // OfType casts the ordered result back to Descomposición and drops any element of
                // another type.
                cualesDescomponemos = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualesDescomponemos.Cast<object>().ToList()).OfType<Descomposición>().ToList();
                foreach (var cualquierDescomposición in cualesDescomponemos)
                {
                    // A decomposition that fails the conditions produces no content and is not
                    // marked as processed.
                    if (CumpleCondiciones(condiciones, cualquierDescomposición))
                    {
                        foreach (var cualquierOrdenDeExportación in órdenes)
                        {
                            // Only paragraph-insertion and iteration orders produce content here.
                            // Any other OrdenDeExportaciónBase subtype is skipped for this loop.
                            if (cualquierOrdenDeExportación is OrdenDeInserciónDePárrafo ordenDeInserciónDePárrafo)
                            {
                                cualquierOrdenDeExportación.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, cualquierDescomposición);
                            }
                            else if (cualquierOrdenDeExportación is OrdenDeIteración cualquierOrdenDeIteración)
                            {
                                // The current decomposition is handed to the nested order, so its
                                // own loop works within this works unit.
                                cualquierOrdenDeIteración.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, cualquierDescomposición);
                            }
                        }
                        // Because objetosProcesados is a HashSet, a decomposition reached twice is
                        // stored only once.
                        objetosProcesados.Add(cualquierDescomposición);
                    }
                }
            }
        }

        /// <summary>
        /// The result is "Loop-" followed by the localized name from Resources, so the text changes
        /// with the current language.
        /// </summary>
        public override string ToString()
        {
            return "Loop-" + this.Nombre;
        }
        #endregion
        #region MIEMBROS ESTÁTICOS
        /// <summary>
        /// Constructor de clase para poder tener el patrón Singleton
        /// </summary>
        static UnidadDeObraDeOrdenDeIteración()
        {
            // The static constructor runs once, before the first use of the class, so
            // InstanciaÚnica is set before anyone reads it.
            InstanciaÚnica = new UnidadDeObraDeOrdenDeIteración();
        }
        #endregion
        #region MIEMBROS DE INSTANCIA
        /// <summary>
        /// Constructor de clase para poder tener el patrón Singleton
        /// </summary>
        private UnidadDeObraDeOrdenDeIteración()
        {
            this.PropiedadesEnÁrbol = typeof(Descomposición).GetProperties().
                Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).
                Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).
                Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Descomposición) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)).
                ToList();
            var nuevasPropiedades = new List<PropiedadDeObjetoDeExportación>();
            // Same order as above: the tree is built first because ObtenerListadoPlanoDePropiedades derives the flat list
            // from it.
            this.ObtenerListadoPlanoDePropiedades(ref nuevasPropiedades);
            this.Propiedades = nuevasPropiedades;
        }

        /// <summary>
        /// Unlike the constructor, this reads TypeDescriptor properties from a live instance. Each
        /// PropiedadDeObjetoDeExportación therefore carries that instance's current value from
        /// GetValue.
        /// </summary>
        public void RecalcularPropiedades(Descomposición nuevaInstancia)
        {
            InstanciaÚnica.PropiedadesEnÁrbol.Clear();
            InstanciaÚnica.PropiedadesEnÁrbol.AddRange(TypeDescriptor.GetProperties(nuevaInstancia).OfType<PropertyDescriptor>().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).
                Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, cualquierMiembro.GetValue(nuevaInstancia))).
                Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Descomposición) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)));
            var nuevasPropiedades = new List<PropiedadDeObjetoDeExportación>();
            // ObtenerListadoPlanoDePropiedades reads PropiedadesEnÁrbol, so the tree must be refilled before this call.
            this.ObtenerListadoPlanoDePropiedades(ref nuevasPropiedades);
            // Propiedades is cleared and refilled in place rather than replaced, so any code
            // holding a reference to this list sees the new contents.
            InstanciaÚnica.Propiedades.Clear();
            InstanciaÚnica.Propiedades.AddRange(nuevasPropiedades);
        }

        #endregion
    }
}
