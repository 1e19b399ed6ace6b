/*
 * Adds no members; its only constructor forwards scheme, host and port to the base class, with an
 * empty string as the fourth argument.
 */
using BrivaTo.MAMBA.Library.Clases.Base;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class ConexiónPrecioCentro : ConexiónAServicioWebBase
    {
        #region Constructores

        public ConexiónPrecioCentro(EsquemasDeConexión esquemaDeConexión, string host, int puerto)
            : base(esquemaDeConexión, host, puerto, "")
        {
        }
        #endregion
    }
}
