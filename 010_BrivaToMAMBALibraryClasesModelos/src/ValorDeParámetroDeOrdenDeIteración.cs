/*
 * A singleton describes a loop over the possible values of a BIM filter condition.
 * ObtenerContenido only acts when it receives a CondiciónDeFiltroBim. It orders and groups the
 * condition's ValoresPosibles for the OrdenDeIteración and keeps the ValorDeParámetro items that
 * meet the conditions. It runs every export order on each value and records that value in
 * objetosProcesados. This loop is a leaf: it offers no entities for nesting. Its property list
 * comes from the export properties of ValorDeParámetro.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Library.Clases.Modelos;
using BrivaTo.MAMBA.Library.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Library.Interfaces;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Ayudantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ValorDeParámetroDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region PROPIEDADES Y CAMPOS
        /// <summary>
        /// Instancia única (singleton) de esta clase
        /// </summary>
        public static ValorDeParámetroDeOrdenDeIteración InstanciaÚnica { get; private set; }

        /// <summary>
        /// Nombre de la entidad sobre la que se itera (en el idioma actual)
        /// </summary>
        public string Nombre { get => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_ValorDeParámetro; }

        /// <summary>
        /// Devuelve un listado con las entidades que se pueden usar para una iteración anidada dentro de esta iteración
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada
        {
            get
            {
                // The list is empty because no entity may be nested inside a parameter-value loop;
                // PuedeContenerIteracionesAnidadas agrees by returning false.
                return new List<IObjetoDeOrdenDeIteración>();
            }
        }

        public bool PuedeContenerIteracionesAnidadas => false;
        #endregion
        #region MÉTODOS
        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<DocumentFormat.OpenXml.OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // Any other kind of objetoInicial leaves contenido and objetosProcesados unchanged.
            if (objetoInicial is CondiciónDeFiltroBim condición)
            {
                var cualesDescomponemos = condición.ValoresPosibles.Cast<object>().ToList();
                // After ordering, OfType keeps only ValorDeParámetro elements. A possible value of
                // any other type is never iterated or recorded.
                var valoresOrdenados = OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, cualesDescomponemos.Cast<object>().ToList()).OfType<ValorDeParámetro>().ToList();
                foreach (var cualquieraCualDescomponemos in valoresOrdenados)
                {
                    // A value that fails the conditions gets no content and is not added to
                    // objetosProcesados.
                    if (CumpleCondiciones(condiciones, cualquieraCualDescomponemos))
                    {
                        foreach (var cualquierOrdenDeExportación in órdenes)
                        {
                            // Unlike the works-unit loop, every order is run here whatever its
                            // subtype, each with the current value as its object.
                            cualquierOrdenDeExportación.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, cualquieraCualDescomponemos);
                        }
                        // The HashSet ignores a value that is already present.
                        objetosProcesados.Add(cualquieraCualDescomponemos);
                    }
                }
            }
        }
        public override string ToString()
        {
            return "Loop-" + this.Nombre;
        }
        #endregion
        #region MIEMBROS ESTÁTICOS
        /// <summary>
        /// Constructor de clase para poder tener el patrón Singleton
        /// </summary>
        static ValorDeParámetroDeOrdenDeIteración()
        {
            InstanciaÚnica = new ValorDeParámetroDeOrdenDeIteración();
        }
        #endregion
        #region MIEMBROS DE INSTANCIA
        /// <summary>
        /// Constructor de clase para poder tener el patrón Singleton
        /// </summary>
        private ValorDeParámetroDeOrdenDeIteración()
        {
            // Unlike the Descomposición-based loops, no TiposALosQuePertenece filter is applied,
            // so every export property of ValorDeParámetro is included.
            this.PropiedadesEnÁrbol = typeof(ValorDeParámetro).GetProperties().
                Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación()).
                Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro)).
                ToList();
            var nuevasPropiedades = new List<PropiedadDeObjetoDeExportación>();
            // The flat list is derived from the tree filled just above, so the two assignments
            // must stay in this order.
            this.ObtenerListadoPlanoDePropiedades(ref nuevasPropiedades);
            this.Propiedades = nuevasPropiedades;
        }
        #endregion
    }
}
