using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Descomposición
    {
        /// <summary>
        /// Posiciones (desde 1) de las líneas de descomposición que llevan desde el capítulo raíz hasta esta línea,
        /// como las lee <see cref="Documento.DescomposiciónEnRuta(IList{int}, string, out Descomposición, string)"/>.
        /// </summary>
        public IList<int> RutaHaciaAncestro
        {
            get
            {
                if (ConceptoPadre == null)
                    return new List<int>();
                List<int> ruta = new List<int>(ConceptoPadre.RutaHaciaAncestro);
                ruta.Add(ConceptoPadre.Descomposición.IndexOf(this) + 1);
                return ruta;
            }
        }
    }
}
