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
    /// Representa una orden de iteración de <see cref="Medición"/>es.
    /// </summary>
    public class MediciónDeOrdenDeIteración  : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        /// <summary>
        /// Inicializa una nueva instancia de la clase <see cref="MediciónDeOrdenDeIteración" />.
        /// </summary>
        private MediciónDeOrdenDeIteración()
            : base()
        {
            // Export properties come from Medición through reflection, and they are computed once
            // for the single static instance.
            this.PropiedadesEnÁrbol = typeof(Medición).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).ToList();

            // The base method populates a new list, which is assigned to Propiedades instead of
            // reusing PropiedadesEnÁrbol.
            List<PropiedadDeObjetoDeExportación> propiedadesEnÁrbol = new List<PropiedadDeObjetoDeExportación>();
            this.ObtenerListadoPlanoDePropiedades(ref propiedadesEnÁrbol);
            this.Propiedades = propiedadesEnÁrbol;
        }

        #region Propiedades
        /// <summary>
        /// La única instancia de esta clase.
        /// </summary>
        /// <value> Una referencia a una instancia de <see cref="MediciónDeOrdenDeIteración"/>.</value>
        public static MediciónDeOrdenDeIteración InstanciaÚnica { get; private set; } = new MediciónDeOrdenDeIteración();

        /// <summary>
        /// Obtiene el nombre de éste tipo.
        /// </summary>
        public String Nombre => Recursos.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Medición;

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
            // Measurements are taken only from a Descomposición; any other parent object produces
            // no content.
            if(objetoInicial is Descomposición objetoComoDescomposición)
            {
                // Sorting and grouping work on an object list; OfType keeps only Medición items,
                // and ToList fixes the order before rendering begins.
                foreach (Medición elementoEnIteración in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, ((System.Collections.IEnumerable)objetoComoDescomposición.Mediciones).Cast<Object>().ToList()).OfType<Medición>().ToList())
                {
                    // A measurement that fails the conditions is skipped entirely and is not added
                    // to objetosProcesados.
                    if (!CumpleCondiciones(condiciones, elementoEnIteración))
                        continue;

                    foreach(OrdenDeExportaciónBase orden in órdenes)
                    {
                        // Unlike the other descriptors, this one runs only paragraph-insertion
                        // orders for measurements. Every other kind of order in órdenes is ignored
                        // here.
                        if(orden is OrdenDeInserciónDePárrafo)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, elementoEnIteración);
                    }

                    // A measurement is marked as processed even when no paragraph order was
                    // present and nothing was rendered for it.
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
