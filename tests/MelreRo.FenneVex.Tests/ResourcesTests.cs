/*
 * Checks how plug-ins use ImagesContainer, CommUtil and NavigateStyleTool: lookup and caching of
 * images by file name, logo choice per pay type and printer style, image swaps on mouse hover,
 * press and release, and text drawn on images. All of it runs against the images loaded in
 * TestBase's constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>003 Resources and 006 PluginApi as the plug-ins use them.</summary>
    public class ResourcesTests : TestBase
    {
        [Fact]
        public void ImageIsFoundByNameAndCached()
        {
            Image image = ImagesContainer.GetImage("icon_refresh.png");
            Assert.NotNull(image);
            // The same instance on a second lookup shows the image is cached; an unknown name
            // yields null instead of throwing.
            Assert.Same(image, ImagesContainer.GetImage("icon_refresh.png"));
            Assert.Null(ImagesContainer.GetImage("no_such_image.png"));
        }

        [Fact]
        public void PayTypeLogoFollowsPayTypeAndPrinterStyle()
        {
            Assert.Same(ImagesContainer.GetImage("logo_wxpay.jpg"), CommUtil.GetPayTypeLogo("WXPAY", false));
            // The printer-style flag picks the bitmap variant of the logo; cash has no logo.
            Assert.Same(ImagesContainer.GetImage("logo_unipay_b.bmp"), CommUtil.GetPayTypeLogo("unpay", true));
            Assert.Null(CommUtil.GetPayTypeLogo("cash", false));
        }

        [Fact]
        public void NavigateStyleToolSwapsImageOnHoverPressAndRelease()
        {
            // The Tag is a file-name pattern whose {0} becomes hover, active or normal. Hover sets
            // Image, while press and release set BackgroundImage.
            PictureBox box = new PictureBox { Tag = "btn_close_{0}.png" };
            NavigateStyleTool.ImageMouseEnter(box, EventArgs.Empty);
            Assert.Same(ImagesContainer.GetImage("btn_close_hover.png"), box.Image);
            NavigateStyleTool.MouseDown(box, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Same(ImagesContainer.GetImage("btn_close_active.png"), box.BackgroundImage);
            NavigateStyleTool.MouseUp(box, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Same(ImagesContainer.GetImage("btn_close_normal.png"), box.BackgroundImage);
        }

        [Fact]
        public void TextIsDrawnOnTheGivenImageAndOnACopyOfTheCachedOne()
        {
            Bitmap blank = new Bitmap(200, 80);
            // AddWord draws on the given bitmap and returns that same object, not a copy.
            Bitmap drawn = ImagesContainer.AddWord(blank, " 5 ", ImagePosition.Center, 0);
            Assert.Same(blank, drawn);
            Assert.NotEqual(Color.FromArgb(0, 0, 0, 0).ToArgb(), FirstPaintedPixel(drawn).ToArgb());

            bool called = false;
            // The callback runs, and the result is a different instance from the cached image, so
            // the cached one is not drawn on.
            Image cached = ImagesContainer.GetImageAddWordCallBack("keyboard.png", "12.00", ImagePosition.BottomMiddle, 2, () => called = true);
            Assert.True(called);
            Assert.NotSame(ImagesContainer.GetImage("keyboard.png"), cached);
        }

        private static Color FirstPaintedPixel(Bitmap bitmap)
        {
            // Scans column by column for the first pixel with nonzero alpha; an untouched new
            // Bitmap has none, so transparent black is returned.
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).A != 0)
                        return bitmap.GetPixel(x, y);
            return Color.FromArgb(0, 0, 0, 0);
        }
    }
}
