/*
 * Keeps the view settings (font, row height, bold chapters and list colours) in one shared
 * instance that starts with hard-coded defaults. Because serialization is opt-in, only members
 * marked JsonProperty are written or read. Loading resets each persisted property to its default
 * and then overlays whatever the stored JSON contains, so a file missing some keys keeps the
 * defaults for them. Saving serializes the same members back to the same storage path.
 */
using System;
using System.Drawing;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Almacenamiento;
using BrivaTo.MAMBA.Utilities.Clases.Modelos.Base;
using Newtonsoft.Json;
using NLog;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
    /// <summary>
    /// Configuración de la presentación (fuentes, alturas y colores de los listados), guardada aparte
    /// de la configuración del modelo.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public partial class ConfiguraciónDeVista : NotificaciónAVistas
    {
        /// <summary>
        /// Storage key under the configuration data type, used by both loading and saving; changing
        /// it makes loading fall back to defaults for settings saved earlier.
        /// </summary>
        private const string rutaDeArchivoDeConfiguración = "SaveData/ConfiguraciónDeVista";

        private static readonly Logger registroDeOperaciones = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created once at type initialization. The constructor is private, so this is the only
        /// instance, and it already holds the defaults before any load.
        /// </summary>
        public static ConfiguraciónDeVista InstanciaÚnicaDeConfiguración { get; } = new ConfiguraciónDeVista();

        /// <summary>
        /// Not marked JsonProperty, so it is never persisted.
        /// </summary>
        public PruebaDeConexión PruebaDeConexión { get; } = new PruebaDeConexión();

        /// <summary>
        /// These persisted properties are auto-implemented, so assigning them raises no change
        /// notification from their setters.
        /// </summary>
        [JsonProperty] public string NombreDeFamiliaDeFuente { get; set; }
        [JsonProperty] public double TamañoDeFuente { get; set; }
        [JsonProperty] public double AlturaDeFilas { get; set; }
        [JsonProperty] public bool NegritaEnCapítulos { get; set; }
        [JsonProperty] public Color ColorPrincipal { get; set; }
        [JsonProperty] public Color ColorDePreselección { get; set; }
        [JsonProperty] public Color ColorDeFondoDeCapítuloRaiz { get; set; }
        [JsonProperty] public Color ColorDeTextoDeCapítuloRaiz { get; set; }
        [JsonProperty] public Color ColorDeFondoDeCapítulos { get; set; }
        [JsonProperty] public Color ColorDeTextoDeCapítulos { get; set; }
        [JsonProperty] public Color ColorDeFondoDeConceptosDescompuestos { get; set; }
        [JsonProperty] public Color ColorDeTextoDeConceptosDescompuestos { get; set; }
        [JsonProperty] public Color ColorDeFondoDeConceptosAuxiliares { get; set; }
        [JsonProperty] public Color ColorDeTextoDeConceptosAuxiliares { get; set; }
        [JsonProperty] public Color ColorDeFondoDeConceptosSinClasificar { get; set; }
        [JsonProperty] public Color ColorDeTextoDeConceptosSinClasificar { get; set; }
        [JsonProperty] public Color ColorDeFondoDeManoDeObra { get; set; }
        [JsonProperty] public Color ColorDeTextoDeManoDeObra { get; set; }
        [JsonProperty] public Color ColorDeFondoDeMaquinaria { get; set; }
        [JsonProperty] public Color ColorDeTextoDeMaquinaria { get; set; }
        [JsonProperty] public Color ColorDeFondoDeMateriales { get; set; }
        [JsonProperty] public Color ColorDeTextoDeMateriales { get; set; }
        [JsonProperty] public Color ColorDeFondoDeMediosAuxiliares { get; set; }
        [JsonProperty] public Color ColorDeTextoDeMediosAuxiliares { get; set; }
        [JsonProperty] public Color ColorDeFondoDeHerramientas { get; set; }
        [JsonProperty] public Color ColorDeTextoDeHerramientas { get; set; }
        [JsonProperty] public Color ColorDeFondoDeClasificaciónDeResiduos { get; set; }
        [JsonProperty] public Color ColorDeTextoDeClasificaciónDeResiduos { get; set; }
        [JsonProperty] public Color ColorDeFondoDeComponentesAdicionalesDeResiduo { get; set; }
        [JsonProperty] public Color ColorDeTextoDeComponentesAdicionalesDeResiduo { get; set; }

        /// <summary>
        /// Carga la configuración guardada; sin archivo, o con uno ilegible, quedan los valores por defecto.
        /// </summary>
        public void CargarConfiguración()
        {
            // Defaults go in first because PopulateObject only sets members present in the JSON.
            // For example, a file holding only TamañoDeFuente 14 leaves every colour at its
            // default.
            AsignarValoresPorDefecto();
            if (AlmacenamientoMamba.InstanciaÚnica.ExisteArchivo(rutaDeArchivoDeConfiguración, AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración))
            {
                try
                {
                    // Overwrites matching properties of this same instance instead of creating a
                    // new one, so existing references to the singleton stay valid.
                    JsonConvert.PopulateObject(AlmacenamientoMamba.InstanciaÚnica.ObtenerTextoDeArchivo(rutaDeArchivoDeConfiguración, AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración), this);
                }
                catch (Exception excepción)
                {
                    // The exception is attached under the key "excepción", the same text as
                    // AppConfig.NLog.PROPERTIES_KEY_EXCEPTION. The failure is logged and not
                    // rethrown, so an unreadable or malformed file does not reach the caller.
                    registroDeOperaciones.Error(new LogEventInfo { Message = string.Format(Utilities.Recursos.Resources.MAMBAshared_Logger_CualquierClase_ExcepciónEnMétodo, nameof(CargarConfiguración)), Properties = { { "excepción", excepción } } });
                    // Restores the defaults again because PopulateObject may have set some
                    // properties before failing, which would otherwise leave a mix of file values
                    // and default values.
                    AsignarValoresPorDefecto();
                }
            }
        }

        public void GuardarConfiguración()
        {
            // Writes only the JsonProperty members to the same path that CargarConfiguración
            // reads.
            AlmacenamientoMamba.InstanciaÚnica.GuardarContenidoEnArchivo(rutaDeArchivoDeConfiguración, JsonConvert.SerializeObject(this), AlmacenamientoMamba.TipoDeDatosAlmacén.Configuración, false);
        }

        /// <summary>
        /// Public so callers can reset the view settings. It does not persist them; that needs
        /// GuardarConfiguración.
        /// </summary>
        public void AsignarValoresPorDefecto()
        {
            NombreDeFamiliaDeFuente = "Segoe UI";
            TamañoDeFuente = 12d;
            AlturaDeFilas = 24d;
            NegritaEnCapítulos = true;
            // Opaque blue (alpha 255). ColorDePreselección uses the same RGB with alpha 64, about
            // 25% opacity (64/255 ≈ 0.25).
            ColorPrincipal = Color.FromArgb(255, 0, 120, 215);
            ColorDePreselección = Color.FromArgb(64, 0, 120, 215);
            ColorDeFondoDeCapítuloRaiz = Color.FromArgb(255, 47, 84, 150);
            ColorDeTextoDeCapítuloRaiz = Color.White;
            ColorDeFondoDeCapítulos = Color.FromArgb(255, 217, 226, 243);
            ColorDeTextoDeCapítulos = Color.Black;
            ColorDeFondoDeConceptosDescompuestos = Color.FromArgb(255, 242, 242, 242);
            ColorDeTextoDeConceptosDescompuestos = Color.Black;
            ColorDeFondoDeConceptosAuxiliares = Color.FromArgb(255, 255, 242, 204);
            ColorDeTextoDeConceptosAuxiliares = Color.Black;
            ColorDeFondoDeConceptosSinClasificar = Color.White;
            ColorDeTextoDeConceptosSinClasificar = Color.Black;
            ColorDeFondoDeManoDeObra = Color.FromArgb(255, 226, 239, 218);
            ColorDeTextoDeManoDeObra = Color.Black;
            ColorDeFondoDeMaquinaria = Color.FromArgb(255, 252, 228, 214);
            ColorDeTextoDeMaquinaria = Color.Black;
            ColorDeFondoDeMateriales = Color.FromArgb(255, 221, 235, 247);
            ColorDeTextoDeMateriales = Color.Black;
            ColorDeFondoDeMediosAuxiliares = Color.FromArgb(255, 237, 237, 237);
            ColorDeTextoDeMediosAuxiliares = Color.Black;
            ColorDeFondoDeHerramientas = Color.FromArgb(255, 255, 230, 153);
            ColorDeTextoDeHerramientas = Color.Black;
            ColorDeFondoDeClasificaciónDeResiduos = Color.FromArgb(255, 198, 224, 180);
            ColorDeTextoDeClasificaciónDeResiduos = Color.Black;
            ColorDeFondoDeComponentesAdicionalesDeResiduo = Color.FromArgb(255, 248, 203, 173);
            ColorDeTextoDeComponentesAdicionalesDeResiduo = Color.Black;
        }

        /// <summary>
        /// Private so the shared instance is the only one. It starts with defaults even if
        /// CargarConfiguración is never called.
        /// </summary>
        private ConfiguraciónDeVista()
        {
            AsignarValoresPorDefecto();
        }
    }
}
