using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.PrePay.Controls
{
    /// <summary>
    /// System-wide hot keys of a window (user32 RegisterHotKey): the window receives WM_HOTKEY
    /// with the key's id. Keys are written as the settings show them, e.g. "Ctrl + Shift + F5".
    /// </summary>
    public static class HotKeysUtil
    {
        public const int WM_HOTKEY = 0x0312;
        private const uint MOD_ALT = 0x1;
        private const uint MOD_CONTROL = 0x2;
        private const uint MOD_SHIFT = 0x4;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>Registers the key under the id, replacing the key the id had.</summary>
        public static bool RegHotKey(IntPtr hWnd, uint modifiers, uint vk, int id)
        {
            UnregisterHotKey(hWnd, id);
            return RegisterHotKey(hWnd, id, modifiers, vk);
        }

        public static bool UnregHotKey(IntPtr hWnd, int id)
        {
            return UnregisterHotKey(hWnd, id);
        }

        /// <summary>"Ctrl + Alt + F5" as { modifiers, virtual key }.</summary>
        public static uint[] StringToHotKey(string hotKey)
        {
            uint modifiers = 0;
            uint key = 0;
            foreach (string part in hotKey.Split('+'))
            {
                switch (part.Trim())
                {
                    case "Ctrl": modifiers |= MOD_CONTROL; break;
                    case "Alt": modifiers |= MOD_ALT; break;
                    case "Shift": modifiers |= MOD_SHIFT; break;
                    case "": break;
                    default: key = (uint)(Keys)Enum.Parse(typeof(Keys), part.Trim()); break;
                }
            }
            return new uint[] { modifiers, key };
        }
    }
}
