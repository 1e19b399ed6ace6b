namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public partial class MetadatosDeModeloBim
    {
        /// <summary>
        /// Nombre del modelo: su nombre de archivo sin extensión.
        /// </summary>
        public string Nombre => System.IO.Path.GetFileNameWithoutExtension(NombreDeArchivo);

        /// <summary>
        /// Código que distingue el modelo en el documento: el valor con el que se comparan los modelos.
        /// </summary>
        public string Código => ValorComparación;
    }
}
