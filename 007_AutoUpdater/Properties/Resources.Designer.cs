using System.Drawing;
using System.Resources;

namespace AutoUpdater.Properties
{
    /// <summary>The images of Resources.resx (blank placeholders under Resources\).</summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("AutoUpdater.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap box_tbg => (Bitmap)resourceManager.GetObject("box_tbg");

        internal static Bitmap btn_close_hover => (Bitmap)resourceManager.GetObject("btn_close_hover");

        internal static Bitmap btn_close_active => (Bitmap)resourceManager.GetObject("btn_close_active");
    }
}
