/*
 * Acts as the single iteration source for a document's measurement rules when content is exported.
 * ObtenerContenido orders and groups the document's rules through the base class, skips rules that
 * fail the iteration conditions, and lets every export order append its content for each remaining
 * rule. Each rule handled this way is then recorded as processed. The constructor builds the
 * exportable property tree from the ReglaDeMedición type and flattens it with the base helper, and
 * the static constructor publishes the one instance.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ReglaDeMediciónDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        private static ReglaDeMediciónDeOrdenDeIteración instanciaÚnica;

        public static ReglaDeMediciónDeOrdenDeIteración InstanciaÚnica
        {
            get => instanciaÚnica;
            private set => instanciaÚnica = value;
        }

        public string Nombre
        {
            get => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ReglaDeMedición;
        }

        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada
        {
            // A new list is built on every read; it names three iteration objects that may be
            // nested inside this one.
            get => new List<IObjetoDeOrdenDeIteración> { ElementoBimDeOrdenDeIteración.InstanciaÚnica, CondiciónDeFiltroBimDeOrdenDeIteración.InstanciaÚnica, ConceptoVinculadoDeOrdenDeIteración.InstanciaÚnica };
        }

        public bool PuedeContenerIteracionesAnidadas
        {
            get => true;
        }

        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // Any starting object that is not a Documento produces no content and marks nothing as
            // processed.
            if (objetoInicial is Documento documento)
            {
                // OfType keeps only ReglaDeMedición items from the ordered and grouped result and
                // drops anything else the base method returns.
                foreach (var bim in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, documento.ReglasDeMedición.Cast<object>().ToList()).OfType<ReglaDeMedición>().ToList())
                {
                    if (!CumpleCondiciones(condiciones, bim))
                        continue;

                    // Every order appends to the same content list, in the order given, for the
                    // current rule.
                    foreach (var orden in órdenes)
                    {
                        orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, bim);
                    }
                    // A rule is marked processed only after passing the conditions and being
                    // handed to all orders; filtered-out rules are never added.
                    objetosProcesados.Add(bim);
                }
            }
        }

        public override string ToString()
        {
            return "Objeto a iterar: " + Nombre;
        }

        static ReglaDeMediciónDeOrdenDeIteración()
        {
            InstanciaÚnica = new ReglaDeMediciónDeOrdenDeIteración();
        }

        private ReglaDeMediciónDeOrdenDeIteración() : base()
        {
            // Only public properties of ReglaDeMedición that pass the export check become tree
            // nodes; they carry no values at this point.
            PropiedadesEnÁrbol = typeof(ReglaDeMedición).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();

            var ret = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref ret);

            Propiedades = ret;
        }
    }
}
