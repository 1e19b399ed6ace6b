/*
 * Holds IFC class names and quantity names as plain string constants with no behaviour; the class
 * names use IFC mixed case.
 */
namespace BrivaTo.MAMBA.Utilities.Recursos.Comprobadores
{
    /// <summary>
    /// Clases IFC y nombres de cantidades que se reconocen en los elementos IFC.
    /// </summary>
    public static class ConstantesComunes
    {
        /// <summary>
        /// NIVEL_IFC here is "IfcProject", while IfcEngine.ConstantesIfcEngine.NIVEL_IFC is
        /// "IfcBuildingStorey", so the enclosing class must be named when both namespaces are
        /// imported.
        /// </summary>
        public const string NIVEL_IFC = "IfcProject";
        public const string PORTÓN_IFC = "IfcSite";
        public const string ESTRUCTURA_IFC = "IfcBuilding";
        public const string PISO_IFC = "IfcBuildingStorey";
        public const string ESPACIO_IFC = "IfcSpace";
        /// <summary>
        /// Openings, area and perimeter each also have a second constant holding another IFC name.
        /// </summary>
        public const string HUECO_IFC = "IfcOpeningElement";
        public const string HUECO_IFC_2 = "IfcOpeningStandardCase";
        public const string MATERIAL_IFC = "IfcMaterial";
        /// <summary>
        /// Holds "IfcWall"; the standard-case subtype is a separate constant on the next line.
        /// </summary>
        public const string OPERACIÓN_IFC_3 = "IfcWall";
        public const string WALL_STANDARD_CASE_IFC = "IfcWallStandardCase";
        public const string STAIR_FLIGHT_IFC = "IfcStairFlight";
        public const string ELEMENTO_ANOTACIÓN_IFC = "IfcAnnotation";

        public const string PARÁMETRO_AREA_IFC = "NetArea";
        public const string PARÁMETRO_AREA_IFC_2 = "NetSideArea";
        public const string PARÁMETRO_PERIMETRO_IFC = "Perimeter";
        public const string PARÁMETRO_PERIMETRO_IFC_2 = "GrossPerimeter";
        public const string PARÁMETRO_VOLUMEN_IFC = "NetVolume";
        public const string PARÁMETRO_ANCHURA_IFC = "Width";
        public const string PARÁMETRO_ALTURA_IFC = "Height";
        public const string PARÁMETRO_PROFUNDIDAD_IFC = "Depth";
    }
}
