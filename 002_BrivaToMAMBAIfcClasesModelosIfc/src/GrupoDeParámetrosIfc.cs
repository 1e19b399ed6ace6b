using BrivaTo.MAMBA.Interfaces;
using BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes;
using BrivaTo.MAMBA.Utilities.Recursos;
using System;
using System.Collections.Generic;
using static BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc.ParámetroIfc;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Representación de un grupo de parámetros para el formato de representación de construcción (BIM) por defecto de la aplicación IFC.
    /// </summary>
    public class GrupoDeParámetrosIfc : IGrupoDeParámetroBim
    {
        /// <summary>
        /// Identificador del grupo de parámetros.
        /// </summary>
        public string Identificador { get; private set; }
        /// <summary>
        /// Nombre del grupo de parámetros.
        /// </summary>
        public string Nombre { get; private set; }
        /// <summary>
        /// Categoría del grupo de parámetros.
        /// </summary>
        public string Categoría { get; private set; }
        /// <summary>
        /// Descripción del grupo de parámetros.
        /// </summary>
        public string Descripción { get; private set; }

        internal static string[] ReadGroupAttributes(IntPtr posiciónEnMemoria)
        {
            #region Declaración de variables
            string identificador = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónEnMemoria, "GlobalId");
            string nombre = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónEnMemoria, "Name");
            // The category is the IFC entity type name of the group, not a text attribute.
            string tipo = IfcEngine.IfcEngine.ObtenerNombreTipoDeObjetoIfc(posiciónEnMemoria.ToInt64());
            string descripción = IfcEngine.IfcEngine.ObtenerValorDeAtributoDeTexto(posiciónEnMemoria, "Description");
            #endregion

            // The order here (id, name, type, description) is the order the constructor reads back
            // by index.
            return new string[] { identificador, nombre, tipo, descripción };
        }

        internal static IList<object[]> CollectParameterRows(IElementoBim elementoOwner, IGrupoDeParámetroBim grupo, long modelo, IntPtr posiciónEnMemoria)
        {
            #region Declaración de variables
            // Quantity sets keep their members in "Quantities"; every other set is read from
            // "HasProperties". The count is returned and the collection handle comes back through
            // the out value, so the Categoría must hold the IFC type name, as set by the
            // constructor.
            long propiedadesGrupoDeCantidadas = grupo.Categoría.Equals("IfcElementQuantity") ? IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónEnMemoria.ToInt64(), "Quantities", out long propiedadesGrupo) : IfcEngine.IfcEngine.ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(posiciónEnMemoria.ToInt64(), "HasProperties", out propiedadesGrupo);
            List<object[]> bufferParámetrosRecogidos = new List<object[]>();
            #endregion

            #region Rellenar buffer con los parámetros del grupo
            // With zero members the loop does not run and an empty list is returned.
            for (int i = 0; i < propiedadesGrupoDeCantidadas; i++)
            {
                IntPtr posiciónMemoriaParámetro = IfcEngine.IfcEngine.ObtenerPunteroDeMemoriaDeElementoDeColección(propiedadesGrupo, i);
                string tipoIfc = IfcEngine.IfcEngine.ObtenerNombreTipoDeObjetoIfc(posiciónMemoriaParámetro.ToInt64());
                // Only single-valued properties and quantities give one name and one value;
                // enumerated, list and table properties are skipped, so a group can yield fewer
                // rows than its count, or none.
                if (!tipoIfc.Equals("IfcPropertyEnumeratedValue") && !tipoIfc.Equals("IfcPropertyListValue") && !tipoIfc.Equals("IfcPropertyTableValue"))
                {
                    ReadParameterFromIfcObject(modelo, posiciónMemoriaParámetro, out string nombre, out TipoDeValorDeParámetro tipo, out string valor);
                    // Row layout: owner id, group name, parameter name, -1, null, value type,
                    // value. Readers of these rows depend on this position order.
                    bufferParámetrosRecogidos.Add(new object[] { elementoOwner.Identificador, grupo.Nombre, nombre, -1, null, tipo, valor });
                }
            }
            #endregion

            return bufferParámetrosRecogidos;
        }

        public override string ToString() => "GroupPset: [" + Categoría + "] - " + Nombre;

        /// <summary>
        /// Crea un nuevo grupo de parámetros, para el formato de representación de construcción (BIM) por defecto de la aplicación IFC.
        /// </summary>
        /// <param name="posiciónDeMemoria">El puntero a la posición en memoria del grupo de parámetros.</param>
        public GrupoDeParámetrosIfc(IntPtr posiciónDeMemoria)
        {
            string[] datos = ReadGroupAttributes(posiciónDeMemoria);
            Identificador = datos[0];
            // A group without a name gets the shared "undefined" text, so Nombre is never null,
            // while the other properties may stay null.
            Nombre = datos[1] ?? Resources.MAMBAshared_General_CualquierClase_SinDefinir;
            Categoría = datos[2];
            Descripción = datos[3];
        }
    }
}
