/*
 * Describes how an export template iterates over export concepts, through one shared instance.
 * ObtenerContenido takes either every calculated concept of a Documento or only those of one
 * Entidad. It passes them through the base class's ordering, grouping and condition checks, then
 * has every export order append OpenXml content for each concept that passes. The constructor
 * builds PropiedadesEnÁrbol from ConceptoDeExportación's exported properties with no values, while
 * RecalcularPropiedades rebuilds it from a live instance with its current values. Both then
 * flatten the tree into Propiedades, and ObjetosDiponiblesParaIteraciónAnidada lists the kinds
 * that may be nested inside this one.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ConceptoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Singleton

        /// <summary>
        /// Created eagerly by the field initializer; with a private constructor, this is the only
        /// instance the class itself makes.
        /// </summary>
        private static readonly ConceptoDeOrdenDeIteración instanciaÚnica = new ConceptoDeOrdenDeIteración();

        [JsonIgnore]
        public static ConceptoDeOrdenDeIteración InstanciaÚnica => instanciaÚnica;

        #endregion

        #region Propiedades - IObjetoDeOrdenDeIteración

        [JsonIgnore]
        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Concepto;

        /// <summary>
        /// A new list is built on every read, so a caller that changes it does not affect later
        /// reads.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>
        {
            DescomposiciónDeOrdenDeIteración.InstanciaÚnica,
            SecciónDePliegoDeOrdenDeIteración.InstanciaÚnica,
            DocumentoAdjuntoDeOrdenDeIteración.InstanciaÚnica,
            ParDeDatosDeOrdenDeIteración.InstanciaÚnica
        };

        [JsonIgnore]
        public bool PuedeContenerIteracionesAnidadas => true;

        #endregion

        #region Métodos

        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            List<ConceptoDeExportación> colecciónPorEntidad;

            // A Documento yields all of its calculated concepts; converting to object lets the
            // shared base helper take any element type, and OfType then drops anything that is not
            // a ConceptoDeExportación.
            if (objetoInicial is Documento)
            {
                Documento cualquierDocumento = objetoInicial as Documento;
                colecciónPorEntidad = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualquierDocumento.Conceptos.CalcularConceptosDeExportación().Cast<object>().ToList()).OfType<ConceptoDeExportación>().ToList();
            }
            else
            {
                Entidad cualquierEntidad = objetoInicial as Entidad;
                // An Entidad keeps only concepts whose ConceptoBase.Entidad compares equal to it
                // with ==; any other input, null included, gives an empty list, so nothing is
                // emitted or marked.
                colecciónPorEntidad = cualquierEntidad != null
                    ? OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualquierEntidad.Documento.Conceptos.CalcularConceptosDeExportación().Where(cualquierConcepto => cualquierConcepto.ConceptoBase.Entidad == cualquierEntidad).Cast<object>().ToList()).OfType<ConceptoDeExportación>().ToList()
                    : new List<ConceptoDeExportación>();
            }

            foreach (ConceptoDeExportación cualquierConcepto in colecciónPorEntidad)
            {
                // Concepts that fail the conditions produce no content and are not recorded as
                // processed.
                if (CumpleCondiciones(condiciones, cualquierConcepto))
                {
                    foreach (OrdenDeExportaciónBase cualquierOrdenDeExportación in órdenes)
                    {
                        cualquierOrdenDeExportación.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, cualquierConcepto);
                    }

                    // Recorded only after every order has appended its content; the HashSet
                    // ignores a concept that is already present.
                    objetosProcesados.Add(cualquierConcepto);
                }
            }
        }

        public override string ToString() => @"/" + Nombre;

        public void RecalcularPropiedades(ConceptoDeExportación nuevaInstancia)
        {
            InstanciaÚnica.PropiedadesEnÁrbol.Clear();
            // TypeDescriptor, unlike the constructor's reflection, can also return properties
            // supplied by a custom type descriptor, and each entry gets the instance's current
            // value.
            InstanciaÚnica.PropiedadesEnÁrbol.AddRange(TypeDescriptor.GetProperties(nuevaInstancia).OfType<PropertyDescriptor>().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, cualquierMiembro.GetValue(nuevaInstancia), null)).Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.ConceptoDeExportación) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)));

            List<PropiedadDeObjetoDeExportación> propiedadesDelTipo = new List<PropiedadDeObjetoDeExportación>();
            // Here this is the singleton, since only the static field creates an instance, so the
            // flattening works on the tree just refilled.
            ObtenerListadoPlanoDePropiedades(ref propiedadesDelTipo);
            InstanciaÚnica.Propiedades.Clear();
            InstanciaÚnica.Propiedades.AddRange(propiedadesDelTipo);
        }

        #endregion

        #region Constructores

        private ConceptoDeOrdenDeIteración()
        {
            // Reflection over the type alone gives each exported property with a null value,
            // because no instance exists yet; the same tag filter as RecalcularPropiedades is
            // applied.
            PropiedadesEnÁrbol = typeof(ConceptoDeExportación).GetProperties().Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).Where(cualquierPropiedad => cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.ConceptoDeExportación) || cualquierPropiedad.TiposALosQuePertenece.Contains(TiposDeObjetoDeOrdenDeIteración.Todos)).ToList();

            List<PropiedadDeObjetoDeExportación> propiedadesDelTipo = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref propiedadesDelTipo);
            Propiedades = propiedadesDelTipo;
        }

        #endregion
    }
}
