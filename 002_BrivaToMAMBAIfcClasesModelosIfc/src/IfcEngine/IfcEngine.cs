using System;
using IfcEngineNativo;

namespace IfcEngine
{
    /// <summary>
    /// Envoltorio del motor IFC nativo. Las posiciones de memoria son los identificadores que da el motor; 0 es nulo.
    /// </summary>
    public static class IfcEngine
    {
        /// <summary>
        /// Abre un modelo IFC. Devuelve la posición de memoria del modelo, o 0 si el archivo no es un modelo IFC.
        /// </summary>
        public static long OpenModel(string rutaDeArchivo)
            => MotorIfc.AbrirModelo(rutaDeArchivo);

        public static void CloseModel(long posiciónDeMemoriaDelModelo)
            => MotorIfc.CerrarModelo(posiciónDeMemoriaDelModelo);

        public static long ObtenerPosiciónDeMemoriaDeColecciónDeObjetosIfcPorTipo(long posiciónDeMemoriaDelModelo, string tipoIfc)
            => MotorIfc.ObtenerExtensión(posiciónDeMemoriaDelModelo, tipoIfc);

        /// <summary>
        /// Devuelve el número de objetos de una categoría del modelo y su colección en <paramref name="posiciónDeMemoriaDeColección"/>.
        /// </summary>
        public static long ObtenerColecciónYNúmeroDeElementosDeUnaCategoríaEnElModelo(long posiciónDeMemoriaDelModelo, string categoría, ref long posiciónDeMemoriaDeColección)
        {
            posiciónDeMemoriaDeColección = MotorIfc.ObtenerExtensión(posiciónDeMemoriaDelModelo, categoría);
            return MotorIfc.NúmeroDeMiembros(posiciónDeMemoriaDeColección);
        }

        /// <summary>
        /// Devuelve el número de elementos de la colección de un atributo (directo o inverso) y la colección en <paramref name="posiciónDeMemoriaDeColección"/>.
        /// </summary>
        public static long ObtenerColecciónYNúmeroDeElementosContenidaEnUnAtributo(long posiciónDeMemoriaDelObjeto, string atributo, out long posiciónDeMemoriaDeColección)
        {
            posiciónDeMemoriaDeColección = MotorIfc.ObtenerAgregado(posiciónDeMemoriaDelObjeto, atributo);
            return MotorIfc.NúmeroDeMiembros(posiciónDeMemoriaDeColección);
        }

        public static long ObtenerPosiciónDeMemoriaDeColección(long posiciónDeMemoriaDelObjeto, string atributo)
            => MotorIfc.ObtenerAgregado(posiciónDeMemoriaDelObjeto, atributo);

        public static long ObtenerNúmeroDeElementosDeUnaColección(long posiciónDeMemoriaDeColección)
            => MotorIfc.NúmeroDeMiembros(posiciónDeMemoriaDeColección);

        public static IntPtr ObtenerPunteroDeMemoriaDeElementoDeColección(long posiciónDeMemoriaDeColección, int índice)
            => (IntPtr)MotorIfc.ObtenerInstanciaDeAgregado(posiciónDeMemoriaDeColección, índice);

        public static string ObtenerValorDeEnumerado(long posiciónDeMemoriaDeColección, int índice)
            => MotorIfc.ObtenerTextoDeAgregado(posiciónDeMemoriaDeColección, índice);

        public static IntPtr ObtenerPosiciónDeMemoriaDeValorDeAtributoDeObjetoIfc(IntPtr posiciónDeMemoriaDelObjeto, string atributo)
            => (IntPtr)MotorIfc.ObtenerInstancia(posiciónDeMemoriaDelObjeto.ToInt64(), atributo);

        public static string ObtenerValorDeAtributoDeTexto(IntPtr posiciónDeMemoriaDelObjeto, string atributo)
            => MotorIfc.ObtenerTexto(posiciónDeMemoriaDelObjeto.ToInt64(), atributo);

        public static double ObtenerValorDeAtributoDeNúmeroDoble(IntPtr posiciónDeMemoriaDelObjeto, string atributo)
            => MotorIfc.ObtenerReal(posiciónDeMemoriaDelObjeto.ToInt64(), atributo);

        public static string ObtenerNombreTipoDeObjetoIfc(long posiciónDeMemoriaDelObjeto)
            => MotorIfc.NombreDeEntidad(posiciónDeMemoriaDelObjeto);

        /// <summary>
        /// Indica si el objeto es del tipo IFC dado o de uno de sus subtipos.
        /// </summary>
        public static bool EsElObjetoDelTipoDado(long posiciónDeMemoriaDelModelo, long posiciónDeMemoriaDelObjeto, string tipoIfc)
            => MotorIfc.EsDelTipo(posiciónDeMemoriaDelObjeto, tipoIfc);
    }
}
