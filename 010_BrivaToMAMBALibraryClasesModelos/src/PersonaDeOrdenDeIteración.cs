/*
 * Builds document content for each contact person of a Filial, as an iteration object that cannot
 * hold nested iterations. The static constructor builds one shared instance, which holds the
 * exportable properties of Persona. ObtenerContenido orders and groups the contact persons with
 * the iteration order and skips those that fail the conditions. It then lets every export order
 * append content for each remaining person and records that person as processed.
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
    public class PersonaDeOrdenDeIteración : Base.ObjetoDeOrdenDeIteraciónBase, IObjetoDeOrdenDeIteración
    {
        #region Properties

        #region ComputedProperties

        public static PersonaDeOrdenDeIteración InstanciaÚnica { get; private set; }

        public string Nombre => Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_PersonaDeContacto;

        /// <summary>
        /// A new empty list is returned on each read, which fits PuedeContenerIteracionesAnidadas
        /// being false.
        /// </summary>
        public IEnumerable<IObjetoDeOrdenDeIteración> ObjetosDiponiblesParaIteraciónAnidada => new List<IObjetoDeOrdenDeIteración>();

        public bool PuedeContenerIteracionesAnidadas => false;

        #endregion


        #endregion

        #region Constructors

        static PersonaDeOrdenDeIteración()
        {
            InstanciaÚnica = new PersonaDeOrdenDeIteración();
        }

        private PersonaDeOrdenDeIteración()
        {
            // No type filter is applied here, so every exportable property of Persona is kept as a
            // tree node.
            PropiedadesEnÁrbol = (from cualquierPropiedad in typeof(Persona).GetProperties()
                                          .Where(cualquierPropiedad => cualquierPropiedad.EsUnaPropiedadDeExportación())
                                          .Select(cualquierMiembro => new PropiedadDeObjetoDeExportación(cualquierMiembro, null))
                                  select cualquierPropiedad).ToList();

            // The tree is flattened into a fresh list passed by reference before it becomes
            // Propiedades.
            var propiedadesParaSerjsonizadas = new List<PropiedadDeObjetoDeExportación>();
            ObtenerListadoPlanoDePropiedades(ref propiedadesParaSerjsonizadas);
            Propiedades = propiedadesParaSerjsonizadas;
        }

        #endregion

        #region Public Method

        public void ObtenerContenido(object objetoInicial, string fuentePersonalizada, IList<CondiciónDeIteración> condiciones, IEnumerable<Base.OrdenDeExportaciónBase> órdenes, MainDocumentPart documentoEnProceso, ref List<OpenXmlElement> contenido, ref HashSet<object> objetosProcesados, OrdenDeIteración ordenDeIteración)
        {
            // A starting object that is not a Filial adds no content and records nothing as
            // processed.
            if (objetoInicial is Filial filial)
            {
                foreach (var persona in OrdenarYAgruparColecciónDeObjetos(ordenDeIteración, filial.PersonasDeContacto.Cast<object>().ToList()).OfType<Persona>().ToList())
                {
                    if (!CumpleCondiciones(condiciones, persona)) 
                        continue;

                    foreach (var orden in órdenes)
                    {
                        // Every order is called directly, whatever its concrete type, so no order
                        // type is skipped here.
                        orden.ObtenerContenido(documentoEnProceso, ref contenido, fuentePersonalizada, persona);
                    }

                    // A person is added only after all orders have run, so persons that fail the
                    // conditions are not recorded.
                    objetosProcesados.Add(persona);
                }
            }
        }

        public override string ToString()
        {
            return Resources.MAMBAlibrary_Constantes_TipoDeObjetoDeOrdenDeIteración_Prefijo + Nombre;
        }

        #endregion
    }
}
