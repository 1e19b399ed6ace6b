using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class Medición
    {
        /// <summary>
        /// Indica si la línea es la cota de un plano; las líneas de medición de este modelo no lo son.
        /// </summary>
        public bool PlanoAcotado => false;

        /// <summary>
        /// Indica si la línea mide huecos BIM en lugar de elementos.
        /// </summary>
        public bool Hueco => IdentificadoresDeHuecosBim.Any() && !IdentificadoresDeElementosBim.Any();

        /// <summary>
        /// Indica si la línea guarda datos de acceso; las líneas de medición de este modelo no los guardan.
        /// </summary>
        public bool DatosDeAcceso => false;

        /// <summary>
        /// Indica si la línea guarda datos para enviar a valorar; las líneas de medición de este modelo no los guardan.
        /// </summary>
        public bool DatosParaEnvíoAValorar => false;

        /// <summary>
        /// Certifica a origen el porcentaje dado de la línea si tiene alguna dimensión.
        /// </summary>
        /// <returns>Si se ha certificado.</returns>
        public bool CertificarSiHubierenDimensiones(Certificación certificaciónAsociada, decimal porcentaje)
        {
            if (Magnitudes?.Any(magnitud => magnitud.HasValue) != true)
                return false;
            CertificarPorcentajeAOrigen(certificaciónAsociada, porcentaje);
            return true;
        }
    }
}
