using System;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>What the cash register's forms do with an exception they don't expect.</summary>
    internal static class CommonSvc
    {
        /// <summary>Logs it; the form stays as it was.</summary>
        public static void DoException(Exception ex)
        {
            LogUtil.ErrorLog("操作异常", ex);
        }
    }
}
