using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using Newtonsoft.Json;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The local copy of the online orders (Data\onlineorder.json, every kind in one list): what
    /// the order list pages through and searches, filled by the sync with the back-end.
    /// </summary>
    public class OnlineOrderLocalService
    {
        private static readonly object FileLock = new object();

        private static string FilePath
        {
            get { return GlobalCacheService.Instance.DataPath("onlineorder.json"); }
        }

        private List<OnlineOrderItem> Load()
        {
            try
            {
                List<OnlineOrderItem> orders = GlobalCacheService.ReadJson<List<OnlineOrderItem>>(FilePath);
                if (orders != null)
                {
                    return orders;
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("读取本地订单失败", ex);
            }
            return new List<OnlineOrderItem>();
        }

        private void Save(List<OnlineOrderItem> orders)
        {
            GlobalCacheService.WriteJson(FilePath, orders);
        }

        /// <summary>The back-end's name of an order kind ("food", "waimai", ...).</summary>
        public static string TypeName(OnlineOrderTypeEnum orderType)
        {
            switch (orderType)
            {
                case OnlineOrderTypeEnum.OnlineTakeOut: return "waimai";
                case OnlineOrderTypeEnum.OnlineSeat: return "book";
                case OnlineOrderTypeEnum.OnlineRetail: return "retail";
                case OnlineOrderTypeEnum.OnlineHotel: return "hotel";
                case OnlineOrderTypeEnum.OnlineArcade: return "shop";
                case OnlineOrderTypeEnum.OnlineStorePro: return "storepro";
                case OnlineOrderTypeEnum.OnlineBargain: return "groupon";
                default: return "food";
            }
        }

        /// <summary>The kind of an order from the back-end's name.</summary>
        public static OnlineOrderTypeEnum TypeOf(string orderType)
        {
            return Enum.GetValues(typeof(OnlineOrderTypeEnum)).Cast<OnlineOrderTypeEnum>().FirstOrDefault(t => TypeName(t) == orderType);
        }

        /// <summary>Adds new orders and replaces known ones (by OrderId).</summary>
        public void SaveOrders(IEnumerable<OnlineOrderItem> items)
        {
            lock (FileLock)
            {
                var orders = Load();
                foreach (var item in items)
                {
                    orders.RemoveAll(o => o.OrderId == item.OrderId);
                    orders.Add(item);
                }
                Save(orders);
            }
        }

        /// <summary>The newest order time of the kind held here (0 when none).</summary>
        public int GetLastTime(OnlineOrderTypeEnum orderType)
        {
            lock (FileLock)
            {
                string name = TypeName(orderType);
                return Load().Where(o => o.Order_type == name).Select(o => o.Time ?? 0).DefaultIfEmpty(0).Max();
            }
        }

        /// <summary>One page of the kind's orders, newest first; date ("yyyy-MM-dd", empty for any) filters by order day.</summary>
        public List<OnlineOrderItem> GetClientOrderList(OnlineOrderTypeEnum orderType, Page page, string date)
        {
            return SearchOrderList(orderType, string.Empty, -1, -1, page, date);
        }

        /// <summary>
        /// One page of the kind's orders matching the text (order number, name, phone or table),
        /// the pay status and the order status (the shipped state for shop orders); -1 means any.
        /// Group-buy orders have no date filter.
        /// </summary>
        public List<OnlineOrderItem> SearchOrderList(OnlineOrderTypeEnum orderType, string content, int payStatus, int orderStatus, Page page, string date)
        {
            string name = TypeName(orderType);
            bool bySent = orderType == OnlineOrderTypeEnum.OnlineArcade || orderType == OnlineOrderTypeEnum.OnlineStorePro;
            List<OnlineOrderItem> orders;
            lock (FileLock)
            {
                orders = Load();
            }
            var found = orders.Where(o => o.Order_type == name
                    && (string.IsNullOrEmpty(content) || new[] { o.OrderId, o.TrueName, o.Tel, o.TableNo }.Any(v => v != null && v.Contains(content)))
                    && (payStatus < 0 || o.PaId == payStatus)
                    && (orderStatus < 0 || (bySent ? o.Sent : o.Din_Status) == orderStatus)
                    && (string.IsNullOrEmpty(date) || orderType == OnlineOrderTypeEnum.OnlineBargain || UnixTimeUtil.UnixTimeToDateTime(o.Time ?? 0).StartsWith(date)))
                .OrderByDescending(o => o.Time).ToList();
            page.DataCount = found.Count;
            return found.Skip((Math.Max(1, page.CurrentPage) - 1) * page.PageSize).Take(page.PageSize).ToList();
        }

        /// <summary>The local copies of the orders with these ids.</summary>
        public List<OnlineOrderItem> GetOrderList(List<string> orderIds)
        {
            lock (FileLock)
            {
                return Load().Where(o => orderIds.Contains(o.OrderId)).ToList();
            }
        }

        /// <summary>Writes the back-end's state of one order into its local copy; false when it is not held here.</summary>
        public bool UpdateClientOrderStatus(OnlineOrderTypeEnum orderType, string orderId, string tableid, string tableno, int din_status, int sent, int paid, string logistics, string logisticsid, decimal? todlPrice, decimal? actualPrice)
        {
            lock (FileLock)
            {
                var orders = Load();
                var order = orders.FirstOrDefault(o => o.OrderId == orderId && o.Order_type == TypeName(orderType));
                if (order == null)
                {
                    return false;
                }
                order.TableId = tableid;
                order.TableNo = tableno;
                order.Din_Status = din_status;
                order.Sent = sent;
                order.PaId = paid;
                order.Logistics = logistics;
                order.Logisticsid = logisticsid;
                order.TotalPrice = todlPrice;
                order.ActualPrice = actualPrice;
                Save(orders);
                return true;
            }
        }
    }
}
