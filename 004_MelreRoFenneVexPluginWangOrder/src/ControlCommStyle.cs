/*
 * Provides shared static mouse handlers that give controls hover and press feedback, with
 * signatures that match EventHandler or MouseEventHandler so callers can attach them directly. The
 * generic handlers take their colours from ColorService, so those colours follow app colour
 * changes. The cancel handlers use fixed ARGB values instead. The image handlers swap a PictureBox
 * image whose key is built from its Tag. No state is kept here, and every visual change happens on
 * the control that raised the event.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Resources;
using System.Drawing;
using MelreRo.FenneVex.Application;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    static class ControlCommStyle
    {
        #region 鼠标事件

        /// <summary>
        /// The direct cast throws InvalidCastException if the sender is not a Control, unlike the
        /// cancel handlers below, which use as and silently do nothing.
        /// </summary>
        public static void ControlMouseEnter(Object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            ctrl.BackColor = ColorService.Instance.HoverColor;
        }

        public static void ControlMouseLeave(Object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            // Leave and mouse-up both restore NormalColor, so a control released while the pointer
            // is still over it loses the hover colour until the next enter.
            ctrl.BackColor = ColorService.Instance.NormalColor;
        }

        public static void ControlMouseDown(Object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            ctrl.BackColor = ColorService.Instance.ClickColor;
        }

        public static void ControlMouseUp(Object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            ctrl.BackColor = ColorService.Instance.NormalColor;
        }

        #endregion

        #region 右下角按钮事件

        /// <summary>
        /// These colours are fixed literals, so unlike the handlers above they do not change when
        /// ColorService changes.
        /// </summary>
        public static void CancelControlMouseUp(Object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                ctrl.BackColor = Color.FromArgb(85, 85, 85);
            }
        }

        public static void CancelControlMouseDown(Object sender, MouseEventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                ctrl.BackColor = Color.FromArgb(106, 106, 106);
            }
        }

        public static void CancelControlMouseLeave(Object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                ctrl.BackColor = Color.FromArgb(106, 106, 106);
            }
        }

        public static void CancelControlMouseEnter(Object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            
            if (ctrl != null)
            {
                ctrl.BackColor = Color.FromArgb(133, 133, 133);
            }
        }

        #endregion

        #region 图片按钮事件

        /// <summary>
        /// The Tag must be a composite format string with a {0} placeholder. For example, a Tag of
        /// "btn_{0}" gives the key "btn_hover". A null Tag throws NullReferenceException.
        /// </summary>
        public static void ImageMouseEnter(Object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.Image = ImagesContainer.GetImage(string.Format(pcb.Tag.ToString(), "hover"));
        }

        public static void ImageMouseLeave(Object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.Image = ImagesContainer.GetImage(string.Format(pcb.Tag.ToString(), "normal"));
        }

        public static void ImageMouseDown(Object sender, MouseEventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.Image = ImagesContainer.GetImage(string.Format(pcb.Tag.ToString(), "active"));
        }

        /// <summary>
        /// Mouse-up goes back to "normal" rather than "hover", matching the leave handler.
        /// </summary>
        public static void ImageMouseUp(Object sender, MouseEventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.Image = ImagesContainer.GetImage(string.Format(pcb.Tag.ToString(), "normal"));
        }

        #endregion
    }
}
