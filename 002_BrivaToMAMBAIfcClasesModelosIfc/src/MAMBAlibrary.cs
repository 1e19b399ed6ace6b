/*
 * Holds the attribute names read from IFC classification entities as string constants.
 */
namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Atributos IFC de las clasificaciones (IfcRelAssociatesClassification, IfcClassificationReference, IfcClassification).
    /// </summary>
    public static class MAMBAlibrary
    {
        /// <summary>
        /// Name appears twice because both the classification and the reference carry a Name
        /// attribute; RelatingClassification and ReferencedSource step from relationship to
        /// reference to classification.
        /// </summary>
        public const string Ifc_Clasificación_NombreDeClasificar = "Name";
        public const string Ifc_Clasificación_PerteneceAClasificar = "RelatingClassification";
        public const string Ifc_Clasificación_ValorDeClasificar = "Identification";
        public const string Ifc_Clasificación_DescripciónDeValorDeClasificar = "Name";
        public const string Ifc_Clasificación_ClasificaciónQuePertenencia = "ReferencedSource";
    }
}
