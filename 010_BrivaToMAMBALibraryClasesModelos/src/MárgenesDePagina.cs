using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using DocumentFormat.OpenXml;
using Newtonsoft.Json;
using WP = DocumentFormat.OpenXml.Wordprocessing;

namespace BrivaTo.MAMBA.Library.Clases.Modelos
{
    /// <summary>
    /// Bindable margin set in whole millimetres, stored in private fields that are serialized under
    /// short lowercase JSON names while the public properties are ignored by the serializer. Bottom
    /// and top are signed and the other five unsigned, matching the OpenXML attribute types they
    /// map to.
    /// </summary>
    public class MárgenesDePagina : NotificaciónAVistas
    {
        #region Campos

        /// <summary>
        /// El valor del margen inferior en milímetros.
        /// </summary>
        [JsonProperty(PropertyName = "inferior")]
        private int Inferior0;

        /// <summary>
        /// El valor del margen del pie en milímetros.
        /// </summary>
        [JsonProperty(PropertyName = "pie")]
        private uint Pie0;

        /// <summary>
        /// El valor del margen de encuadernación en milímetros.
        /// </summary>
        [JsonProperty(PropertyName = "encuadernación")]
        private uint Encuadernación0;

        /// <summary>
        /// El valor del margen de encabezado en milímetros.
        /// </summary>
        [JsonProperty(PropertyName = "encabezado")]
        private uint Encabezado0;

        /// <summary>
        /// El valor del margen izquierdo en milímetros.
        /// </summary>
        [JsonProperty(PropertyName = "izquierda")]
        private uint Izquierda0;

        /// <summary>
        /// El valor del margen derecho en milímetros.
        /// </summary>
        [JsonProperty(PropertyName = "derecha")]
        private uint Derecha0;

        /// <summary>
        /// El valor del margen superior en milímetros.
        /// </summary>
        [JsonProperty(PropertyName = "superior")]
        private int Superior0;

        #endregion Campos

        #region Propiedades

        /// <summary>
        /// Especifica el valor del margen inferior en milímetros.
        /// </summary>
        [JsonIgnore]
        public int Inferior
        {
            get => Inferior0;
            set
            {
                // Assigning an equal value raises no change notification, so views only hear about
                // real changes; the same guard is used by every margin setter.
                if (Inferior0 != value)
                {
                    Inferior0 = value;
                    NotificarAVistaCambioEnLaPropiedad("Inferior");
                }
            }
        }

        /// <summary>
        /// Especifica el valor del margen del pie en milímetros.
        /// </summary>
        [JsonIgnore]
        public uint Pie
        {
            get => Pie0;
            set
            {
                // The value is unsigned, so a negative footer margin cannot be stored here at all.
                if (Pie0 != value)
                {
                    Pie0 = value;
                    NotificarAVistaCambioEnLaPropiedad("Pie");
                }
            }
        }

        /// <summary>
        /// Especifica el margen de encuadernación en milímetros.
        /// </summary>
        [JsonIgnore]
        public uint Encuadernación
        {
            get => Encuadernación0;
            set
            {
                if (Encuadernación0 != value)
                {
                    Encuadernación0 = value;
                    NotificarAVistaCambioEnLaPropiedad("Encuadernación");
                }
            }
        }

        /// <summary>
        /// Especifica el margen de encabezado en milímetros.
        /// </summary>
        [JsonIgnore]
        public uint Encabezado
        {
            get => Encabezado0;
            set
            {
                if (Encabezado0 != value)
                {
                    Encabezado0 = value;
                    NotificarAVistaCambioEnLaPropiedad("Encabezado");
                }
            }
        }

        /// <summary>
        /// Especifica el valor del margen izquierdo en milímetros.
        /// </summary>
        [JsonIgnore]
        public uint Izquierda
        {
            get => Izquierda0;
            set
            {
                if (Izquierda0 != value)
                {
                    Izquierda0 = value;
                    NotificarAVistaCambioEnLaPropiedad("Izquierda");
                }
            }
        }

        /// <summary>
        /// Especifica el valor del margen derecho en milímetros.
        /// </summary>
        [JsonIgnore]
        public uint Derecha
        {
            get => Derecha0;
            set
            {
                if (Derecha0 != value)
                {
                    Derecha0 = value;
                    NotificarAVistaCambioEnLaPropiedad("Derecha");
                }
            }
        }

        /// <summary>
        /// Especifica el margen superior en milímetros.
        /// </summary>
        [JsonIgnore]
        public int Superior
        {
            get => Superior0;
            set
            {
                if (Superior0 != value)
                {
                    Superior0 = value;
                    // The notified name must match the property name exactly, or bound views will
                    // not refresh.
                    NotificarAVistaCambioEnLaPropiedad("Superior");
                }
            }
        }

        /// <summary>
        /// Obtiene un modelo de márgenes de página OpenXML.
        /// </summary>
        [JsonIgnore]
        public WP.PageMargin MárgenesDePáginaOpenXml => new WP.PageMargin
        {
            Bottom = new Int32Value((int)(Inferior * 56.43127962085308)),
            Footer = new UInt32Value((uint)(Pie * 56.43127962085308)),
            Gutter = new UInt32Value((uint)(Encuadernación * 56.43127962085308)),
            Header = new UInt32Value((uint)(Encabezado * 56.43127962085308)),
            Left = new UInt32Value((uint)(Izquierda * 56.43127962085308)),
            Right = new UInt32Value((uint)(Derecha * 56.43127962085308)),
            Top = new Int32Value((int)(Superior * 56.43127962085308))
        };

        #endregion Propiedades

        #region Métodos

        /// <summary>
        /// Obtiene una copia de estos márgenes de página.
        /// </summary>
        /// <returns>Una copia de estos márgenes de página.</returns>
        public MárgenesDePagina Clonar() => new MárgenesDePagina(Inferior0, Pie0, Encuadernación0, Encabezado0, Izquierda0, Derecha0, Superior0);

        #endregion Métodos

        #region Constructores

        /// <summary>
        /// Crea un modelo de márgenes de página.
        /// </summary>
        [JsonConstructor]
        public MárgenesDePagina() : this(10, 10, 10, 10, 20, 20, 10)
        {
        }

        /// <summary>
        /// Crea un modelo de márgenes de página con Unidades predeterminadas.
        /// </summary>
        /// <param name="inferior">El valor del margen inferior en milímetros.</param>
        /// <param name="pie">El valor del margen del pie en milímetros.</param>
        /// <param name="encuadernación">El valor del margen de encuadernación en milímetros.</param>
        /// <param name="encabezado">El valor del margen de encabezado en milímetros.</param>
        /// <param name="izquierda">El valor del margen izquierdo en milímetros.</param>
        /// <param name="derecha">El valor del margen derecho en milímetros.</param>
        /// <param name="superior">El valor del margen superior en milímetros.</param>
        public MárgenesDePagina(int inferior = 10, uint pie = 10, uint encuadernación = 10, uint encabezado = 10, uint izquierda = 20, uint derecha = 20, int superior = 20)
        {
            // Assignment goes through the properties, so each of the seven values raises its
            // notification when it differs from the zero field default.
            Inferior = inferior;
            Pie = pie;
            Encuadernación = encuadernación;
            Encabezado = encabezado;
            Izquierda = izquierda;
            Derecha = derecha;
            // The parameterless JSON constructor passes 10 for the top margin, while this
            // constructor defaults it to 20, so the two ways of building an instance with no
            // arguments give different top margins.
            Superior = superior;
        }

        #endregion Constructores
    }
}
