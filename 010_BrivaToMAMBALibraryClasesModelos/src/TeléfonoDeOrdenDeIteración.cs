/*
 * Lists the telephone or fax entries of a Filial and runs every export order against each entry
 * that meets the iteration conditions. It is a leaf of the iteration tree: it allows no nested
 * iteration and offers an empty list of nested types. When the starting object is not a Filial, it
 * adds nothing and records nothing. A single shared instance, created by the static constructor,
 * holds the exportable properties of TeléfonoOFax, read once by reflection and flattened.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Utilities.Recursos;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class TeléfonoDeOrdenDeIteración : ObjetoDeOrdenDeIteraciónBase, Interfaces.IObjetoDeOrdenDeIteración
    {
        private static TeléfonoDeOrdenDeIteración instanciaÚnica;
        public static TeléfonoDeOrdenDeIteración InstanciaÚnica
        {
            get => instanciaÚnica;
            private set => instanciaÚnica = value;
        }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Teléfono;
        public IEnumerable<Interfaces.IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<Interfaces.IObjetoDeOrdenDeIteración>();

        public bool PuedeContenerIteracionesAnidadas => false;

        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // The pattern match both checks the type and gives the typed Filial, so a null object
            // or an object of another type falls through with no effect.
            if (objetoInicial is Filial filial)
            {
                foreach (TeléfonoOFax teléfono in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, filial.Teléfonos.Cast<object>().ToList()).OfType<TeléfonoOFax>().ToList())
                {
                    if (CumpleCondiciones(condiciones, teléfono))
                    {
                        // Unlike the section and pliego types, this hands every order, whatever
                        // its kind, to the base-class ObtenerContenido, with the phone as the
                        // source object.
                        foreach (OrdenDeExportaciónBase orden in órdenes)
                            orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, teléfono);

                        objetosProcesados.Add(teléfono);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the resource label followed by a colon, not the shared iteration-order header used
        /// by the other types.
        /// </summary>
        public override string ToString() => $"{Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración}: {Nombre}";

        static TeléfonoDeOrdenDeIteración()
        {
            InstanciaÚnica = new TeléfonoDeOrdenDeIteración();
        }

        private TeléfonoDeOrdenDeIteración()
        {
            #region Reflexión
            
            PropiedadesEnÁrbol = typeof(TeléfonoOFax).GetProperties().Where(cualquierPropiedad => Ayudantes.MétodosDeExtensión.EsUnaPropiedadDeExportación(cualquierPropiedad))
                                                                       .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null)).ToList();

            var hijos = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref hijos);

            Propiedades = hijos;

            #endregion
        }
    }
}
