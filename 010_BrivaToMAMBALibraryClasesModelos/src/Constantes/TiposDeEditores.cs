/*
 * Maps each Editores value, covering the header, body and footer areas plus Ninguno, to a display
 * text, and exposes the table through a shared getter-only property.
 */
using BrivaTo.MAMBA.Utilities.Recursos;

using System.Collections.Concurrent;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    public static class TiposDeEditores
    {
        /// <summary>
        /// Eight entries: three headers, the body, three footers and Ninguno. Their texts come from
        /// resource entries in the PlantillaDeInforme group, not from a group named after this
        /// class, so the resource names must be looked for under that prefix.
        /// </summary>
        private readonly static ConcurrentDictionary<Editores, string> tipos = new ConcurrentDictionary<Editores, string>
        {
            [Editores.EncabezadoPrimeraPágina] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_EncabezadoPrimeraPágina,
            [Editores.EncabezadoPáginasImpares] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_EncabezadoPáginasImpares,
            [Editores.EncabezadoPorDefecto] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_EncabezadoPorDefecto,
            [Editores.Cuerpo] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_Cuerpo,
            [Editores.PiePrimeraPágina] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_PiePrimeraPágina,
            [Editores.PiePáginasImpares] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_PiePáginasImpares,
            [Editores.PiePorDefecto] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_PiePorDefecto,
            [Editores.Ninguno] = Resources.MAMBAlibrary_Constantes_PlantillaDeInforme_SinEditor
        };

        /// <summary>
        /// Every caller gets the same dictionary instance.
        /// </summary>
        public static ConcurrentDictionary<Editores, string> Tipos { get => tipos; }
    }
}
