/*
 * Provides one fixed, read-only list of IFC class names with no other state.
 */
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Ifc.Clases.Modelos.Ifc
{
    /// <summary>
    /// Categorías (clases IFC) cuyos elementos se recorren al procesar un modelo.
    /// </summary>
    public static class ListadoDeCategoríasIfc
    {
        /// <summary>
        /// Spatial levels come first, then building elements, IfcOpeningElement and IfcMaterial;
        /// the names use IFC mixed case, unlike the upper-case type names in Constantes.
        /// </summary>
        public static IReadOnlyList<string> Categorías { get; } = new[]
        {
            "IfcProject", "IfcSite", "IfcBuilding", "IfcBuildingStorey", "IfcSpace",
            "IfcWall", "IfcSlab", "IfcBeam", "IfcColumn", "IfcDoor", "IfcWindow", "IfcStair", "IfcStairFlight", "IfcRoof",
            "IfcCovering", "IfcRailing", "IfcRamp", "IfcPlate", "IfcMember", "IfcFooting", "IfcPile", "IfcCurtainWall",
            "IfcBuildingElementProxy", "IfcFurnishingElement", "IfcOpeningElement", "IfcMaterial",
        };
    }
}
