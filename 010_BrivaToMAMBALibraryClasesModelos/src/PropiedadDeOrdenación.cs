/*
 * Holds one sort key for an iteration: a property path, a descending flag and a grouping flag. The
 * private fields carry the JSON names, and the public wrappers are excluded from serialization, so
 * Json.NET reads and writes the fields directly. Each setter raises a view notification only when
 * the value really changes. ObtenerValorDePropiedad resolves the path against an iteration
 * object's property list to read the sort value from one item.
 */
using BrivaTo.MAMBA.Library.Clases.Base;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using System.Linq;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    public class PropiedadDeOrdenación : NotificaciónAVistas
    {
        [JsonProperty("ruta")]
        private string ruta;

        [JsonProperty("ordenaciónDescendente")]
        private bool ordenaciónDescendente;

        [JsonProperty("agruparResultados")]
        private bool agruparResultados;

        [JsonIgnore]
        public string Ruta
        {
            get => ruta;
            set
            {
                // Assigning the same value is a no-op, so bound views get no redundant change
                // notification.
                if (value != ruta)
                {
                    ruta = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(Ruta));
                }
            }
        }

        [JsonIgnore]
        public bool OrdenaciónDescendente
        {
            get => ordenaciónDescendente;
            set
            {
                if (value != ordenaciónDescendente)
                {
                    ordenaciónDescendente = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(OrdenaciónDescendente));
                }
            }
        }

        [JsonIgnore]
        public bool AgruparResultados
        {
            get => agruparResultados;
            set
            {
                if (value != agruparResultados)
                {
                    agruparResultados = value;
                    NotificarAVistaCambioEnLaPropiedad(nameof(AgruparResultados));
                }
            }
        }

        /// <summary>
        /// Looks up the first property whose path equals Ruta and reads its value from
        /// objetoIterado. It returns null when no path matches, or when Ruta is null and no
        /// property path is null.
        /// </summary>
        public object ObtenerValorDePropiedad(ObjetoDeOrdenDeIteraciónBase objetoDeOrdenDeIteración, object objetoIterado)
        {
            return objetoDeOrdenDeIteración.TipoDeObjeto.Propiedades.FirstOrDefault(c => c.ObtenerRuta() == Ruta)?.ObtenerValor(objetoIterado);
        }

        /// <summary>
        /// Copies the backing fields directly, so the copy is built without raising any change
        /// notifications.
        /// </summary>
        public PropiedadDeOrdenación Clonar()
        {
            return new PropiedadDeOrdenación
            {
                ruta = this.ruta,
                ordenaciónDescendente = this.ordenaciónDescendente,
                agruparResultados = this.agruparResultados
            };
        }

        [JsonConstructor]
        public PropiedadDeOrdenación()
        {
            ruta = null;
            ordenaciónDescendente = false;
            agruparResultados = false;
        }
    }
}
