/*
 * Static mouse handlers that swap a control's picture between normal, hover and active states.
 * Each handler formats the sender's Tag as a pattern, filling {0} with the state word, and loads
 * that image from ImagesContainer. One set writes BackgroundImage on any Control; the Image set
 * accepts only a PictureBox.
 */
using System;
using MelreRo.FenneVex.Resources;
using System.Windows.Forms;

namespace MelreRo.FenneVex.PluginApi
{
    public static class NavigateStyleTool
    {
        public static void MouseEnter(Object sender, EventArgs e)
        {
            // Tag must hold a format pattern: with Tag "nav_{0}" the key becomes "nav_hover". A
            // null Tag throws here.
            Control pb = (Control)sender;
            pb.BackgroundImage = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "hover"));
        }
        public static void MouseLeave(Object sender, EventArgs e)
        {
            Control pb = (Control)sender;
            pb.BackgroundImage = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "normal"));
        }
        public static void MouseDown(Object sender, MouseEventArgs e)
        {
            Control pb = (Control)sender;
            pb.BackgroundImage = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "active"));
        }
        public static void MouseUp(Object sender, MouseEventArgs e)
        {
            Control pb = (Control)sender;
            // Release goes back to normal, not hover, even while the pointer is still over the
            // control.
            pb.BackgroundImage = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "normal"));
        }
        public static void ImageMouseEnter(Object sender, EventArgs e)
        {
            // This cast throws InvalidCastException if the handler is wired to anything but a
            // PictureBox.
            PictureBox pb = (PictureBox)sender;
            pb.Image = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "hover"));         
        }
        public static void ImageMouseLeave(Object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "normal"));
        }
        public static void ImageMouseDown(Object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "active"));
        }
        public static void ImageMouseUp(Object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = ImagesContainer.GetImage(string.Format(pb.Tag.ToString(), "normal"));
        }
    }
}
