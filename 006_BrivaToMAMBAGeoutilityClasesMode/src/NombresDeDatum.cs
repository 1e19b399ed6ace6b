/*
 * Lists ellipsoids and geodetic datums by name as a plain enum, so each member's value comes only
 * from its position in the declaration.
 */
namespace BrivaTo.MAMBA.Geoutility
{
    /// <summary>
    /// Datums cuyo elipsoide sabe asignar una <see cref="Clases.Modelos.Ubicación"/>.
    /// </summary>
    public enum NombresDeDatum
    {
        /// <summary>
        /// Values are implicit, so Airy is 0 and EUREF89 is 25; inserting or reordering members
        /// shifts every later value.
        /// </summary>
        Airy,
        AustralianNational,
        Bessel1841,
        Bessel1841Nambia,
        Clarke1866,
        Clarke1880,
        Everest,
        Fischer1960Mercury,
        Fischer1968,
        GRS1967,
        GRS1980,
        Helmert1906,
        Hough,
        International,
        Krassovsky,
        ModifiedAiry,
        ModifiedEverest,
        ModifiedFischer1960,
        SouthAmerican1969,
        WGS60,
        WGS66,
        WGS72,
        ED50,
        ETRS89,
        WGS84,
        EUREF89
    }
}
