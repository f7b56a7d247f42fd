using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace AutoUpdater.Common
{
    /// <summary>
    /// Where the program to update lies (DestDir, "{0}" its file name) and where the back-end's
    /// update check is (ServerFile, from ServerUrl in Config\AutoUpdater.json in the program folder).
    /// </summary>
    public class AutoUpdate
    {
        public AutoUpdate()
        {
            DestDir = Path.Combine(Application.StartupPath, "{0}");
            string config = Path.Combine(Application.StartupPath, "Config", "AutoUpdater.json");
            string serverUrl = File.Exists(config) ? (string)JObject.Parse(File.ReadAllText(config))["ServerUrl"] : "http://127.0.0.1:18080";
            ServerFile = serverUrl.TrimEnd('/') + "/api/update/check";
        }

        public string DestDir { get; set; }
        public string ServerFile { get; set; }

        /// <summary>Downloads to the file, telling its length first and then the bytes read so far; false when it fails.</summary>
        public bool DownloadFile(string url, string savePath, Action<object> setMaximum, Action<object> setProgress)
        {
            try
            {
                savePath = savePath.Replace('\\', Path.DirectorySeparatorChar);
                Directory.CreateDirectory(Path.GetDirectoryName(savePath));
                using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(url).GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(savePath))
                {
                    setMaximum((int)Math.Max(response.ContentLength, 0));
                    byte[] buffer = new byte[8192];
                    int read, total = 0;
                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        total += read;
                        setProgress(total);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogUtils.WriteLog(LogType.Error, "下载失败：" + url + " " + ex.Message);
                return false;
            }
        }
    }
}
