using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AutoUpdater.Common
{
    /// <summary>The updater's helpers: button colours, the program it updates, files.</summary>
    public static class Utils
    {
        static readonly Color NormalColor = Color.FromArgb(52, 162, 32);
        static readonly Color HoverColor = Color.FromArgb(75, 184, 55);
        static readonly Color DownColor = Color.FromArgb(40, 128, 24);

        public static void BtnMouseEnter(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = HoverColor;
        }

        public static void BtnMouseLeave(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = NormalColor;
        }

        public static void BtnMouseDown(object sender, MouseEventArgs e)
        {
            ((Control)sender).BackColor = DownColor;
        }

        public static void BtnMouseUp(object sender, MouseEventArgs e)
        {
            ((Control)sender).BackColor = HoverColor;
        }

        /// <summary>The name of the program being updated, as the window shows it.</summary>
        public static string GetAutoAppName()
        {
            return "商家助手";
        }

        /// <summary>The file version of a program ("" when it is not there).</summary>
        public static string GetFileVersion(string path)
        {
            return File.Exists(path) ? FileVersionInfo.GetVersionInfo(path).FileVersion ?? string.Empty : string.Empty;
        }

        /// <summary>Size of the file in bytes.</summary>
        public static string GetFileSize(string path)
        {
            return new System.IO.FileInfo(path).Length.ToString();
        }

        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>Ends the program of that name in the updater's folder, so its files can be replaced.</summary>
        public static void CloseApp(string exeName)
        {
            foreach (Process process in FindApp(exeName))
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch (Exception ex)
                {
                    LogUtils.WriteLog(LogType.Error, "关闭" + exeName + "失败：" + ex.Message);
                }
            }
        }

        /// <summary>Starts the program of that name in the updater's folder unless it is running.</summary>
        public static void OpenApp(string exeName)
        {
            string path = Path.Combine(Application.StartupPath, exeName);
            if (File.Exists(path) && FindApp(exeName).Length == 0)
            {
                Process.Start(new ProcessStartInfo(path) { WorkingDirectory = Application.StartupPath });
            }
        }

        /// <summary>
        /// The running processes of the program in the updater's folder. Under Mono a program runs as
        /// "mono path\to\X.exe", so its command line is read where the system shows it (/proc), a
        /// relative path against the process's working directory.
        /// </summary>
        static Process[] FindApp(string exeName)
        {
            string path = Path.Combine(Application.StartupPath, exeName);
            return Process.GetProcesses().Where(process =>
            {
                try
                {
                    string cmdline = "/proc/" + process.Id + "/cmdline";
                    return File.Exists(cmdline)
                        ? File.ReadAllText(cmdline).Split('\0').Select(arg => Path.GetFullPath(Path.Combine(ReadLink("/proc/" + process.Id + "/cwd"), arg))).Contains(path)
                        : string.Equals(process.MainModule.FileName, path, StringComparison.OrdinalIgnoreCase);
                }
                catch (Exception)
                {
                    return false;
                }
            }).ToArray();
        }

        [DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        static string ReadLink(string path)
        {
            byte[] buffer = new byte[4096];
            return System.Text.Encoding.UTF8.GetString(buffer, 0, readlink(path, buffer, buffer.Length));
        }
    }
}
