// Stand-in: Syncfusion.SfSkinManager.SfSkinManager, the theme manager; the stand-in applies no theme.
namespace Syncfusion.SfSkinManager
{
    public static class SfSkinManager
    {
        public static bool ApplyStylesOnApplication { get; set; }
    }
}
