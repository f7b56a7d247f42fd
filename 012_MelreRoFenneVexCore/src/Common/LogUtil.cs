/*
 * Both public methods differ only in the level tag they pass to Write, which builds one
 * timestamped line, appends it to the day's file under a lock, and swallows every failure so that
 * logging never throws to the caller.
 */
using System;
using System.IO;
using System.Text;

namespace MelreRo.FenneVex.Common
{
    /// <summary>
    /// Appends to Log\yyyyMMdd.log in the program folder: behaviour lines and errors with their
    /// exception.
    /// </summary>
    public static class LogUtil
    {
        private static readonly object locker = new object();

        public static void BehaviorLog(string message, Exception ex = null)
        {
            Write("INFO", message, ex);
        }

        public static void ErrorLog(string message, Exception ex = null)
        {
            Write("ERROR", message, ex);
        }

        private static void Write(string level, string message, Exception ex)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // With an exception, its full ToString text follows on a new line, so one entry
                // can span several lines.
                string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}{4}", DateTime.Now, level, message,
                    ex == null ? "" : Environment.NewLine, ex == null ? "" : ex.ToString());
                // The lock serialises writers within this process only.
                lock (locker)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
