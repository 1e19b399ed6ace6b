namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class ValorDinámico
    {
        /// <summary>
        /// Valor guardado sobre el que trabajan el calculador y el asignador (el precio, factor o valor sin transformar).
        /// </summary>
        public dynamic PorDefecto { get; set; }
    }
}
