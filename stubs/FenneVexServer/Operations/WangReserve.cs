/*
 * Serves a store's reservation orders and packages from seeded tables, taking Sync on every route.
 * WangReserveOrders runs AnchorSeedTimes on gmt_create and then keeps only orders whose time is
 * not after Now(), so every list, lookup and refund sees only orders already due. A single order
 * is matched on both out_trade_no and shop_id. Refund and package status change the stored token
 * in place and return deep copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>
    /// Platform reservations and packages (005). Seed: Seed/wangreserve.json, where a gmt_create
    /// below 1000000000 counts in seconds from the first reservation request (an order placed at
    /// +90 arrives 90 seconds after it). An order is visible once its gmt_create has come.
    /// </summary>
    public partial class FenneVexServer
    {
        private IEnumerable<JToken> WangReserveOrders()
        {
            AnchorSeedTimes(new[] { "wangReserveOrders" }, new[] { "gmt_create" }, 1000000000);
            int now = Now();
            return Table("wangReserveOrders").Where(o => long.Parse((string)o["gmt_create"]) <= now);
        }

        private JToken WangReserveOrderOf(Dictionary<string, string> p)
        {
            JToken order = WangReserveOrders().FirstOrDefault(o => (string)o["out_trade_no"] == Param(p, "out_trade_no") && (string)o["shop_id"] == Param(p, "shop_id"));
            if (order == null)
            {
                throw new ApiException(NotFound, "订单不存在");
            }
            return order;
        }

        /// <summary>The store's reservations, newest first; out_trade_no filters by part of the number.</summary>
        [Route("/api/wangreserve/orders")]
        private object GetWangReserveOrders(Dictionary<string, string> p)
        {
            string outTradeNo = Param(p, "out_trade_no").Trim();
            lock (Sync)
            {
                WangStoreOf(p);
                var orders = WangReserveOrders()
                    .Where(o => (string)o["shop_id"] == Param(p, "shop_id") && ((string)o["out_trade_no"]).Contains(outTradeNo))
                    .OrderByDescending(o => long.Parse((string)o["gmt_create"]));
                return PageOf(orders, IntParam(p, "page_no", 1), IntParam(p, "page_size", 17));
            }
        }

        [Route("/api/wangreserve/order")]
        private object GetWangReserveOrder(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                WangStoreOf(p);
                return WangReserveOrderOf(p).DeepClone();
            }
        }

        /// <summary>Order numbers of the store's 20 latest reservations, oldest first.</summary>
        [Route("/api/wangreserve/neworders")]
        private object GetWangReserveNewOrders(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                var latest = WangReserveOrders().Where(o => (string)o["shop_id"] == Param(p, "shop_id"))
                    .OrderByDescending(o => long.Parse((string)o["gmt_create"])).Take(20).Reverse();
                return new JArray(latest.Select(o => o["out_trade_no"]));
            }
        }

        /// <summary>Refunds an unused reservation; password is the MD5 of the merchant's refund password.</summary>
        [Route("/api/wangreserve/refund")]
        private object RefundWangReserveOrder(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                WangStoreOf(p);
                if (Param(p, "password") != (string)State["wangReserveRefundPassword"])
                {
                    throw new ApiException(BadRequest, "退款密码错误");
                }
                JToken order = WangReserveOrderOf(p);
                if ((string)order["order_status"] != "600")
                {
                    throw new ApiException(BadRequest, "该订单状态不能退款");
                }
                order["order_status"] = "672";
                return order.DeepClone();
            }
        }

        [Route("/api/wangreserve/packages")]
        private object GetWangReservePackages(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                WangStoreOf(p);
                var packages = Table("wangReservePackages").Where(k => (string)k["shop_id"] == Param(p, "shop_id"));
                return PageOf(packages, IntParam(p, "page_no", 1), IntParam(p, "page_size", 17));
            }
        }

        /// <summary>Puts a package on (status 1) or off (status 0) sale.</summary>
        [Route("/api/wangreserve/package/status")]
        private object UpdateWangReservePackageStatus(Dictionary<string, string> p)
        {
            int status = IntParam(p, "status");
            if (status != 0 && status != 1)
            {
                throw new ApiException(BadRequest, "参数错误：status");
            }
            lock (Sync)
            {
                WangStoreOf(p);
                JToken package = Table("wangReservePackages").FirstOrDefault(k => (string)k["product_id"] == Param(p, "product_id") && (string)k["shop_id"] == Param(p, "shop_id"));
                if (package == null)
                {
                    throw new ApiException(NotFound, "套餐不存在");
                }
                package["product_status"] = status;
                return package.DeepClone();
            }
        }
    }
}
