/*
 * Builds the one shared iteration object over the attached documents (DocumentoAdjunto) of a
 * concept; it offers no nested iterations. The private constructor, run once from the static
 * constructor, collects the exportable DocumentoAdjunto properties tagged for all iteration types
 * and flattens them into Propiedades. ObtenerContenido takes the attached documents from a
 * decomposition's child concept or from an exported concept, orders and groups them, and filters
 * them by conditions. It then passes each one to the paragraph-insertion and iteration orders and
 * records it in the shared processed set.
 */
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
#pragma warning disable IDE1006 // Reglas de nomenclatura
    /// <summary>
    /// Clase que representa la iteración entre todos los <see cref="DocumentoAdjunto"/> de un
    /// <see cref="ConceptoBase"/>. No tiene ningún componente anidado.
    /// </summary>
    public class DocumentoAdjuntoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region ATRIBUTOS

        /// <summary>
        /// Single instance, set once by the static constructor; the instance constructor is
        /// private.
        /// </summary>
        public static DocumentoAdjuntoDeOrdenDeIteración InstanciaÚnica { get; private set; } = null;

        #endregion

        #region CONSTRUCTORES

        static DocumentoAdjuntoDeOrdenDeIteración()
        {
            InstanciaÚnica = new DocumentoAdjuntoDeOrdenDeIteración();
        }

        /// <summary>
        /// Crea una nueva instancia de la clase <see cref="DocumentoAdjuntoDeOrdenDeIteración"/>.
        /// Construye una lista con las propiedades anotadas con <see cref="DisponibilidadEnExportaciónAttribute"/> del
        /// objeto <see cref="DocumentoAdjunto"/>.
        /// </summary>
        private DocumentoAdjuntoDeOrdenDeIteración()
        {
            PropiedadesEnÁrbol = typeof(DocumentoAdjunto).GetProperties()
                .Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación())
                .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).Where(cualquierPropiedad =>
                    cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos))
                .ToList();
            // Filled through ref by the base-class helper after PropiedadesEnÁrbol is assigned,
            // then stored as Propiedades.
            List<PropiedadDeObjetoDeExportación> PropiedadesSeleccionablesDeObjetosAnidados =
                new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref PropiedadesSeleccionablesDeObjetosAnidados);
            Propiedades = PropiedadesSeleccionablesDeObjetosAnidados;
        }

        #endregion

        #region MÉTODOS PÚBLICOS

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_DocumentoAdjunto;

        /// <summary>
        /// Always empty, consistent with PuedeContenerIteracionesAnidadas returning false.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>{
               
            };

        public bool PuedeContenerIteracionesAnidadas => false;

        public void ObtenerContenido(object ancestro, string fuentePersonalizada,
            IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes,
            MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido,
            ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // The ancestor must be a Descomposición or a ConceptoDeExportación. Any other value,
            // such as a Documento, makes the as cast yield null, and reading ConceptoBase then
            // throws NullReferenceException. OfType drops non-DocumentoAdjunto items returned by
            // the ordering helper.
            foreach (DocumentoAdjunto cualquierDocuemntoAdjunto in (ancestro is Descomposición descomposición
                        ? OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, descomposición.ConceptoHijo.DocumentosAdjuntos.Cast<object>().ToList())
                        : OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, (ancestro as ConceptoDeExportación).ConceptoBase.DocumentosAdjuntos.Cast<object>().ToList())).OfType<DocumentoAdjunto>().ToList())
            {
                // Only documents meeting every supplied condition reach the export orders or the
                // processed set.
                if (CumpleCondiciones(condiciones, cualquierDocuemntoAdjunto))
                {
                    foreach (OrdenDeExportaciónBase ordenActual in órdenes)
                    {
                        // Only paragraph-insertion orders and iteration orders receive the
                        // attached document. Any other order type is skipped without error.
                        if (ordenActual is OrdenDeInserciónDePárrafo)
                        {
                            ordenActual.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada,
                            cualquierDocuemntoAdjunto);
                        }
                        else
                        {
                            if (ordenActual is OrdenDeIteración ordénActual)
                            {
                                ordénActual.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada,
                                    cualquierDocuemntoAdjunto);
                            }
                        }
                    }
                    // PermitirDuplicados is not checked here and nothing is skipped as already
                    // processed. The document is still recorded so that other iterations sharing
                    // the set can see it.
                    objetosProcesados.Add(cualquierDocuemntoAdjunto);
                }
            }
        }

        /// <summary>
        /// Retorna una representación en cadena de caracteres del objeto de iteración de una orden.
        /// </summary>
        /// <returns>Una cadena que representa el objeto.</returns>
        public override string ToString()
        {
            return "Orden de iteración :: " + Nombre;
        }

        #endregion

        #region MÉTODOS PRIVADOS

        #endregion

        #region MANEJADORES DE EVENTOS

        #endregion
    }
#pragma warning restore IDE1006 // Reglas de nomenclatura
}
