/*
 * Loads images embedded in this assembly or read from disk, and caches them by name in one
 * dictionary guarded by a single lock. It can also draw a text label onto a bitmap.
 * InitImageContainer must run before GetImage or GetImageAddWordCallBack, because both read
 * resources from the assembly it stores; until then the lookup throws inside the try and they
 * return null. Resource names and file paths share the one dictionary as keys. AddWord and
 * GetImageAddWordCallBack both get their font, brush, format and point from SetGraphics, then draw
 * one pixel right and down from that point.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace MelreRo.FenneVex.Resources
{
    public static class ImagesContainer
    {
        private static object locker = new object();
        /// <summary>
        /// Entries are never removed. Every caller of a name gets the same Image instance.
        /// </summary>
        private static Dictionary<string, Image> dicImages = new Dictionary<string, Image>();
        /// <summary>
        /// Null until InitImageContainer stores the assembly that contains this class.
        /// </summary>
        private static Assembly _imageContainerAssembly;

        public static void InitImageContainer()
        {
            _imageContainerAssembly = Assembly.GetExecutingAssembly();
        }

        public static Image GetImage(string imageName)
        {
            Image image = null;
            // The lock covers both the lookup and the Add, so two threads cannot both load the
            // same name and make the second Add fail on a duplicate key.
            lock (locker)
            {
                try
                {
                    if (dicImages.ContainsKey(imageName))
                    {
                        image = dicImages[imageName];
                    }
                    else
                    {
                        // The resource name is the namespace prefix plus the file name:
                        // "logo_alipay.jpg" becomes "MelreRo.FenneVex.Resources.logo_alipay.jpg".
                        // The stream stays open because GDI+ needs it for as long as the image is
                        // used.
                        Stream imageStream = _imageContainerAssembly.GetManifestResourceStream(string.Format("MelreRo.FenneVex.Resources.{0}", imageName));
                        // A missing resource gives a null stream. Nothing is cached, so the next
                        // call looks it up again.
                        if (imageStream != null)
                        {
                            image = Image.FromStream(imageStream);
                            if (image != null)
                            {
                                dicImages.Add(imageName, image);
                            }
                        }
                    }
                }
                catch (Exception) { }
            }
            return image;
        }

        /// <summary>
        /// Text is drawn on a new Bitmap copy, which is returned, so the cached image stays
        /// unchanged. callBack must not be null, and it runs after drawing and before the Graphics
        /// is disposed.
        /// </summary>
        public static Image GetImageAddWordCallBack(string imageName, string word, ImagePosition position, int Padding, Action callBack)
        {
            Image image = null;
            lock (locker)
            {
                // Same lookup-and-cache steps as GetImage.
                try
                {
                    if (dicImages.ContainsKey(imageName))
                    {
                        image = dicImages[imageName];
                    }
                    else
                    {
                        Stream imageStream = _imageContainerAssembly.GetManifestResourceStream(string.Format("MelreRo.FenneVex.Resources.{0}", imageName));
                        if (imageStream != null)
                        {
                            image = Image.FromStream(imageStream);
                            if (image != null)
                            {
                                dicImages.Add(imageName, image);
                            }
                        }
                    }
                }
                catch (Exception) { }
            }

            // When no image is found, nothing is drawn, callBack does not run, and null is
            // returned.
            if (image != null)
            {
                StringFormat strformat;
                SolidBrush semiTransBrush;
                Font crFont;
                float xPosOfWm;
                float yPosOfWm;
                image = new Bitmap(image);
                // new Bitmap always produces a Bitmap, so the cast holds.
                Graphics gp = SetGraphics(word, position, Padding, (Bitmap)image, out strformat, out semiTransBrush, out crFont, out xPosOfWm, out yPosOfWm);
                gp.DrawString(word, crFont, semiTransBrush, new PointF(xPosOfWm + 1, yPosOfWm + 1), strformat);
                callBack();
                gp.Dispose();
            }
            return image;
        }

        /// <summary>
        /// Caches files by the path string exactly as given, so two spellings of one file make two
        /// entries.
        /// </summary>
        public static Image GetImageFromFile(string filePath)
        {            
            Image image = null;
            lock (locker)
            {
                try
                {
                    if (dicImages.ContainsKey(filePath))
                    {
                        image = dicImages[filePath];
                    }
                    else if (File.Exists(filePath))
                    {
                        // FileShare.Read lets other readers open the file at the same time.
                        using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            BinaryReader br = new BinaryReader(fs);
                            // All bytes are copied into memory, so the file handle closes when the
                            // using block ends while the image keeps its MemoryStream.
                            byte[] bytes = br.ReadBytes((int)fs.Length);
                            MemoryStream ms = new MemoryStream(bytes);
                            image = Image.FromStream(ms);
                            if (image != null)
                            {
                                dicImages.Add(filePath, image);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            return image;
        }

        /// <summary>
        /// sender must be a Bitmap; otherwise image is null and SetGraphics fails. Drawing changes
        /// that bitmap itself, and the same object is returned.
        /// </summary>
        public static Bitmap AddWord(object sender, string word, ImagePosition position, int Padding)
        {
            Bitmap image = (sender as Bitmap);
            // Parses with the current culture and keeps two decimals: " 5 " becomes "5.00" and
            // "12.3" becomes "12.30". Text that is not a number throws FormatException.
            word = decimal.Parse(word.Trim()).ToString("f2");
            StringFormat strformat;
            SolidBrush semiTransBrush;
            Font crFont;
            float xPosOfWm;
            float yPosOfWm;
            Graphics gp = SetGraphics(word, position, Padding, image, out strformat, out semiTransBrush, out crFont, out xPosOfWm, out yPosOfWm);
            gp.DrawString(word, crFont, semiTransBrush, new PointF(xPosOfWm + 1, yPosOfWm + 1), strformat);
            MemoryStream stream = new MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
            return image;

        }

        /// <summary>
        /// Returns a Graphics on bmp that the caller must dispose, plus a white brush, a size-26
        /// font and centre alignment. Because of the centre alignment, xPosOfWm is the horizontal
        /// middle of the text and yPosOfWm is its top. width / 2 is integer division, so a width of
        /// 201 gives 100.
        /// </summary>
        private static Graphics SetGraphics(string word, ImagePosition position, int Padding, Bitmap bmp, out StringFormat StrFormat, out SolidBrush semiTransBrush2, out Font crFont, out float xPosOfWm, out float yPosOfWm)
        {
            Graphics g = Graphics.FromImage(bmp);
            StrFormat = new StringFormat();
            StrFormat.Alignment = StringAlignment.Center;

            semiTransBrush2 = new SolidBrush(Color.White);

            int width = bmp.Width;
            int height = bmp.Height;
            crFont = null;
            SizeF crSize;
            crSize = new SizeF();
            crFont = new Font("黑体", 26, FontStyle.Regular);
            crSize = g.MeasureString(word, crFont);

            xPosOfWm = 0f;
            yPosOfWm = 0f;
            float stringHeight = crSize.Height;//字符串高度
            float stringWidth = crSize.Width;
            switch (position)//位置
            {
                // On a 200x100 image with Padding 10 and text 40 high: x = 100 and y = 100 - 40 -
                // 10 = 50.
                case ImagePosition.BottomMiddle://底中
                    xPosOfWm = (width / 2);
                    yPosOfWm = (height - stringHeight - Padding);
                    break;
                case ImagePosition.Center://正中
                    xPosOfWm = (width / 2);
                    yPosOfWm = (height / 2);
                    break;
                case ImagePosition.RigthBottom://右下
                    // x is the text's half-width right of the middle, so the text's left edge sits
                    // at the image middle.
                    xPosOfWm = (width / 2) + (stringWidth / 2);
                    yPosOfWm = (height - stringHeight - Padding);
                    break;
                case ImagePosition.AutoCenter://自动找居中位置
                    // The offset depends on the length of a two-decimal word like those AddWord
                    // makes, from 4 to 8 characters. Any other length leaves the point at (0, 0).
                    // Example: "12.50" (length 5), width 200, text 80 wide gives x = 100 + 40 - 32
                    // = 108.
                    if (word.Length == "0.00".Length)
                    {
                        xPosOfWm = (width / 2) + (stringWidth / 2) - 20;
                        yPosOfWm = (height - stringHeight - Padding);
                    }
                    if (word.Length == "10.00".Length)
                    {
                        xPosOfWm = (width / 2) + (stringWidth / 2) - (16 * 2);
                        yPosOfWm = (height - stringHeight - Padding);
                    }
                    if (word.Length == "100.00".Length)
                    {
                        xPosOfWm = (width / 2) + (stringWidth / 2) - 38;
                        yPosOfWm = (height - stringHeight - Padding);
                    }
                    if (word.Length == "1000.00".Length)
                    {
                        xPosOfWm = (width / 2) + (stringWidth / 2) - 44;
                        yPosOfWm = (height - stringHeight - Padding);
                    }
                    if (word.Length == "10000.00".Length)
                    {
                        xPosOfWm = (width / 2) + (stringWidth / 2) - 50;
                        yPosOfWm = (height - stringHeight - Padding);
                    }
                    break;
                case ImagePosition.RightTop://右上
                    xPosOfWm = (width / 2) + (stringWidth / 2);
                    yPosOfWm = ((stringHeight / 2) + (Padding));
                    break;
                case ImagePosition.LeftTop://左上
                    // The text's left edge lands at Padding.
                    xPosOfWm = ((stringWidth / 2) + (Padding));
                    yPosOfWm = ((stringHeight / 2) + (Padding));
                    break;
                case ImagePosition.LeftBottom://左下
                    xPosOfWm = ((stringWidth / 2) + (Padding));
                    yPosOfWm = (height - stringHeight - Padding);
                    break;
                case ImagePosition.TopMiddle://上中
                    xPosOfWm = (width / 2);
                    yPosOfWm = ((stringHeight / 2) + (Padding));
                    break;
                default://左下
                    // Reached only by int values outside the named positions. The text is centred
                    // one full text width from the left edge.
                    xPosOfWm = stringWidth;
                    yPosOfWm = (height - stringHeight - Padding);
                    break;
            }
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // 12 is the highest contrast Graphics accepts.
            g.TextContrast = 12;
            return g;
        }


    }

    /// <summary>
    /// 位置
    /// </summary>
    public enum ImagePosition
    {
        /// <summary>
        /// The values are explicit, so stored or cast ints keep mapping to the same positions.
        /// </summary>
        LeftTop = 0,
        LeftBottom = 1,
        RightTop = 2,
        RigthBottom = 3,
        TopMiddle = 4,
        BottomMiddle = 5,
        Center = 6,//居中
        AutoCenter = 7,//自动居中
    }
}
