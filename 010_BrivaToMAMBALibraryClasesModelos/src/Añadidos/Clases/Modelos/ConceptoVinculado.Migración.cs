namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class ConceptoVinculado
    {
        /// <summary>
        /// Migra un concepto vinculado leído de un repositorio de reglas anterior, que no guardaba su
        /// medición: se le da la medición que le dan sus constructores. Uno que ya la tiene no cambia.
        /// </summary>
        internal void MigrarMediciónDeConceptoVinculado()
        {
            _mediciónDeConceptoVinculado ??= new MediciónDeConceptoVinculado(this, string.Empty, string.Empty, string.Empty) { Multiplicador = 1M };
        }
    }
}
