/*
 * Imports user32's SetForegroundWindow, which brings the given window handle to the front.
 */
using System;
using System.Runtime.InteropServices;

namespace MelreRo.FenneVex.Common
{
    public static class Win32Api
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
