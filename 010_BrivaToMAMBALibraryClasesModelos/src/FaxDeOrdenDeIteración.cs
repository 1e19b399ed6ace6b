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
    /// Representa una orden de iteración de faxes.
    /// </summary>
    public class FaxDeOrdenDeIteración  : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="FaxDeOrdenDeIteración" />.
        /// </summary>
        private FaxDeOrdenDeIteración()
            : base()
        {
            // Export properties are read by reflection from TeléfonoOFax, keeping only those that
            // EsUnaPropiedadDeExportación accepts; this runs once, because the constructor is
            // private and the single instance is created in a static initializer.
            this.PropiedadesEnÁrbol = typeof(TeléfonoOFax).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();

            // A fresh list is filled by the base method and then assigned to Propiedades, so
            // Propiedades never shares a list with PropiedadesEnÁrbol.
            List<PropiedadDeObjetoDeExportación> propiedadesEnÁrbol = new List<PropiedadDeObjetoDeExportación>();
            this.ObtenerListadoPlanoDePropiedades(ref propiedadesEnÁrbol);
            this.Propiedades = propiedadesEnÁrbol;
        }

        #region Propiedades
        /// <summary>
        /// La única instancia de esta clase.
        /// </summary>
        /// <value> Una referencia a una instancia de <see cref="FaxDeOrdenDeIteración"/>.</value>
        public static FaxDeOrdenDeIteración InstanciaÚnica { get; private set; } = new FaxDeOrdenDeIteración();

        /// <summary>
        /// Obtiene el nombre de éste tipo.
        /// </summary>
        public String Nombre => Recursos.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Fax;

        /// <summary>
        /// Obtiene los objetos que pueden estar anidados a éste.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>();

        /// <summary>
        /// Indica si puede o no contener iteraciones anidadas.
        /// </summary>
        public Boolean PuedeContenerIteracionesAnidadas => false;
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
            // Only a Filial yields faxes; any other parent type returns with nothing added to
            // contenido or objetosProcesados.
            if(objetoInicial is Filial objetoComoFilial)
            {
                // The faxes are copied into a list of objects for sorting and grouping, and then
                // OfType drops anything that is not a TeléfonoOFax. The final ToList fixes the
                // order before any content is rendered.
                foreach (TeléfonoOFax elementoEnIteración in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, ((System.Collections.IEnumerable)objetoComoFilial.Faxes).Cast<Object>().ToList()).OfType<TeléfonoOFax>().ToList())
                {
                    // An item that fails the conditions renders nothing and is not recorded as
                    // processed.
                    if (!CumpleCondiciones(condiciones, elementoEnIteración))
                        continue;

                    // Orders run in the given sequence for each fax, so content is appended fax by
                    // fax and, within each fax, order by order.
                    foreach(OrdenDeExportaciónBase orden in órdenes)
                        orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elementoEnIteración);

                    // Because objetosProcesados is a HashSet, a fax reached twice is recorded only
                    // once, though its content is still rendered each time.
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
