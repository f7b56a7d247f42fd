/*
 * Keeps four side colours. SetBorderColor stores them and invalidates the panel, and each repaint
 * then draws a one-pixel solid line per side over the normal panel paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    /// <summary>A panel with a one-pixel border in a colour per side (used around borderless text boxes).</summary>
    public class PanelEx : Panel
    {
        private Color _left = Color.Empty, _top = Color.Empty, _right = Color.Empty, _bottom = Color.Empty;

        public void SetBackColor(Color color)
        {
            BackColor = color;
        }

        public void SetBorderColor(Color left, Color top, Color right, Color bottom)
        {
            _left = left;
            _top = top;
            _right = right;
            _bottom = bottom;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the left colour is tested: while it is Empty no border is drawn at all,
            // whatever the other three hold.
            if (_left != Color.Empty)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    _left, 1, ButtonBorderStyle.Solid, _top, 1, ButtonBorderStyle.Solid,
                    _right, 1, ButtonBorderStyle.Solid, _bottom, 1, ButtonBorderStyle.Solid);
            }
        }
    }
}
