// Stand-in: the obfuscator's string decoder CadenasProtegidas.Obtener (literals in 010's DatosGenerales).
// Decodes nothing: returns the one fixed placeholder key for any number. Marcador is that key, the same
// one every decoder stand-in of this folder returns (004's resource file holds it with an empty value).
public static class CadenasProtegidas
{
    public const string Marcador = "CadenaProtegidaNoDisponible";

    public static string Obtener(int número) => Marcador;
}
