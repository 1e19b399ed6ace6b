using System.ComponentModel;

namespace BrivaTo.MAMBA.Utilities.Clases.Modelos.Base
{
    //Aunque parezca que poner la seguridad en el setter es sinónimo de ocultamiento del único problema es de scope entre el interfaz y
    //la clase, es decir, si la propiedad de los datos es privada, necesitaría la zona de control, decisión, seguridad, consolidación en la misma clase,
    //además, el acceso que tendría en la misma clase mal diseñada sería casi sinónimo de ninguna seguridad, 
    //por eso sólo se hace necesaria la notificación de que un valor que el interfaz esta extrae
    public class NotificaciónAVistas : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Envía o notifica a la vista que un valor está cambiando
        /// </summary>
        /// <param name="nombresDePropiedades">Lista con los nombres de las propiedades que se ha cambiado su valor.</param>
        public virtual void NotificarAVistaCambioEnLaPropiedad(params string[] nombresDePropiedades)
        {
            // A null or empty name is skipped. Exceptions thrown by subscribers are swallowed, so
            // one failing handler does not stop the remaining names.
            foreach (string nombreDePropiedad in nombresDePropiedades)
            {
                if (!string.IsNullOrEmpty(nombreDePropiedad))
                    try
                    {
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nombreDePropiedad));
                    }
                    catch { }
            }
        }
    }
}
