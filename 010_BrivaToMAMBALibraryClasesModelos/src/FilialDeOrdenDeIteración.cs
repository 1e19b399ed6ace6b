using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Interfaces;


namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    using Recursos = BrivaTo.MAMBA.Utilities.Recursos.Resources;
    /// <summary>
    /// Representa una orden de iteración de filiales.
    /// </summary>
    public class FilialDeOrdenDeIteración  : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="FilialDeOrdenDeIteración" />.
        /// </summary>
        private FilialDeOrdenDeIteración()
            : base()
        {
            // Export properties are read by reflection from Filial. This singleton is built once,
            // when the static initializer runs.
            this.PropiedadesEnÁrbol = typeof(Filial).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();

            // The base method fills this separate list, which then becomes Propiedades.
            List<PropiedadDeObjetoDeExportación> propiedadesEnÁrbol = new List<PropiedadDeObjetoDeExportación>();
            this.ObtenerListadoPlanoDePropiedades(ref propiedadesEnÁrbol);
            this.Propiedades = propiedadesEnÁrbol;
        }

        #region Propiedades
        /// <summary>
        /// La única instancia de esta clase.
        /// </summary>
        /// <value> Una referencia a una instancia de <see cref="FilialDeOrdenDeIteración"/>.</value>
        public static FilialDeOrdenDeIteración InstanciaÚnica { get; private set; } = new FilialDeOrdenDeIteración();

        /// <summary>
        /// Obtiene el nombre de éste tipo.
        /// </summary>
        public String Nombre => Recursos.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Filial;

        /// <summary>
        /// Obtiene los objetos que pueden estar anidados a éste.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>
        {
            TeléfonoDeOrdenDeIteración.InstanciaÚnica,
            FaxDeOrdenDeIteración.InstanciaÚnica,
            PersonaDeOrdenDeIteración.InstanciaÚnica,
        };

        /// <summary>
        /// Indica si puede o no contener iteraciones anidadas.
        /// </summary>
        public Boolean PuedeContenerIteracionesAnidadas => true;
        #endregion

        #region Métodos
        /// <summary>
        /// Obtiene el contenido adecuado, basado en el tipo de <see cref="object" /> entregado.
        /// </summary>
        /// <param name="objetoInicial">El objeto sobre el cual generar el contenido.</param>
        /// <param name="fuentePersonalizada">Contiene la representación en XML de la fuente a utilizar.</param>
        /// <param name="condiciones">Las condiciones finales.</param>
        /// <param name="órdenes">Las órdenes a utilizar.</param>
        /// <param name="documentoEnProceso">El contexto del documento en el cual existe el párrafo.</param>
        /// <param name="contenido">El contenido adicional a procesar.</param>
        /// <param name="objetosProcesados">Identifica los objetos que ya han sido procesados.</param>
        /// <param name="ordenDeIteración">Especifica como ordenar la iteración.</param>
        public void ObtenerContenido(
            Object objetoInicial,
            String fuentePersonalizada,
            IList<CondiciónDeIteración> condiciones,
            IEnumerable<OrdenDeExportaciónBase> órdenes,
            MainDocumentPart documentoEnProceso,
            ref List<OpenXmlElement> contenido,
            ref HashSet<Object> objetosProcesados,
            OrdenDeIteración ordenDeIteración)
        {
            // Only an Entidad has branches; for any other parent the method adds nothing.
            if(objetoInicial is Entidad objetoComoEntidad)
            {
                // The branches are sorted and grouped as plain objects, and OfType then keeps only
                // Filial instances. Copying to a list keeps the order stable while content is
                // appended.
                foreach (Filial elementoEnIteración in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, ((System.Collections.IEnumerable)objetoComoEntidad.Filiales).Cast<Object>().ToList()).OfType<Filial>().ToList())
                {
                    // Branches that fail the conditions are neither rendered nor marked as
                    // processed.
                    if (!CumpleCondiciones(condiciones, elementoEnIteración))
                        continue;

                    // Every order renders each branch, in the sequence given by órdenes, and the
                    // output is appended to contenido.
                    foreach(OrdenDeExportaciónBase orden in órdenes)
                        orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elementoEnIteración);

                    // A branch is recorded only after all of its orders have run. The HashSet
                    // ignores duplicates.
                    objetosProcesados.Add(elementoEnIteración);
                }
            }
        }

        /// <inheritdoc />
        public override String ToString()
        {
            return $"{Recursos.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración}: {this.Nombre}";
        }
        #endregion
    }
}
