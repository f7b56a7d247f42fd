using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace MelreRo.FenneVex.Common.PrintHelper
{
    public enum ContentTypeEnum
    {
        /// <summary>Text, wrapped to the paper width.</summary>
        Text = 0,
        /// <summary>A rule across the paper, drawn with the Content character.</summary>
        Line = 1
    }

    /// <summary>
    /// One line of a receipt.
    /// </summary>
    public class ContentProperty
    {
        public ContentTypeEnum ContentType { get; set; }
        public string Content { get; set; }
        public Font Font { get; set; }
        public Brush Brush { get; set; }
    }

    /// <summary>
    /// Prints receipts on a roll of the given width (in hundredths of an inch, 252 ≈ 64 mm) as
    /// one page as long as its content.
    /// </summary>
    public class PrintUtil
    {
        private const int Margin = 6;
        private readonly int _width;

        public PrintUtil(int width)
        {
            _width = width;
        }

        /// <summary>
        /// Sends the content to the named printer. An unknown printer or a failed job throws.
        /// </summary>
        public void Print(string printerName, ContentProperty[] contents)
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = printerName;
                if (!document.PrinterSettings.IsValid)
                {
                    throw new InvalidPrinterException(document.PrinterSettings);
                }
                document.DocumentName = "receipt";
                document.PrintController = new StandardPrintController();
                int height;
                using (Bitmap bmp = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    UseHundredthsOfAnInch(g);
                    height = Draw(g, contents, false) + Margin * 2;
                }
                document.DefaultPageSettings.PaperSize = new PaperSize("Receipt", _width, Math.Max(height, 100));
                document.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                document.PrintPage += (sender, e) =>
                {
                    UseHundredthsOfAnInch(e.Graphics);
                    Draw(e.Graphics, contents, true);
                    e.HasMorePages = false;
                };
                document.Print();
            }
        }

        /// <summary>
        /// World units of 1/100 inch, like the paper size. (A printer's Display unit is 1/100 inch
        /// on Windows but 1/72 inch under Mono, which made the content overrun the page.)
        /// </summary>
        private static void UseHundredthsOfAnInch(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Point;
            g.ScaleTransform(0.72f, 0.72f);
        }

        /// <summary>Lays the content out top to bottom and returns its height.</summary>
        private int Draw(Graphics g, IEnumerable<ContentProperty> contents, bool paint)
        {
            float y = Margin;
            float width = _width - Margin * 2;
            foreach (ContentProperty item in contents)
            {
                Font font = item.Font ?? SystemFonts.DefaultFont;
                Brush brush = item.Brush ?? Brushes.Black;
                string text = item.Content ?? string.Empty;
                if (item.ContentType == ContentTypeEnum.Line)
                {
                    string unit = string.IsNullOrEmpty(text) ? "-" : text;
                    float unitWidth = Math.Max(1f, g.MeasureString(unit, font).Width * 0.6f);
                    text = new string(unit[0], Math.Max(1, (int)(width / unitWidth)));
                }
                SizeF size = g.MeasureString(text, font, (int)width);
                if (paint)
                {
                    // NoClip: under Mono a clipped layout rectangle hides every line after the second.
                    g.DrawString(text, font, brush, new RectangleF(Margin, y, width, size.Height + 1), new StringFormat(StringFormatFlags.NoClip));
                }
                y += size.Height;
            }
            return (int)Math.Ceiling(y);
        }
    }
}
