/*
 * Provides the single shared iteration kind for the ConceptosVinculados of a ReglaDeMedición.
 * ObtenerContenido acts only when the starting object is a ReglaDeMedición: it orders and groups
 * the linked concepts through the base helper. For each concept that meets the conditions, it lets
 * every export order append content and then marks that concept as processed. The constructor
 * fills the property tree from ConceptoVinculado's exported properties and flattens it into
 * Propiedades.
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

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ConceptoVinculadoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Singleton

        private static ConceptoVinculadoDeOrdenDeIteración instanciaÚnica;

        public static ConceptoVinculadoDeOrdenDeIteración InstanciaÚnica
        {
            get => instanciaÚnica;
            private set => instanciaÚnica = value;
        }

        #endregion

        #region Propiedades - IObjetoDeOrdenDeIteración

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ConceptoVinculado;

        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>
        {
            CondiciónDeFiltroBimDeOrdenDeIteración.InstanciaÚnica
        };

        public bool PuedeContenerIteracionesAnidadas => false;

        #endregion

        #region Métodos

        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // Any other starting object, null included, leaves contenido and objetosProcesados
            // unchanged.
            if (objetoInicial is ReglaDeMedición)
            {
                ReglaDeMedición cualquierReglaDeMedición = objetoInicial as ReglaDeMedición;

                // The round trip through object lets the shared ordering helper handle any element
                // type; OfType then drops anything that is not a ConceptoVinculado.
                foreach (ConceptoVinculado cualquierConceptoVinculado in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualquierReglaDeMedición.ConceptosVinculados.Cast<object>().ToList()).OfType<ConceptoVinculado>().ToList())
                {
                    if (CumpleCondiciones(condiciones, cualquierConceptoVinculado))
                    {
                        foreach (OrdenDeExportaciónBase cualquierOrdenDeExportación in órdenes)
                        {
                            cualquierOrdenDeExportación.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, cualquierConceptoVinculado);
                        }

                        // Added only after all orders have run, and only for items that passed the
                        // conditions.
                        objetosProcesados.Add(cualquierConceptoVinculado);
                    }
                }
            }
        }

        public override string ToString() => @"/" + Nombre;

        #endregion

        #region Constructores

        /// <summary>
        /// The static constructor creates the singleton on first use of the type, and the private
        /// setter keeps other code from replacing it.
        /// </summary>
        static ConceptoVinculadoDeOrdenDeIteración()
        {
            InstanciaÚnica = new ConceptoVinculadoDeOrdenDeIteración();
        }

        private ConceptoVinculadoDeOrdenDeIteración()
        {
            // No TiposALosQuePertenece filter is applied here, so every exported property of
            // ConceptoVinculado is kept, each with a null value since no instance exists yet.
            PropiedadesEnÁrbol = typeof(ConceptoVinculado).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).ToList();

            List<PropiedadDeObjetoDeExportación> propiedadesDelTipo = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref propiedadesDelTipo);
            Propiedades = propiedadesDelTipo;
        }

        #endregion
    }
}
