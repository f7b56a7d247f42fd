using System;
using System.Runtime.InteropServices;

namespace MelreRo.FenneVex.Plugin.PrePay
{
    /// <summary>
    /// user32 message wrappers. SendMessage waits for the target window to handle the message,
    /// while PostMessage queues it and returns at once.
    /// </summary>
    public class Win32Utils
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref DatalParam lParam);

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// The window reads lParam after this returns, so it points at memory the caller keeps
        /// until the message is handled (a marshalled copy would already be freed).
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);
    }
}
