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
    /// Representa una orden de iteración de <see cref="MetadatosDeModeloBim"/>s.
    /// </summary>
    public class ModeloBimDeOrdenDeIteración  : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="ModeloBimDeOrdenDeIteración" />.
        /// </summary>
        private ModeloBimDeOrdenDeIteración()
            : base()
        {
            // Export properties come from MetadatosDeModeloBim by reflection, evaluated once for
            // the static singleton.
            this.PropiedadesEnÁrbol = typeof(MetadatosDeModeloBim).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();

            // The base method fills a new list, which becomes Propiedades and is kept separate
            // from PropiedadesEnÁrbol.
            List<PropiedadDeObjetoDeExportación> propiedadesEnÁrbol = new List<PropiedadDeObjetoDeExportación>();
            this.ObtenerListadoPlanoDePropiedades(ref propiedadesEnÁrbol);
            this.Propiedades = propiedadesEnÁrbol;
        }

        #region Propiedades
        /// <summary>
        /// La única instancia de esta clase.
        /// </summary>
        /// <value> Una referencia a una instancia de <see cref="ModeloBimDeOrdenDeIteración"/>.</value>
        public static ModeloBimDeOrdenDeIteración InstanciaÚnica { get; private set; } = new ModeloBimDeOrdenDeIteración();

        /// <summary>
        /// Obtiene el nombre de éste tipo.
        /// </summary>
        public String Nombre => Recursos.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ModeloBim;

        /// <summary>
        /// Obtiene los objetos que pueden estar anidados a éste.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>
        {
            NivelBimDeOrdenDeIteración.InstanciaÚnica,
            EspacioBimDeOrdenDeIteración.InstanciaÚnica,
            ElementoBimDeOrdenDeIteración.InstanciaÚnica,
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
            // Building models are read only from a Documento; for any other parent the method does
            // nothing.
            if(objetoInicial is Documento objetoComoDocumento)
            {
                // Models are sorted and grouped as objects, then filtered to MetadatosDeModeloBim
                // with OfType. Materializing the result fixes the rendering order.
                foreach (MetadatosDeModeloBim elementoEnIteración in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, ((System.Collections.IEnumerable)objetoComoDocumento.ModelosBim).Cast<Object>().ToList()).OfType<MetadatosDeModeloBim>().ToList())
                {
                    // Models that fail the conditions produce no output and are not recorded.
                    if (!CumpleCondiciones(condiciones, elementoEnIteración))
                        continue;

                    // All orders run for each model in the given sequence, and each one appends
                    // its output to contenido.
                    foreach(OrdenDeExportaciónBase orden in órdenes)
                        orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elementoEnIteración);

                    // The model is added to the HashSet after rendering, and adding it a second
                    // time has no effect.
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
