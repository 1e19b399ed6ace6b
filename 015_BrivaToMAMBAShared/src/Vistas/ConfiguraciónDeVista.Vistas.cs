using System.Windows.Media;

namespace BrivaTo.MAMBA.Shared.Clases.Modelos
{
    /// <summary>
    /// Valores de la configuración de vista en tipos de WPF, leídos por los controles.
    /// </summary>
    public partial class ConfiguraciónDeVista
    {
        public FontFamily FamiliaDeFuente => new FontFamily(NombreDeFamiliaDeFuente);

        public Brush BrochaPrincipal => new SolidColorBrush(Color.FromArgb(ColorPrincipal.A, ColorPrincipal.R, ColorPrincipal.G, ColorPrincipal.B));

        public Brush BrochaPreselección => new SolidColorBrush(Color.FromArgb(ColorDePreselección.A, ColorDePreselección.R, ColorDePreselección.G, ColorDePreselección.B));
    }
}
