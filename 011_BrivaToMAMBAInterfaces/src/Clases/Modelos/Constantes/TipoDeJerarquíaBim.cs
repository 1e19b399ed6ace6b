/*
 * Levels of the BIM hierarchy, from the whole project down to materials, files and other entities.
 */
namespace BrivaTo.MAMBA.Interfaces.Clases.Modelos.Constantes
{
    public enum TipoDeJerarquíaBim
    {
        Proyecto     = 1,
        /// <summary>
        /// Members after Proyecto are numbered implicitly: Emplazamiento is 2 and Otro is 12, so
        /// reordering them changes the stored numbers.
        /// </summary>
        Emplazamiento,
        Edificio,
        Nivel,
        Espacio,
        ElementoConstructivo,
        Hueco,
        Material,
        Archivo,
        Generador,
        Entidad,
        Otro
    }
}
