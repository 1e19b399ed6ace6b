namespace BrivaTo.MAMBA.Library.Clases.Modelos.Constantes
{
    /// <summary>
    /// Modelos de información técnica con los que se calcula la fianza de residuos: el volumen de
    /// residuos de construcción y demolición, o el coeficiente reductor de corrección.
    /// </summary>
    public enum EIdaInformaciónTécnica
    {
        Ninguno,
        C_RcdResiduosDeConstrucción,
        C_MReductoraCoeficienteDeCorrección
    }
}
