using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The app's theme colours. The host changes the theme with ChangeColor; every open form
    /// listens to OnAppColorChanged and repaints with the new colours.
    /// </summary>
    public class ColorService
    {
        private static readonly ColorService _instance = new ColorService();

        public static ColorService Instance
        {
            get { return _instance; }
        }

        public event EventHandler OnAppColorChanged;

        private ColorService()
        {
            NormalColor = Color.FromArgb(41, 128, 185);
            HoverColor = Color.FromArgb(52, 152, 219);
            ClickColor = Color.FromArgb(31, 97, 141);
            WhiteColor = Color.White;
            PleaseColor = Color.FromArgb(230, 126, 34);
        }

        public Color NormalColor { get; private set; }
        public Color HoverColor { get; private set; }
        public Color ClickColor { get; private set; }
        public Color WhiteColor { get; private set; }
        /// <summary>Colour of notices that ask for attention (a waiting customer, a badge).</summary>
        public Color PleaseColor { get; private set; }

        /// <summary>
        /// Sets the theme's main colour; hover is a lighter and click a darker shade of it.
        /// </summary>
        public void ChangeColor(Color normalColor)
        {
            NormalColor = normalColor;
            HoverColor = ControlPaint.Light(normalColor);
            ClickColor = ControlPaint.Dark(normalColor);
            OnAppColorChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
