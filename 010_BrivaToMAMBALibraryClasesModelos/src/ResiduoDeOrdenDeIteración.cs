using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Implementación del tipo de objeto de iteración para los residuos.
    /// </summary>
    public class ResiduoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Constructores

        /// <summary>
        /// Inicializa la instancia única de la clase ResiduoDeOrdenDeIteración.
        /// </summary>
        static ResiduoDeOrdenDeIteración()
        {
            // The single shared instance is created once when the type is first touched; the
            // private constructor means every caller sees this same object, including the
            // nested-iteration list returned by ObjetosDiponiblesParaIteraciónAnidada.
            InstanciaÚnica = new ResiduoDeOrdenDeIteración();
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase ResiduoDeOrdenDeIteración.
        /// </summary>
        private ResiduoDeOrdenDeIteración()
        {
            PropiedadesEnÁrbol = typeof(ResiduoDeExportación).GetProperties()
                .Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación())
                .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro))
                .Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(Constantes.TiposDeObjetoDeOrdenDeIteración.Todos))
                .ToList();

            var todasLasPropiedadesEnListado = new List<PropiedadDeObjetoDeExportación>();
            // Propiedades is filled by flattening the tree just built, so PropiedadesEnÁrbol must
            // be assigned before this call.
            ObtenerListadoPlanoDePropiedades(ref todasLasPropiedadesEnListado);
            Propiedades = todasLasPropiedadesEnListado;
        }

        #endregion Constructores

        #region Campos

        private static ResiduoDeOrdenDeIteración instanciaÚnica;

        #endregion Campos

        #region Propiedades

        public static ResiduoDeOrdenDeIteración InstanciaÚnica
        {
            get { return instanciaÚnica; }
            private set { instanciaÚnica = value; }
        }

        /// <summary>
        /// Obtiene el nombre del elemento de iteración.
        /// </summary>
        public string Nombre
        {
            get { return Utilities.Recursos.Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Residuo; }
        }

        /// <summary>
        /// Obtiene un listado con los objetos de orden de iteración que se puede iterar anidadamente sobre este objeto
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada
        {
            // A waste item can nest iterations over further waste items or over concepts, which is
            // why the instance itself appears in its own list.
            get { return new List<IObjetoDeOrdenDeIteración>{ InstanciaÚnica, ConceptoDeOrdenDeIteración.InstanciaÚnica }; }
        }

        /// <summary>
        /// Obtiene un valor que indica si este objeto es apto para contener iteraciones anidadas.
        /// </summary>
        public bool PuedeContenerIteracionesAnidadas
        {
            get { return true; }
        }

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Obtiene el contenido correspondiente a este objeto
        /// </summary>
        /// <param name="ancestroInicial">Ancestro inicial del que se partirá a la hora de obtener el contenido</param>
        /// <param name="fuentePersonalizada">Fuente seleccionada</param>
        /// <param name="condiciones">Colección de condiciones aplicables para la iteración</param>
        /// <param name="órdenes">Colección de órdenes que se iterarán en este bucle</param>
        /// <param name="documentoEnProceso">Documento de Word con todos los estilos seleccionados que se está procesando en este momento</param>
        /// <param name="contenido">Colección de OpenXmlElement que se modificará</param>
        /// <param name="objetosProcesados">Colección que llevará un control de los objetos que se han procesado para impedir que se produzcan bucles infinitos con o sin finalidad específica.</param>
        /// <param name="ordenDeIteración">Orden de iteración que está obteniendo el contenido en este momento</param>
        public void ObtenerContenido(object ancestroInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, DocumentFormat.OpenXml.Packaging.MainDocumentPart documentoEnProceso, ref List<DocumentFormat.OpenXml.OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            IList<ResiduoDeExportación> residuosAIterar;

            // A Documento ancestor starts from the top-level waste collection, computed on demand
            // the first time it is missing; a waste ancestor walks its own nested items; any other
            // ancestor yields nothing.
            if (ancestroInicial is Documento ancestroDocumento)
            {
                if (ancestroDocumento.ResiduosDeConstrucciónYDemolición == null)
                    ancestroDocumento.CalcularResiduosDeExportación();

                // Items are ordered and grouped by the iteration order's settings before
                // filtering, so conditions and output follow that order.
                residuosAIterar = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, ancestroDocumento.ResiduosDeConstrucciónYDemolición.ResiduosAnidados.Cast<object>().ToList()).OfType<ResiduoDeExportación>().ToList();
            }
            else if (ancestroInicial is ResiduoDeExportación ancestroResiduo)
                residuosAIterar = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, ancestroResiduo.ResiduosAnidados.Cast<object>().ToList()).OfType<ResiduoDeExportación>().ToList();
            else
                residuosAIterar = new List<ResiduoDeExportación>();

            foreach (var unResiduo in residuosAIterar)
            {
                // Items failing the conditions are skipped together with their whole subtree,
                // because recursion happens only inside this branch.
                if (CumpleCondiciones(condiciones, unResiduo))
                {
                    foreach (var unaOrden in órdenes)
                    {
                        if (unaOrden is OrdenDeInserciónDePárrafo ordenDeInserciónEnIteración)
#pragma warning disable CS0618 // El tipo o el miembro están obsoletos
                            ordenDeInserciónEnIteración.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, unResiduo);
#pragma warning restore CS0618 // El tipo o el miembro están obsoletos
                        else if (unaOrden is OrdenDeIteración ordenDeIteraciónEnIteración)
                            ordenDeIteraciónEnIteración.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, unResiduo);
                    }

                    // The item is recorded as processed after its own content is emitted and
                    // before its children are visited.
                    objetosProcesados.Add(unResiduo);

                    // With recursion enabled the same conditions and orders are applied to each
                    // child item, so content for a parent precedes that of its descendants in the
                    // output list.
                    if (ordenDeIteración.PermitirRecursividad)
                        ObtenerContenido(unResiduo, fuentePersonalizada, condiciones, órdenes, documentoEnProceso, ref contenido, ref objetosProcesados, ordenDeIteración);
                }
            }
        }

        public override string ToString()
        {
            return $"{Utilities.Recursos.Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración}: {Nombre}";
        }

        #endregion Métodos
    }
}
