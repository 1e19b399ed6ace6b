/*
 * Identifies a BIM element by its element identifier plus the path of the model it belongs to. The
 * constructor stores both, caches a text form joined by "Ñ" and computes an FNV-1a style hash over
 * them joined by "|", so ToString and GetHashCode just return stored values. Equals is not
 * overridden, so value equality comes from the comparer below, which checks the cached hash first
 * and then both strings.
 */
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class IdentificadorDeElementoBim
    {
        #region Propiedades
        public string Identificador { get; private set; }
        public string RutaModelo { get; private set; }
        #endregion
        #region Métodos: privado
        /// <summary>
        /// Generate hash code using FNV-1a algorithm
        /// </summary>
        private void GenerateHashCode()
        {
            // FNV offset basis; the unchecked cast turns it into a negative int.
            int hash = unchecked((int)2166136261);
            // The separator keeps pairs such as ("ab","c") and ("a","bc") from producing the same
            // text.
            string str = Identificador + "|" + RutaModelo;
            foreach (char c in str)
            {
                hash = hash ^ c;
                hash *= 16777619;
            }

            _hashCode = hash;
        }
        #endregion
        #region Variables
        private int _hashCode;
        /// <summary>
        /// Text representation for caching
        /// </summary>
        private readonly string _stringRepresentation;
        #endregion
        #region Métodos: público
        public override string ToString()
        {
            return _stringRepresentation;
        }

        public override int GetHashCode()
        {
            return _hashCode;
        }
        #endregion
        #region Constructores
        public IdentificadorDeElementoBim(string identificadorDeElemento, string rutaDeModelo)
        {
            Identificador = identificadorDeElemento;
            RutaModelo = rutaDeModelo;
            _stringRepresentation = Identificador + "Ñ" + RutaModelo;
            // Must come after both properties are assigned, since the hash reads them.
            GenerateHashCode();
        }
        #endregion
    }

    class ComparadorDeIdentificadorDeElementoBim : IEqualityComparer<IdentificadorDeElementoBim>
    {
        /// <summary>
        /// Equality is decided by the cached hash and both properties; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool Equals(IdentificadorDeElementoBim primerObjeto, IdentificadorDeElementoBim segundoObjeto) => primerObjeto.GetHashCode() == segundoObjeto.GetHashCode() && primerObjeto.Identificador == segundoObjeto.Identificador && primerObjeto.RutaModelo == segundoObjeto.RutaModelo;
        public int GetHashCode(IdentificadorDeElementoBim c) => c.GetHashCode();
    }
}
