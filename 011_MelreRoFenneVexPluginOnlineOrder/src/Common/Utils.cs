using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Common
{
    /// <summary>
    /// Texts of the online orders' codes and times for the list and the order forms.
    /// </summary>
    public static class Utils
    {
        /// <summary>The Unix time in the format, or the default text when there is none.</summary>
        public static string ConvertDateTime(int? time, string defaultValue, string format)
        {
            if (!time.HasValue || time.Value <= 0)
            {
                return defaultValue;
            }
            return System.DateTime.Parse(UnixTimeUtil.UnixTimeToDateTime(time.Value)).ToString(format);
        }

        public static string GetOrderStatus(int status)
        {
            return OnlineOrderService.OrderStatusName(status);
        }

        public static string GetHotelOrderStatus(int status)
        {
            return OnlineOrderService.HotelStatusName(status);
        }

        public static string GetPayStatus(int status)
        {
            return OnlineOrderService.PayStatusName(status);
        }

        public static string GetSentStatus(int status)
        {
            return OnlineOrderService.SentStatusName(status);
        }

        /// <summary>提货方式: 0 到店自提, 1 送货上门.</summary>
        public static string GetDcAdrType(int type)
        {
            return type == 1 ? "送货上门" : "到店自提";
        }
    }
}
