/*
 * Static mouse handlers that give clickable labels and picture boxes hover, press and release
 * feedback. The Control handlers set a control's background to colours read from the ColorService
 * singleton, so they follow the application theme. The Cancel handlers set fixed grey values
 * instead, and the Image handlers swap a PictureBox image chosen by name. The Control and Image
 * handlers cast the sender directly. The Cancel handlers test the sender and skip anything that is
 * not a Control.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Resources;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MelreRo.FenneVex.Plugin.WangReserve
{
    public static class ControlCommStyle
    {
        /// <summary>
        /// The hard cast throws InvalidCastException if this is attached to a sender that is not a
        /// Control; the same holds for the other three Control handlers.
        /// </summary>
        public static void ControlMouseEnter(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            control.BackColor = ColorService.Instance.HoverColor;
        }

        public static void ControlMouseLeave(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            control.BackColor = ColorService.Instance.NormalColor;
        }

        public static void ControlMouseDown(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            control.BackColor = ColorService.Instance.ClickColor;
        }

        public static void ControlMouseUp(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // Release goes back to NormalColor, not HoverColor, even though the pointer is usually
            // still over the control.
            control.BackColor = ColorService.Instance.NormalColor;
        }

        public static void CancelControlMouseUp(object sender, MouseEventArgs e)
        {
            // Unlike the Control handlers, the Cancel ones use "as" and do nothing when the sender
            // is not a Control.
            var control = sender as Control;
            if (control != null)
            {
                control.BackColor = Color.FromArgb(85, 85, 85);
            }
        }

        public static void CancelControlMouseDown(object sender, MouseEventArgs e)
        {
            var control = sender as Control;
            if (control != null)
            {
                control.BackColor = Color.FromArgb(106, 106, 106);
            }
        }

        public static void CancelControlMouseLeave(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
            {
                // Leaving restores the same grey that the designer gives the cancel labels (lblNo,
                // lblCancel), so the resting and left states look the same.
                control.BackColor = Color.FromArgb(106, 106, 106);
            }
        }

        public static void CancelControlMouseEnter(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
            {
                control.BackColor = Color.FromArgb(133, 133, 133);
            }
        }

        public static void ImageMouseEnter(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            // The Tag must be a format string with one {0} slot; for example "btn_close_{0}.png"
            // becomes "btn_close_hover.png". A null Tag throws a NullReferenceException here.
            pictureBox.Image = ImagesContainer.GetImage(string.Format(pictureBox.Tag.ToString(), "hover"));
        }

        public static void ImageMouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            pictureBox.Image = ImagesContainer.GetImage(string.Format(pictureBox.Tag.ToString(), "normal"));
        }

        public static void ImageMouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            pictureBox.Image = ImagesContainer.GetImage(string.Format(pictureBox.Tag.ToString(), "active"));
        }

        public static void ImageMouseUp(object sender, MouseEventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            pictureBox.Image = ImagesContainer.GetImage(string.Format(pictureBox.Tag.ToString(), "normal"));
        }
    }
}
