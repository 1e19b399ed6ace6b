/*
 * Provides the single shared iteration kind for the conditions of a BIM filter. ObtenerContenido
 * finds the filter either directly on an object implementing IContenedorDeFiltroBim or, for a
 * ConceptoVinculado, through MediciónDeConceptoVinculado.DeducciónDeHuecos. It orders and groups
 * the filter's conditions with the base helper. Every export order then appends content for each
 * condition that passes the iteration conditions, and that condition is added to
 * objetosProcesados. The constructor builds the property lists from CondiciónDeFiltroBim's
 * exported properties.
 */
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BrivaTo.MAMBA.Library.Clases.Base;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class CondiciónDeFiltroBimDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Singleton

        private static CondiciónDeFiltroBimDeOrdenDeIteración instanciaÚnica;

        public static CondiciónDeFiltroBimDeOrdenDeIteración InstanciaÚnica
        {
            get => instanciaÚnica;
            private set => instanciaÚnica = value;
        }

        #endregion

        #region Propiedades - IObjetoDeOrdenDeIteración

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_CondiciónDeFiltroBim;

        /// <summary>
        /// Built anew on each read; ValorDeParámetroDeOrdenDeIteración is the only kind offered for
        /// nesting.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>
        {
            ValorDeParámetroDeOrdenDeIteración.InstanciaÚnica
        };

        public bool PuedeContenerIteracionesAnidadas => true;

        #endregion
        #region Métodos

        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            List<CondiciónDeFiltroBim> colecciónPorEntidad;

            // The interface check comes first, so an object implementing IContenedorDeFiltroBim
            // uses its own FiltroBim even if it is also a ConceptoVinculado.
            if (objetoInicial is IContenedorDeFiltroBim)
            {
                IContenedorDeFiltroBim cualquierContenedorDeFiltroBim = objetoInicial as IContenedorDeFiltroBim;
                colecciónPorEntidad = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualquierContenedorDeFiltroBim.FiltroBim.Condiciones.Cast<object>().ToList()).OfType<CondiciónDeFiltroBim>().ToList();
            }
            else
            {
                ConceptoVinculado cualquierConceptoVinculado = objetoInicial as ConceptoVinculado;
                // For a ConceptoVinculado each link of
                // MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim must be non-null or a
                // NullReferenceException is thrown; any other input, null included, gives an empty
                // list and no output.
                colecciónPorEntidad = cualquierConceptoVinculado != null
                    ? OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualquierConceptoVinculado.MediciónDeConceptoVinculado.DeducciónDeHuecos.FiltroBim.Condiciones.Cast<object>().ToList()).OfType<CondiciónDeFiltroBim>().ToList()
                    : new List<CondiciónDeFiltroBim>();
            }

            foreach (CondiciónDeFiltroBim cualquierCondiciónDeFiltroBim in colecciónPorEntidad)
            {
                // Conditions that fail are neither exported nor marked; for a passing one the
                // orders run in sequence, each appending to the shared contenido passed by
                // reference.
                if (CumpleCondiciones(condiciones, cualquierCondiciónDeFiltroBim))
                {
                    foreach (OrdenDeExportaciónBase cualquierOrdenDeExportación in órdenes)
                    {
                        cualquierOrdenDeExportación.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, cualquierCondiciónDeFiltroBim);
                    }

                    // Recorded after its content is produced; the HashSet keeps one entry per
                    // condition object.
                    objetosProcesados.Add(cualquierCondiciónDeFiltroBim);
                }
            }
        }

        /// <summary>
        /// Gives a path-style label: a slash followed by the resource name.
        /// </summary>
        public override string ToString() => @"/" + Nombre;

        #endregion

        #region Constructores

        /// <summary>
        /// The static constructor creates the singleton when the type is first used, and the
        /// private setter prevents replacement from outside.
        /// </summary>
        static CondiciónDeFiltroBimDeOrdenDeIteración()
        {
            InstanciaÚnica = new CondiciónDeFiltroBimDeOrdenDeIteración();
        }

        private CondiciónDeFiltroBimDeOrdenDeIteración()
        {
            // Every exported property of CondiciónDeFiltroBim is kept without any
            // TiposALosQuePertenece filter, each with a null value; the tree is then flattened
            // into a new list assigned to Propiedades.
            PropiedadesEnÁrbol = typeof(CondiciónDeFiltroBim).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).ToList();

            List<PropiedadDeObjetoDeExportación> propiedadesDelTipo = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref propiedadesDelTipo);
            Propiedades = propiedadesDelTipo;
        }

        #endregion
    }
}
