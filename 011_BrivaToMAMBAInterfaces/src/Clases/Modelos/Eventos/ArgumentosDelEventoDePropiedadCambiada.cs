/*
 * Carries a changed property's name with its old and new values, set once by the constructor and
 * read-only outside since the setters are private.
 */
namespace BrivaTo.MAMBA.Interfaces.Clases.Modelos.Eventos
{
#pragma warning disable IDE1006
    public class ArgumentosDelEventoDePropiedadCambiada
    {
        public string NombreDePropiedad { get; private set; }
        public object ValorAnterior { get; private set; }
        public object ValorNuevo { get; private set; }

        /// <summary>
        /// Stores arguments unchecked, so null passes through; value types arrive boxed.
        /// </summary>
        public ArgumentosDelEventoDePropiedadCambiada(string nombreDeLaPropiedad, object valorAnterior, object valorNuevo)
        {
            NombreDePropiedad = nombreDeLaPropiedad;
            ValorAnterior = valorAnterior;
            ValorNuevo = valorNuevo;
        }
    }
#pragma warning restore IDE1006
}
