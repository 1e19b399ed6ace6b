/*
 * Lists the IFC entity and attribute names passed as strings to the IfcEngine wrapper's getters.
 * Most relation lookups come in pairs: an inverse attribute on the object yields a relationship
 * entity, and a second attribute on that relationship reaches the related object. Several
 * constants share one value, such as "Name" and "HasOpenings", so a distinct constant name does
 * not mean a distinct attribute.
 */
namespace IfcEngine
{
    /// <summary>
    /// Nombres de entidades y atributos IFC que se piden al motor IFC.
    /// </summary>
    public static class ConstantesIfcEngine
    {
        // Atributos de los objetos.
        public const string IDENTIFICADOR_ATRIBUTO_IFC_1 = "GlobalId";
        /// <summary>
        /// The same "Name" string is also kept as NOMBRE_ATRIBUTO_IFC_PROPIEDAD_2 and
        /// NOMBRE_ATRIBUTO_IFC_MATERIAL, since objects, properties and materials all carry that
        /// attribute.
        /// </summary>
        public const string NOMBRE_ATRIBUTO_IFC_CLASE = "Name";
        public const string DESCRICIÓN_ATRIBUTO_IFC = "Description";
        public const string TAG_ATRIBUTO_IFC = "Tag";
        public const string ELEVACIOÓN_ATRIBUTO_IFC = "Elevation";
        public const string OPERACIÓN_3_ELEMENTO_IFC = "LongName";

        // Propiedades y tipos.
        public const string PROPIEDADES_DEFINICION_IFC = "IsDefinedBy";
        public const string PROPIEDADES_ELEMENTO_IFC = "IsTypedBy";
        /// <summary>
        /// Property sets on an instance: IsDefinedBy gives IfcRelDefinesByProperties, whose
        /// RelatingPropertyDefinition holds the set.
        /// </summary>
        public const string PROPIEDAD_SIMPLE_IFC = "IfcRelDefinesByProperties";
        public const string NOMBRE_ATRIBUTO_IFC_PROPIEDAD = "RelatingPropertyDefinition";
        /// <summary>
        /// Property sets on the type: IsTypedBy gives IfcRelDefinesByType, RelatingType gives the
        /// type object and HasPropertySets gives its sets.
        /// </summary>
        public const string PROPIEDAD_IFC = "IfcRelDefinesByType";
        public const string PROPIEDAD_PADRE_IFC = "RelatingType";
        public const string PROPIEDADES_DEFINICION_TIPO_IFC = "HasPropertySets";
        public const string NOMBRE_ATRIBUTO_IFC_PROPIEDAD_2 = "Name";
        public const string GRUPO_DE_PROPIEDADES_IFC = "IfcPropertySet";
        /// <summary>
        /// IfcPropertySet attribute listing its individual properties.
        /// </summary>
        public const string IDENTIFICADOR_ATRIBUTO_IFC_2 = "HasProperties";

        /// <summary>
        /// Clave de un parámetro: {0} grupo, {1} nombre.
        /// </summary>
        public const string FORMATO_CONSTRUCTOR_PARÁMETROS_SQLITE = "{0}.{1}";

        // Asociaciones: clasificaciones y materiales.
        public const string CLASIFICACIÓN_ATRIBUTO_IFC = "HasAssociations";
        public const string CLASIFICACIÓN_IFC = "IfcRelAssociatesClassification";
        public const string CAPA_MATERIAL_IFC = "IfcRelAssociatesMaterial";
        /// <summary>
        /// IfcRelAssociatesMaterial leads through RelatingMaterial to a material or a material set;
        /// Materials, MaterialLayers, Material and LayerThickness then reach each material and each
        /// layer thickness.
        /// </summary>
        public const string MATERIAL_ASOCIADO_VALUE_4_ATRIBUTO_IFC = "RelatingMaterial";
        public const string MATERIAL_ASOCIADO_VALUE_5_ATRIBUTO_IFC = "Materials";
        public const string COMPOSICIÓN_MATERIAL_CAPA_4_ATRIBUTO_IFC = "MaterialLayers";
        public const string MATERIAL_CAPA_COMPOSICIÓN_1_ATRIBUTO_IFC = "Material";
        public const string CAPAS_MATERIAL_ESPESOR_ATRIBUTO_IFC = "LayerThickness";
        public const string NOMBRE_ATRIBUTO_IFC_MATERIAL = "Name";

        // Estructura espacial y localización.
        public const string NIVEL_IFC = "IfcBuildingStorey";
        public const string ESPACIO_IFC_2 = "IfcSpace";
        /// <summary>
        /// Decomposes, ContainedInStructure, ContainsElements and IsDecomposedBy each pair with the
        /// relationship attribute on the following line to reach the parent or child objects.
        /// </summary>
        public const string NIVEL_ATRIBUTO_IFC = "Decomposes";
        public const string REFERENCIA_ALTURA_ATRIBUTO_IFC = "RelatingObject";
        public const string ESTRUCTURA_AGRUPADORA_ATRIBUTO_IFC = "ContainedInStructure";
        public const string ESTRUCTURA_AGRUPADORA_ATRUBUTO_VALUE_IFC = "RelatingStructure";
        public const string ESTRUCTURA_AGRUPADORA_3_ATRIBUTO_IFC = "ContainsElements";
        public const string ESTRUCTURA_AGRUPADORA_3_2_ATRIBUTO_IFC = "RelatedElements";
        public const string AGRUPADO_3_ATRIBUTO_IFC = "IsDecomposedBy";
        public const string AGRUPADO_3_2_ATRIBUTO_IFC = "RelatedObjects";
        public const string OPERACIÓN_ATRIBUTO_IFC_2 = "ProvidesBoundaries";
        public const string LOCALIZACIÓN_ATRIBUTO_IFC = "RelatingSpace";

        // Huecos.
        public const string HOSPEDADO_ATRIBUTO_IFC = "HasOpenings";
        public const string HUECO_AUTO_ATRIBUTO_IFC = "HasOpenings";
        public const string MODELO_BIM_NOMBRADO_ATRIBUTO_IFC = "RelatedOpeningElement";
        public const string HOSTING_HUECO_ATRIBUTO_IFC = "RelatedOpeningElement";
        /// <summary>
        /// From an opening back to its host: VoidsElements gives the voiding relationship and
        /// RelatingBuildingElement gives the host element.
        /// </summary>
        public const string IDENTIFICADOR_ELEMENTO_GENERADOR_EN_MODELO_IFC = "VoidsElements";
        public const string ELEMENTO_GENERADOR_ATRIBUTO_IFC = "RelatingBuildingElement";
    }
}
