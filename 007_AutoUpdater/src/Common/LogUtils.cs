/*
 * Appends timestamped lines to one log file per day, safe for calls from several threads of this
 * process.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace AutoUpdater.Common
{
    public enum LogType
    {
        Trace,
        Error
    }

    /// <summary>Appends to Log\AutoUpdater_yyyyMMdd.log in the program folder.</summary>
    public static class LogUtils
    {
        /// <summary>
        /// The lock serialises folder creation and appends.
        /// </summary>
        static readonly object locker = new object();

        public static void WriteLog(LogType type, string message)
        {
            try
            {
                string dir = Path.Combine(Application.StartupPath, "Log");
                lock (locker)
                {
                    Directory.CreateDirectory(dir);
                    // The file name takes the date at the moment of writing, so lines written
                    // after midnight go into the next day's file. Each line holds the time to
                    // milliseconds, the type in brackets and the message.
                    File.AppendAllText(Path.Combine(dir, "AutoUpdater_" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, type, message, Environment.NewLine), Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
