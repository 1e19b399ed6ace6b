namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class DatosGenerales
    {
        /// <summary>
        /// Añade a los datos generales la información técnica del código indicado, con ese valor.
        /// </summary>
        /// <param name="código">Código de la información técnica.</param>
        /// <param name="valor">Valor que toma.</param>
        /// <returns>La información técnica añadida, o null si el código está vacío o ya existe.</returns>
        public InformaciónTécnica AñadirParDeInformaciónTécnica(string código, object valor)
        {
            InformaciónTécnica nuevaIT = AñadirInformaciónTécnica(código, código, string.Empty, string.Empty);
            if (nuevaIT != null)
                nuevaIT.Valor = valor?.ToString();
            return nuevaIT;
        }
    }
}
