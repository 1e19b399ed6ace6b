using System;
using System.Collections.Generic;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Número de decimales con que se certifica una cantidad.
    /// </summary>
    public enum Décimas
    {
        Diez = 10
    }

    public partial class Descomposición
    {
        /// <summary>
        /// Líneas que se certifican enteras como un solo elemento del modelo BIM: esta línea.
        /// </summary>
        private IList<Descomposición> Descomposiciones => new[] { this };

        /// <summary>
        /// Certifica el rendimiento de la línea en la certificación dada, redondeado a los decimales dados: devuelve su valor
        /// certificado (añadido si no lo había) con el rendimiento como valor sin factor K.
        /// </summary>
        private ValorCertificado CertificarCantidad(Certificación certificación, Décimas decimales)
        {
            decimal cantidad = Math.Round(Rendimiento, (int)decimales);
            ValorCertificado valorCertificado = ObtenerValorCertificado(certificación);
            if (valorCertificado == null)
            {
                valorCertificado = new ValorCertificado(this, certificación, cantidad);
                ValoresCertificados.Add(valorCertificado);
            }
            valorCertificado.FactorSinK = cantidad;
            return valorCertificado;
        }
    }
}
