using System;
using System.Drawing;
using System.IO;
using System.Net;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.CheckIn.Common
{
    /// <summary>
    /// Display helpers for the member shown at check-in.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Downloads the picture at the address and scales it to width x height; false (and null)
        /// when it can't be had. The quality (JPEG, 1-100) is not used: the picture is drawn, not saved.
        /// </summary>
        public static bool GetPicThumbnail(string url, int width, int height, int quality, out Image thumbnail)
        {
            thumbnail = null;
            try
            {
                using (WebClient client = new WebClient())
                using (Image source = Image.FromStream(new MemoryStream(client.DownloadData(url))))
                {
                    Bitmap bitmap = new Bitmap(width, height);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.DrawImage(source, 0, 0, width, height);
                    }
                    thumbnail = bitmap;
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("读取会员头像失败：" + url, ex);
                return false;
            }
        }

        public static string ConvertObjToStr(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        public static string GetSexInfo(int sex)
        {
            return sex == 1 ? "男" : sex == 2 ? "女" : "未知";
        }

        /// <summary>A Unix time ("1765000000") as "yyyy-MM-dd HH:mm:ss"; empty or 0 gives the default text.</summary>
        public static string ConvertTimeToString(string unixTime, string defaultText)
        {
            int seconds;
            if (!int.TryParse(unixTime, out seconds) || seconds <= 0)
            {
                return string.IsNullOrWhiteSpace(unixTime) || unixTime == "0" ? defaultText : unixTime;
            }
            return UnixTimeUtil.UnixTimeToDateTime(seconds);
        }

        public static string GetCardTypeInfo(string cardType)
        {
            switch (cardType)
            {
                case "1":
                    return "储值卡";
                case "2":
                    return "计次卡";
                case "3":
                    return "时段卡";
                default:
                    return string.Empty;
            }
        }
    }
}
