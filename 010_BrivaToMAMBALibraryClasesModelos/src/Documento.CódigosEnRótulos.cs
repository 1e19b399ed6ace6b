using BrivaTo.MAMBA.Library.Clases.Modelos.Constantes;
using System.Collections.Generic;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public sealed partial class Documento
    {
        /// <summary>
        /// Copia los códigos que los conceptos tienen en un rótulo de códigos al rótulo de códigos de valor dado,
        /// en los conceptos que aún no tienen código en éste.
        /// </summary>
        /// <param name="rótuloDeOrigen">Rótulo cuyos códigos se copian (null: el código sin rótulo).</param>
        /// <param name="valorDeRótuloDeDestino">Valor del rótulo de códigos que recibe la copia; si no existe, no se copia nada.</param>
        /// <param name="tipoDeVínculo">Con <see cref="TiposDeVínculo.Descomposición"/>, la copia alcanza también a los descendientes del concepto dado.</param>
        /// <param name="concepto">Concepto cuyo código se copia; null copia los de todos los conceptos del documento.</param>
        public void CódigoACódigoEnRótuloDeCódigos(RótuloDeCódigo rótuloDeOrigen, string valorDeRótuloDeDestino, TiposDeVínculo tipoDeVínculo = TiposDeVínculo.Ninguno, Concepto concepto = null)
        {
            RótuloDeCódigo rótuloDeDestino = DatosGenerales.RótulosDeCódigos.FirstOrDefault(rótulo => rótulo.Valor == valorDeRótuloDeDestino);
            if (rótuloDeDestino == null)
                return;

            HashSet<Concepto> conceptosACopiar = new HashSet<Concepto>();
            if (concepto == null)
                conceptosACopiar.UnionWith(Conceptos.ColecciónObservable);
            else if (tipoDeVínculo == TiposDeVínculo.Descomposición)
                concepto.ObtenerDescendientesRecursivamente(ref conceptosACopiar);
            else
                conceptosACopiar.Add(concepto);

            foreach (Concepto cualquierConcepto in conceptosACopiar)
            {
                Código códigoDeOrigen = cualquierConcepto.Códigos.Any() ? cualquierConcepto.ObtenerCódigo(rótuloDeOrigen) : null;
                if (códigoDeOrigen != null && !cualquierConcepto.Códigos.Any(código => código.RótuloDeCódigo == rótuloDeDestino))
                    cualquierConcepto.Códigos.Add(new Código(cualquierConcepto, rótuloDeDestino, códigoDeOrigen.Valor));
            }
        }
    }
}
