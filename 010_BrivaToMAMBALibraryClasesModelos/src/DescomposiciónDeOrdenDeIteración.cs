/*
 * Builds the one shared iteration object that walks decomposition entries (Descomposición) while
 * export orders write content into an OpenXML document. The static constructor creates it through
 * the private constructor. That constructor collects, by reflection, the exportable properties of
 * Descomposición that are tagged for this iteration type or for all types, then flattens them into
 * Propiedades. ObtenerContenido picks a collection from the ancestor, orders and groups it,
 * filters it by conditions, runs every export order per entry and records child concepts in the
 * caller's shared processed set, recursing when allowed. RecalcularPropiedades rebuilds both
 * property lists in place from a concrete instance.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
#pragma warning disable IDE1006 // Reglas de nomenclatura
    /// <summary>
    /// Clase que representa la distribución de alguno de los siguientes elementos: <br/>
    /// <list type="bullet">
    /// <item>
    /// Todos los <see cref="Descomposición"/> contenidos en una <see cref="Base.ConceptoBase"/>.
    /// </item>
    /// <item>
    /// Todos los <see cref="Descomposición"/> de todos los <see cref="Documento"/>.
    /// </item>
    /// </list>
    /// </summary>
    public class DescomposiciónDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region ATRIBUTOS

        /// <summary>
        /// The single instance, assigned once by the static constructor. RecalcularPropiedades
        /// mutates its lists in place, so every holder of this reference sees the rebuilt
        /// properties.
        /// </summary>
        public static DescomposiciónDeOrdenDeIteración InstanciaÚnica { get; private set; } = null;

        #endregion

        #region CONSTRUCTORES

        static DescomposiciónDeOrdenDeIteración()
        {
            InstanciaÚnica = new DescomposiciónDeOrdenDeIteración();
        }

        /// <summary>
        /// Crea una nueva instancia de la clase <see cref="DescomposiciónDeOrdenDeIteración"/>.
        /// Construye una lista con las propiedades anotadas con <see cref="DisponibilidadEnExportaciónAttribute"/> del
        /// objeto <see cref="Descomposición"/>.
        /// </summary>
        private DescomposiciónDeOrdenDeIteración()
        {
            PropiedadesEnÁrbol = typeof(Descomposición).GetProperties()
                .Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación())
                .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).Where(cualquierPropiedad =>
                    cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración
                        .Descomposición) ||
                    cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos))
                .ToList();
            // The base-class helper fills this list through ref, after PropiedadesEnÁrbol has been
            // assigned, and the filled list becomes Propiedades.
            List<PropiedadDeObjetoDeExportación> PropiedadesSeleccionablesDeObjetosAnidados =
                new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref PropiedadesSeleccionablesDeObjetosAnidados);
            Propiedades = PropiedadesSeleccionablesDeObjetosAnidados;
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Descomposición;
        
        /// <summary>
        /// Built anew on each read. The list includes this same instance, which is what allows a
        /// decomposition iteration nested inside another.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>{
               InstanciaÚnica,
               MediciónDeOrdenDeIteración.InstanciaÚnica,
               DocumentoAdjuntoDeOrdenDeIteración.InstanciaÚnica,
               ParDeDatosDeOrdenDeIteración.InstanciaÚnica
            };

        public bool PuedeContenerIteracionesAnidadas => true;

        public void ObtenerContenido(object ancestro, string fuentePersonalizada,
            IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes,
            MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido,
            ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // A Documento yields its root decomposition, a ConceptoDeExportación yields its base
            // concept's decomposition, and a Descomposición yields its child concept's
            // decomposition. Any other ancestor, or null, falls through the as cast to null, and
            // nothing is emitted.
            IList<Descomposición> iteraciónActual = ancestro is Documento documentoActual ? documentoActual.DescomposiciónRaiz
                    : ancestro is ConceptoDeExportación conceptoActual ? conceptoActual.ConceptoBase.Descomposición
                    : (ancestro as Descomposición)?.ConceptoHijo.Descomposición;
            if (iteraciónActual != null)
            {
                // The shared ordering helper works on objects. OfType restores the element type
                // and drops anything that is not a Descomposición.
                iteraciónActual = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, iteraciónActual.Cast<object>().ToList()).OfType<Descomposición>().ToList();
                foreach (Descomposición descomposiciónActual in iteraciónActual)
                {
                    if (CumpleCondiciones(condiciones, descomposiciónActual))
                    {
                        // Duplicates are detected by child concept, not by entry. Two entries
                        // pointing at the same ConceptoHijo emit once unless PermitirDuplicados is
                        // set. The set arrives by ref and is shared across recursion and other
                        // iteration types.
                        if (ordenDeIteración.PermitirDuplicados || !objetosProcesados.Contains(descomposiciónActual.ConceptoHijo))
                        {
                            foreach (OrdenDeExportaciónBase ordenActual in órdenes)
                            {
                                ordenActual.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada,
                                    descomposiciónActual);
                            }
                            // Runs even when duplicates are allowed. Re-adding an existing child
                            // concept leaves the HashSet unchanged.
                            objetosProcesados.Add(descomposiciónActual.ConceptoHijo);
                        }
                    }

                    // Recursion does not depend on the entry passing its conditions or being new,
                    // so descendants of a filtered-out or repeated entry can still be emitted.
                    // Passing the entry as ancestor selects its child concept's decomposition in
                    // the branch above.
                    if (ordenDeIteración.PermitirRecursividad)
                    {
                        ObtenerContenido(descomposiciónActual, fuentePersonalizada, condiciones, órdenes,
                            documentoEnProceso, ref contenido, ref objetosProcesados, ordenDeIteración);
                    }
                }
            }
        }

        /// <summary>
        /// Retorna una representación en cadena de caracteres del objeto de iteración de una orden.
        /// </summary>
        /// <returns>Una cadena que representa el objeto.</returns>
        public override string ToString()
        {
            return "Orden de iteración :: " + Nombre;
        }

        /// <summary>
        /// Only one instance exists, so it always rewrites InstanciaÚnica. TypeDescriptor reads the
        /// given object's descriptors, and each property is built with its current value rather
        /// than from the static type alone.
        /// </summary>
        public void RecalcularPropiedades(Descomposición nuevaInstancia)
        {
            // Clearing and refilling keeps the same list objects, so existing references to
            // PropiedadesEnÁrbol and Propiedades stay valid.
            InstanciaÚnica.PropiedadesEnÁrbol.Clear();
            InstanciaÚnica.PropiedadesEnÁrbol.AddRange(TypeDescriptor.GetProperties(nuevaInstancia).OfType<PropertyDescriptor>().Where((cualquierPropiedad) => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select((cualquierMiembro) => new PropiedadDeObjetoDeExportación(cualquierMiembro, cualquierMiembro.GetValue(nuevaInstancia))).Where(cualquierPropiedad =>
                    cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración
                        .Descomposición) ||
                    cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)));
            List<PropiedadDeObjetoDeExportación> PropiedadesSeleccionablesDeObjetosAnidados =
                new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref PropiedadesSeleccionablesDeObjetosAnidados);
            // Propiedades is cleared only after the flattened list has been computed from the
            // refreshed tree.
            InstanciaÚnica.Propiedades.Clear();
            InstanciaÚnica.Propiedades.AddRange(PropiedadesSeleccionablesDeObjetosAnidados);
        }

        #endregion

        #region MÉTODOS PRIVADOS

        #endregion

        #region MANEJADORES DE EVENTOS

        #endregion
    }
#pragma warning restore IDE1006 // Reglas de nomenclatura
}
