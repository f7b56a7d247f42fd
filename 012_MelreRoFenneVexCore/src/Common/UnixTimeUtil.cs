using System;

namespace MelreRo.FenneVex.Common
{
    /// <summary>
    /// Unix seconds against local time, as the back-end counts them.
    /// </summary>
    public static class UnixTimeUtil
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static int GetUnixTime(DateTime time)
        {
            return (int)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }

        /// <summary>"yyyy-MM-dd HH:mm:ss" in local time.</summary>
        public static string UnixTimeToDateTime(int unixTime)
        {
            return Epoch.AddSeconds(unixTime).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
