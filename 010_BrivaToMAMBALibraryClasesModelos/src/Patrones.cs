namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Patrones de texto de los códigos de residuos.
    /// </summary>
    public static class Patrones
    {
        /// <summary>
        /// Signos y espacios en los bordes de una clave de residuo (la de un residuo con masa
        /// negativa empieza por '-'), que se quitan para obtener su código LER.
        /// </summary>
        public const string RegexLimpiarBordes = @"^[\s\-]+|\s+$";

        /// <summary>
        /// Último carácter de los códigos LER ("17 01 01") con que se agrupan los residuos por
        /// naturaleza, leído por posición: [0] '1' hormigón (17 01 01), [1] '3' plásticos (17 02 03),
        /// [2] '5' hierro y acero (17 04 05), [3] '2' ladrillos (17 01 02),
        /// [8] '1' papel y cartón (20 01 01) y [14] '*', marca de residuo peligroso de la lista
        /// europea. Las demás posiciones no se leen.
        /// </summary>
        public const string CaracteresCódigoEuropeoResiduos = "1352----1-----*";
    }
}
