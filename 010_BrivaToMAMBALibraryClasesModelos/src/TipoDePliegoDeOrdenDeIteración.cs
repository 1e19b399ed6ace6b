/*
 * Walks the pliego types listed in a Documento's general data and runs export orders against each
 * one that meets the iteration conditions. The ancestor is always read as a Documento, and the
 * collection is sorted and grouped by the base class before filtering. For each remaining type,
 * paragraph-insertion and nested-iteration orders receive the type as their source, and the type
 * is then recorded as processed. Nested iteration can only go down to pliego sections. A single
 * shared instance, built by the static constructor, holds the exportable properties of
 * TipoDePliego, found by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class TipoDePliegoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, Interfaces.IObjetoDeOrdenDeIteración
    {
        private static TipoDePliegoDeOrdenDeIteración instanciaÚnica;
        public static TipoDePliegoDeOrdenDeIteración InstanciaÚnica
        {
            get => instanciaÚnica;
            private set => instanciaÚnica = value;
        }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_TipoDePliego;

        /// <summary>
        /// SecciónDePliegoDeOrdenDeIteración.InstanciaÚnica is set by that type's own static
        /// constructor, which runs before this list reads it.
        /// </summary>
        public IEnumerable<Interfaces.IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<Interfaces.IObjetoDeOrdenDeIteración>
        {
            SecciónDePliegoDeOrdenDeIteración.InstanciaÚnica
        };

        public bool PuedeContenerIteracionesAnidadas => true;

        public void ObtenerContenido(object ancestro, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // ToList takes a snapshot of the sorted, type-filtered list, so the loop works on a
            // fixed sequence.
            foreach (TipoDePliego tipoDePliego in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, (ancestro as Documento).DatosGenerales.TiposDePliego.Cast<object>().ToList()).OfType<TipoDePliego>().ToList())
            {
                if (CumpleCondiciones(condiciones, tipoDePliego))
                {
                    foreach (OrdenDeExportaciónBase orden in órdenes)
                    {
                        // Other order kinds are ignored, so only paragraphs and nested iterations
                        // can add content for a pliego type.
                        if (orden is OrdenDeInserciónDePárrafo ordenDeInserciónDePárrafo)
                            ordenDeInserciónDePárrafo.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, tipoDePliego);
                        else if (orden is OrdenDeIteración ordenDeIteraciónReferenciada)
                            ordenDeIteraciónReferenciada.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, tipoDePliego);
                    }

                    // Only types that passed the conditions are added to the shared set, and a
                    // type already present stays there once.
                    objetosProcesados.Add(tipoDePliego);
                }
            }
        }

        public override string ToString() => $"{Constantes.Encabezados.OrdenDeIteración}{Nombre}";

        static TipoDePliegoDeOrdenDeIteración()
        {
            InstanciaÚnica = new TipoDePliegoDeOrdenDeIteración();
        }

        private TipoDePliegoDeOrdenDeIteración()
        {
            #region Reflexión
            
            PropiedadesEnÁrbol = typeof(TipoDePliego).GetProperties().Where(cualquierPropiedad => Ayudantes.MétodosDeExtensión.EsUnaPropiedadDeExportación(cualquierPropiedad))
                                                                     .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos))
                                                                     .ToList();

            var hijos = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref hijos);

            Propiedades = hijos;

            #endregion
        }
    }
}
