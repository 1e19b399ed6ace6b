/*
 * Walks the pliego sections of one concept and runs a set of export orders against each, so that
 * each section can add content to the Word document being built. The ancestor decides where the
 * sections come from: a Descomposición gives those of its child concept, and any other ancestor is
 * read as a ConceptoDeExportación and gives those of its base concept. The sections are sorted and
 * grouped by the base class, filtered by the iteration conditions, and fed in turn to each
 * paragraph-insertion or nested-iteration order. A single shared instance also holds the section's
 * exportable properties, found once by reflection.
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
    public class SecciónDePliegoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, Interfaces.IObjetoDeOrdenDeIteración
    {
        private static SecciónDePliegoDeOrdenDeIteración instanciaÚnica;
        public static SecciónDePliegoDeOrdenDeIteración InstanciaÚnica
        {
            get => instanciaÚnica;
            private set => instanciaÚnica = value;
        }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_SecciónDePliego;

        /// <summary>
        /// A new list is built on each read, so callers cannot change the set of allowed nested
        /// types; inside a section, only chapters and concepts can be iterated.
        /// </summary>
        public IEnumerable<Interfaces.IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<Interfaces.IObjetoDeOrdenDeIteración>
        {
            CapítuloDeOrdenDeIteración.InstanciaÚnica,
            ConceptoDeOrdenDeIteración.InstanciaÚnica
        };

        public bool PuedeContenerIteracionesAnidadas => true;

        public void ObtenerContenido(object ancestro, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // OfType drops any element of the sorted result that is not a SecciónDePliego, and
            // ToList fixes the sequence before the orders run.
            foreach (SecciónDePliego secciónDePliego in (ancestro is Descomposición descomposiciónSecundaria
                                                        ? OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, descomposiciónSecundaria.ConceptoHijo.SeccionesDePliego.Cast<object>().ToList()).OfType<SecciónDePliego>().ToList()
                                                        : OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, (ancestro as ConceptoDeExportación).ConceptoBase.SeccionesDePliego.Cast<object>().ToList()).OfType<SecciónDePliego>().ToList()))
            {
                if (CumpleCondiciones(condiciones, secciónDePliego))
                {
                    // Only paragraph-insertion and iteration orders are dispatched, each with the
                    // current section as its source object; any other kind of order is passed
                    // over.
                    foreach (OrdenDeExportaciónBase orden in órdenes)
                    {
                        if (orden is OrdenDeInserciónDePárrafo ordenDeInserciónDePárrafo)
                            ordenDeInserciónDePárrafo.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, secciónDePliego);
                        else if (orden is OrdenDeIteración ordenDeIteraciónReferenciada)
                            ordenDeIteraciónReferenciada.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, secciónDePliego);
                    }

                    // A section is recorded only after all its orders have run, and only if it met
                    // the conditions; the HashSet keeps a section once, even if it is reached
                    // again.
                    objetosProcesados.Add(secciónDePliego);
                }
            }
        }

        public override string ToString() => $"{Constantes.Encabezados.OrdenDeIteración}{Nombre}";

        /// <summary>
        /// The static constructor runs before the first use of the type, so InstanciaÚnica is set
        /// before any caller or nested-type list reads it.
        /// </summary>
        static SecciónDePliegoDeOrdenDeIteración()
        {
            InstanciaÚnica = new SecciónDePliegoDeOrdenDeIteración();
        }

        private SecciónDePliegoDeOrdenDeIteración()
        {
            #region Reflexión
            
            PropiedadesEnÁrbol = typeof(SecciónDePliego).GetProperties().Where(cualquierPropiedad => Ayudantes.MétodosDeExtensión.EsUnaPropiedadDeExportación(cualquierPropiedad))
                                                                        .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(Modelos.Constantes.TiposDeObjetoDeOrdenDeIteración.Todos))
                                                                        .ToList();

            var hijos = new List<PropiedadDeObjetoDeExportación>();
            // Flattens the property tree into hijos, which then becomes the flat Propiedades list.
            ObtenerListadoPlanoDePropiedades(ref hijos);

            Propiedades = hijos;

            #endregion
        }
    }
}
