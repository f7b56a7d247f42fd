using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>
    /// Online orders of eight kinds (order_type food, waimai, book, retail, hotel, shop, storepro,
    /// groupon), their status changes and print marks, customers' calls for service and group-buy
    /// vouchers. Seed times below 100000000 count in seconds from the first online order request;
    /// an order or call whose time is still ahead has not been placed yet.
    /// </summary>
    public partial class FenneVexServer
    {
        private JArray OnlineTable(string name)
        {
            AnchorSeedTimes(new[] { "onlineOrders", "onlineOrderCalls" }, new[] { "time", "calltime" }, 100000000);
            return Table(name);
        }

        private IEnumerable<JObject> PlacedOrders()
        {
            int now = Now();
            return OnlineTable("onlineOrders").OfType<JObject>().Where(o => (int)o["time"] <= now);
        }

        private JObject OnlineOrder(Dictionary<string, string> p)
        {
            string orderId = Param(p, "orderid");
            JObject order = PlacedOrders().FirstOrDefault(o => (string)o["orderid"] == orderId && (Param(p, "order_type").Length == 0 || (string)o["order_type"] == Param(p, "order_type")));
            if (order == null)
            {
                throw new ApiException(NotFound, "订单不存在");
            }
            return order;
        }

        [Route("/api/onlineorder/shoptype")]
        private object GetShopOrderType(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                return new JObject { ["shoptype"] = State["onlineShopOrderType"]?.DeepClone() };
            }
        }

        /// <summary>The kind's orders placed after since, oldest first: {"count","list"}.</summary>
        [Route("/api/onlineorder/sync")]
        private object SyncOnlineOrders(Dictionary<string, string> p)
        {
            string orderType = Param(p, "order_type");
            int since = IntParam(p, "since", 0);
            lock (Sync)
            {
                var list = PlacedOrders().Where(o => (string)o["order_type"] == orderType && (int)o["time"] > since).OrderBy(o => (int)o["time"]).Select(o => o.DeepClone()).ToList();
                return new JObject { ["count"] = list.Count, ["list"] = new JArray(list) };
            }
        }

        [Route("/api/onlineorder/detail")]
        private object GetOnlineOrderDetail(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                return OnlineOrder(p).DeepClone();
            }
        }

        /// <summary>
        /// confirm, cancel, checkout (dine-in, take-out, booking, retail, hotel); ship (take-out
        /// and shop orders); refund (paid orders); checkin, leave (hotel); verify (group-buy code).
        /// </summary>
        [Route("/api/onlineorder/status")]
        private object UpdateOnlineOrderStatus(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JObject order = OnlineOrder(p);
                int status = (int)order["din_status"];
                switch (Param(p, "action"))
                {
                    case "confirm":
                        Require(status == 0, "订单不是待确认状态");
                        order["din_status"] = 1;
                        break;
                    case "cancel":
                        Require(status == 0 || status == 1, "订单当前状态不能取消");
                        order["din_status"] = 2;
                        if ((int)order["paid"] == 1)
                        {
                            order["paid"] = 2;
                        }
                        break;
                    case "checkout":
                        Require(status == 1, "订单未确认，不能结账");
                        order["din_status"] = 4;
                        order["paid"] = 1;
                        order["actualprice"] = order["actualprice"] ?? order["totalprice"];
                        break;
                    case "ship":
                        Require((int)order["sent"] == 0, "订单已发货");
                        Require(status != 2, "订单已取消");
                        order["sent"] = 1;
                        break;
                    case "refund":
                        Require((int)order["paid"] == 1, "订单未付款，不能退款");
                        order["paid"] = 2;
                        order["din_status"] = 2;
                        break;
                    case "checkin":
                        Require(status == 1 || status == 5, "订单未确认，不能入住");
                        order["din_status"] = 4;
                        break;
                    case "leave":
                        Require(status == 4, "客人未入住");
                        order["din_status"] = 6;
                        break;
                    case "verify":
                        UseGrouponCode(order);
                        break;
                    default:
                        throw new ApiException(BadRequest, "参数错误：action");
                }
                return order.DeepClone();
            }
        }

        private static void Require(bool condition, string message)
        {
            if (!condition)
            {
                throw new ApiException(BadRequest, message);
            }
        }

        private static void UseGrouponCode(JObject order)
        {
            Require((int)order["paid"] == 1, "订单未付款");
            Require((int?)order["code_status"] != 1, "团购券码已使用");
            order["code_status"] = 1;
        }

        /// <summary>Ids of placed orders (not cancelled) since start_time whose new-order receipt is not printed.</summary>
        [Route("/api/onlineorder/print/new")]
        private object GetPrintNewOrders(Dictionary<string, string> p)
        {
            return PrintQueue(p, o => (bool?)o["isprint"] != true && (int)o["din_status"] != 2);
        }

        /// <summary>Ids of paid orders since start_time whose paid receipt is not printed.</summary>
        [Route("/api/onlineorder/print/paid")]
        private object GetPrintPaidOrders(Dictionary<string, string> p)
        {
            return PrintQueue(p, o => (int)o["paid"] == 1 && (bool?)o["ispaidprint"] != true);
        }

        private object PrintQueue(Dictionary<string, string> p, Func<JObject, bool> waiting)
        {
            int start = IntParam(p, "start_time", 0);
            lock (Sync)
            {
                // The last id printed of each stream is done even if its mark has not arrived.
                return new JArray(PlacedOrders().Where(o => (int)o["time"] >= start && waiting(o)
                        && (string)o["orderid"] != Param(p, (string)o["order_type"] == "groupon" ? "last_group_orderid" : "last_orderid"))
                    .OrderBy(o => (int)o["time"]).Select(o => (string)o["orderid"]));
            }
        }

        /// <summary>status 0 (seen) or 1 marks the new-order receipt printed, 2 the paid receipt.</summary>
        [Route("/api/onlineorder/print/status")]
        private object SetOnlinePrintStatus(Dictionary<string, string> p)
        {
            int status = IntParam(p, "status");
            lock (Sync)
            {
                JObject order = OnlineOrder(p);
                order[status == 2 ? "ispaidprint" : "isprint"] = true;
                return null;
            }
        }

        /// <summary>Open calls for service; waits up to 3 s for one when there is none.</summary>
        [Route("/api/onlineorder/call/poll")]
        private object PollOnlineCalls(Dictionary<string, string> p)
        {
            for (int waited = 0; ; waited += 200)
            {
                lock (Sync)
                {
                    int now = Now();
                    var calls = OnlineTable("onlineOrderCalls").OfType<JObject>().Where(c => (bool?)c["closed"] != true && (int)c["calltime"] <= now).Select(c => c.DeepClone()).ToList();
                    if (calls.Count > 0 || waited >= 3000)
                    {
                        return new JObject { ["count"] = calls.Count, ["list"] = new JArray(calls) };
                    }
                }
                Thread.Sleep(200);
            }
        }

        [Route("/api/onlineorder/call/close")]
        private object CloseOnlineCall(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                var calls = OnlineTable("onlineOrderCalls").OfType<JObject>().Where(c => (string)c["orderid"] == Param(p, "orderid") && (bool?)c["closed"] != true).ToList();
                if (calls.Count == 0)
                {
                    throw new ApiException(NotFound, "没有该订单的呼叫");
                }
                calls.ForEach(c => c["closed"] = true);
                return null;
            }
        }

        /// <summary>Uses up a group-buy voucher code; the order it belongs to.</summary>
        [Route("/api/onlineorder/groupon/verify")]
        private object VerifyGrouponCode(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JObject order = PlacedOrders().FirstOrDefault(o => (string)o["order_type"] == "groupon" && (string)o["code"] == Param(p, "code"));
                if (order == null)
                {
                    throw new ApiException(NotFound, "团购券码不存在");
                }
                UseGrouponCode(order);
                return order.DeepClone();
            }
        }
    }
}
