namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Constantes
{
    /// <summary>
    /// Tipos y atributos IFC de las propiedades y cantidades, y los textos con que el motor IFC da sus valores.
    /// </summary>
    public static class Constantes
    {
        public const string AtributoIfcNombreAtributo = "Name";

        // Tipos en mayúsculas, tal como se comparan.
        public const string IfcTipoIfcQuantityLength = "IFCQUANTITYLENGTH";
        public const string IfcTipoIfcQuantityArea = "IFCQUANTITYAREA";
        public const string IfcTipoIfcQuantityVolume = "IFCQUANTITYVOLUME";
        public const string IfcTipoIfcQuantityCount = "IFCQUANTITYCOUNT";
        public const string IfcTipoIfcQuantityWeight = "IFCQUANTITYWEIGHT";
        public const string IfcTipoIfcQuantityTime = "IFCQUANTITYTIME";
        public const string IfcTipoIfcPropertySingleValue = "IFCPROPERTYSINGLEVALUE";
        public const string IfcTipoIfcPropertyBoundedValue = "IFCPROPERTYBOUNDEDVALUE";
        public const string IfcTipoIfcPropertyListValue = "IFCPROPERTYLISTVALUE";
        public const string IfcTipoIfcPropertyEnumeratedValue = "IFCPROPERTYENUMERATEDVALUE";

        public const string AtributoIfcValorIfcQuantityLength = "LengthValue";
        public const string AtributoIfcValorIfcQuantityArea = "AreaValue";
        public const string AtributoIfcValorIfcQuantityVolume = "VolumeValue";
        public const string AtributoIfcValorIfcQuantityCount = "CountValue";
        public const string AtributoIfcValorIfcQuantityWeight = "WeightValue";
        public const string AtributoIfcValorIfcQuantityTime = "TimeValue";
        public const string AtributoIfcValorIfcPropertySingleValue = "NominalValue";
        public const string AtributoIfcValorIfcPropertyEnumeratedValue = "EnumerationValues";

        public const string SeparadorValoresDeColección = "; ";

        // Valores lógicos IFC (.T., .F., .U.) tal como los da el motor.
        public const string UnidadDeConceptoVerdadero = "T";
        public const string UnidadDeConceptoFalso = "F";
        public const string TextoIfcUndefined = "U";

        /// <summary>
        /// Primer número de un texto, con separador decimal '.' o ','.
        /// </summary>
        public const string PatronMétodoBaseConAlgo = @"-?\d+([.,]\d+)?";
    }
}
