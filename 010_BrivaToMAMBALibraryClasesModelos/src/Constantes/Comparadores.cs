/*
 * Pairs each comparison operator with its descriptive text from the project's resources and hands
 * that table out through a getter-only property. The table is built once in a static field
 * initializer, and Diccionario returns that same instance on every access rather than a copy, so
 * all callers share one dictionary. Looking up a Comparador value that is not listed here through
 * the indexer throws KeyNotFoundException.
 */
using System.Collections.Generic;
using BrivaTo.MAMBA.Utilities.Recursos;

namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Scope de los comparadores disponibles
    /// </summary>
    public static class Comparadores
    {
        /// <summary>
        /// Each description is read from Resources once, when the type is initialized, so the
        /// sixteen entries keep whatever text the resources returned at that moment.
        /// </summary>
        private static readonly IDictionary<Comparador, string> comparadores = new Dictionary<Comparador, string>
        {
            [Comparador.IgualA] = Resources.MAMBAlibrary_Constantes_Comparadores_IgualA,
            [Comparador.DistintoDe] = Resources.MAMBAlibrary_Constantes_Comparadores_DistintoDe,
            [Comparador.Contiene] = Resources.MAMBAlibrary_Constantes_Comparadores_Contiene,
            [Comparador.NoContiene] = Resources.MAMBAlibrary_Constantes_Comparadores_NoContiene,
            [Comparador.EmpiezaPor] = Resources.MAMBAlibrary_Constantes_Comparadores_EmpiezaPor,
            [Comparador.NoEmpiezaPor] = Resources.MAMBAlibrary_Constantes_Comparadores_NoEmpiezaPor,
            [Comparador.AcabaPor] = Resources.MAMBAlibrary_Constantes_Comparadores_AcabaPor,
            [Comparador.NoAcabaPor] = Resources.MAMBAlibrary_Constantes_Comparadores_NoAcabaPor,
            [Comparador.MayorQue] = Resources.MAMBAlibrary_Constantes_Comparadores_MayorQue,
            [Comparador.MayorOIgualQue] = Resources.MAMBAlibrary_Constantes_Comparadores_MayorOIgualQue,
            [Comparador.MenorQue] = Resources.MAMBAlibrary_Constantes_Comparadores_MenorQue,
            [Comparador.MenorOIgualQue] = Resources.MAMBAlibrary_Constantes_Comparadores_MenorOIgualQue,
            [Comparador.TieneValor] = Resources.MAMBAlibrary_Constantes_Comparadores_TieneValor,
            [Comparador.NoTieneValor] = Resources.MAMBAlibrary_Constantes_Comparadores_NoTieneValor,
            [Comparador.Regex] = Resources.MAMBAlibrary_Constantes_Comparadores_Regex,
            [Comparador.ParámetroNoExiste] = Resources.MAMBAlibrary_Constantes_Comparadores_ParámetroNoExiste
        };

        /// <summary>
        /// Todos los comparadores disponibles y sus descripciones.
        /// <para>Clave: el comparador (<see cref="Comparador"/>)</para>
        /// <para>Valor: la descripción de ese comparador</para>
        /// </summary>
        public static IDictionary<Comparador, string> Diccionario => comparadores;
    }
}
