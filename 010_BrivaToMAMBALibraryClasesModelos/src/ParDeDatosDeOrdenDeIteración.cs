/*
 * Builds document content for each technical-information data pair of a concept, as a leaf
 * iteration object. The static constructor builds one shared instance, which holds the exportable
 * properties of ParDeInformaciónTécnica. ObtenerContenido takes the pairs from the ancestor and
 * orders and groups them with the iteration order. It drops pairs that fail the conditions and
 * passes each remaining pair to the paragraph-insertion and nested iteration orders, which append
 * elements to the shared content list.
 */
#region Using directives

using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using Base = BrivaTo.MAMBA.Library.Clases.Base;

using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

#endregion

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ParDeDatosDeOrdenDeIteración : Base.ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Properties

        #region ComputedProperties

        /// <summary>
        /// Set once by the static constructor, and the instance constructor is private, so this is
        /// the only instance.
        /// </summary>
        public static ParDeDatosDeOrdenDeIteración InstanciaÚnica { get; private set; }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ParDeDatos;

        /// <summary>
        /// A new empty list is returned on each read, which fits PuedeContenerIteracionesAnidadas
        /// being false.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>();

        public bool PuedeContenerIteracionesAnidadas => false;

        #endregion


        #endregion

        #region Constructors

        static ParDeDatosDeOrdenDeIteración()
        {
            InstanciaÚnica = new ParDeDatosDeOrdenDeIteración();
        }

        private ParDeDatosDeOrdenDeIteración()
        {
            PropiedadesEnÁrbol = (from cualquierPropiedad in typeof(ParDeInformaciónTécnica).GetProperties()
                                          .Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación())
                                          .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null))
                                  where cualquierPropiedad.TiposALosQuePertenece.Contains(Constantes.TiposDeObjetoDeOrdenDeIteración.Todos)
                                  select cualquierPropiedad).ToList();

            // The tree is flattened into a fresh list passed by reference, and only then assigned
            // to Propiedades.
            var propiedadesParaSerjsonizadas = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref propiedadesParaSerjsonizadas);
            Propiedades = propiedadesParaSerjsonizadas;
        }

        #endregion

        #region Public Method

        public void ObtenerContenido(object ancestro, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<Base.OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            var cualquierDescomposición = ancestro as Descomposición;

            // The ancestor must be a Descomposición, whose child concept supplies the pairs, or
            // otherwise a ConceptoDeExportación, whose base concept supplies them. The pairs are
            // sorted and grouped per the iteration order before the conditions are applied.
            var pares = cualquierDescomposición != null
                ? OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualquierDescomposición.ConceptoHijo.ParesDeDatosDeInformaciónTécnica.Cast<object>().ToList()).OfType<ParDeInformaciónTécnica>().ToList()
                : OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, (ancestro as ConceptoDeExportación).ConceptoBase.ParesDeDatosDeInformaciónTécnica.Cast<object>().ToList()).OfType<ParDeInformaciónTécnica>().ToList();

            foreach (var par in pares)
            {
                if (!CumpleCondiciones(condiciones, par)) 
                    continue;

                foreach (var orden in órdenes)
                {
                    // Only paragraph-insertion and nested iteration orders produce content. Any
                    // other order type matches no case and is ignored.
                    switch (orden)
                    {
                        case OrdenDeInserciónDePárrafo ordenDeInserciónDePárrafo:
                            ordenDeInserciónDePárrafo.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, par);
                            break;
                        case OrdenDeIteración ordenDeIteraciónAnidada:
                            ordenDeIteraciónAnidada.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, par);
                            break;
                    }
                }

                // A pair is recorded only after all orders have run for it, so pairs that fail the
                // conditions are never added.
                objetosProcesados.Add(par);
            }
        }

        public override string ToString()
        {
            return Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Prefijo + Nombre;
        }


        #endregion
    }
}
