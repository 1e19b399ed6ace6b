namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class ValorCertificado
    {
        /// <summary>
        /// Factor K (porcentaje) aplicado al valor certificado.
        /// </summary>
        public decimal FactorK { get; set; }

        /// <summary>
        /// Valor certificado sin aplicar el factor K.
        /// </summary>
        public decimal FactorSinK { get; set; }

        /// <summary>
        /// Notifica a las vistas el cambio de la propiedad dada y del valor (el recálculo lo hace la asignación de <see cref="Valor"/>).
        /// </summary>
        /// <param name="nombreDePropiedad">Nombre de la propiedad cambiada.</param>
        public void NotificarAVistaCambioEnLaPropiedadYRecalcularSiEsNecesario(string nombreDePropiedad)
        {
            NotificarAVistaCambioEnLaPropiedad(nombreDePropiedad, nameof(Valor));
        }
    }
}
