using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>
    /// The platform table orders of a store (004): orders and their status, takings, tables,
    /// refunds. Seed: Seed/wangorder.json, where times below 1000000000 count in seconds from the
    /// first platform-order request (an order placed at +90 arrives 90 seconds after it). An order
    /// is visible once its gmt_create has come.
    /// </summary>
    public partial class FenneVexServer
    {
        /// <summary>The store's visible orders; refuses a store that isn't the pid's (pid null: any).</summary>
        private IEnumerable<JObject> WangOrders(string pid, string shopId)
        {
            if (!Table("stores").Any(s => (pid == null || (string)s["pid"] == pid) && (string)s["shop_id"] == shopId))
            {
                throw new ApiException(NotFound, "门店不存在");
            }
            AnchorSeedTimes(new[] { "wangOrders", "wangOrderRefunds" }, new[] { "gmt_create", "gmt_payment", "gmt_refund_pay" }, 1000000000);
            int now = Now();
            return Table("wangOrders").Cast<JObject>().Where(o => (string)o["shop_id"] == shopId && (int)o["gmt_create"] <= now);
        }

        private JObject WangOrder(Dictionary<string, string> p)
        {
            JObject order = WangOrders(Param(p, "pid"), Param(p, "shop_id")).FirstOrDefault(o => (string)o["out_trade_no"] == Param(p, "out_trade_no"));
            if (order == null)
            {
                throw new ApiException(NotFound, "订单不存在");
            }
            return order;
        }

        /// <summary>Orders, newest first; keyword: part of the order number, or the table.</summary>
        [Route("/api/wangorder/orders")]
        private object GetWangOrders(Dictionary<string, string> p)
        {
            string keyword = Param(p, "keyword").Trim(), no = Param(p, "out_trade_no");
            lock (Sync)
            {
                return PageOf(WangOrders(Param(p, "pid"), Param(p, "shop_id"))
                    .Where(o => (no.Length == 0 || (string)o["out_trade_no"] == no) && (keyword.Length == 0 || ((string)o["out_trade_no"]).Contains(keyword) || (string)o["table_num"] == keyword))
                    .OrderByDescending(o => (int)o["gmt_create"]), IntParam(p, "page_num", 1), IntParam(p, "page_size", 17));
            }
        }

        /// <summary>The store's latest 20 order numbers, oldest first.</summary>
        [Route("/api/wangorder/neworders")]
        private object GetWangNewOrders(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                return WangOrders(null, Param(p, "shop_id")).OrderByDescending(o => (int)o["gmt_create"]).Take(20).Reverse().Select(o => (string)o["out_trade_no"]).ToList();
            }
        }

        /// <summary>Takings (orders paid) and refunds (refunds paid out) between start_time and end_time.</summary>
        [Route("/api/wangorder/total")]
        private object GetWangTotal(Dictionary<string, string> p)
        {
            int start = IntParam(p, "start_time"), end = IntParam(p, "end_time");
            Func<JToken, bool> inRange = t => t != null && t.Type == JTokenType.Integer && (int)t >= start && (int)t <= end;
            lock (Sync)
            {
                decimal receipt = WangOrders(Param(p, "pid"), Param(p, "shop_id")).Where(o => inRange(o["gmt_payment"])).Sum(o => (decimal)o["total_amount"]);
                decimal refund = Table("wangOrderRefunds").Where(r => (string)r["shop_id"] == Param(p, "shop_id") && inRange(r["gmt_refund_pay"])).Sum(r => (decimal)r["refund_fee"]);
                return new JObject { ["receipt_amount"] = receipt.ToString("f2", CultureInfo.InvariantCulture), ["refund_fee"] = refund.ToString("f2", CultureInfo.InvariantCulture) };
            }
        }

        [Route("/api/wangorder/status")]
        private object UpdateWangOrderStatus(Dictionary<string, string> p)
        {
            string status = Param(p, "order_status");
            if (!new[] { "601", "603", "604", "653", "675" }.Contains(status))
            {
                throw new ApiException(BadRequest, "订单状态错误");
            }
            lock (Sync)
            {
                JObject order = WangOrder(p);
                order["order_status"] = status;
                return order.DeepClone();
            }
        }

        [Route("/api/wangorder/desks")]
        private object GetWangDesks(Dictionary<string, string> p)
        {
            string tableNum = Param(p, "table_num").Trim(), status = Param(p, "table_status");
            lock (Sync)
            {
                WangOrders(Param(p, "pid"), Param(p, "shop_id"));
                return PageOf(Table("wangDesks").Where(d => (string)d["shop_id"] == Param(p, "shop_id") && ((string)d["table_num"]).Contains(tableNum) && (status.Length == 0 || (string)d["table_status"] == status)),
                    IntParam(p, "page_num", 1), IntParam(p, "page_size", 17));
            }
        }

        /// <summary>Sets a table free (0), occupied (1) or unavailable (2).</summary>
        [Route("/api/wangorder/deskstatus")]
        private object UpdateWangDeskStatus(Dictionary<string, string> p)
        {
            string status = Param(p, "table_status");
            if (!new[] { "0", "1", "2" }.Contains(status))
            {
                throw new ApiException(BadRequest, "桌台状态错误");
            }
            lock (Sync)
            {
                WangOrders(Param(p, "pid"), Param(p, "shop_id"));
                JToken desk = Table("wangDesks").FirstOrDefault(d => (string)d["shop_id"] == Param(p, "shop_id") && (string)d["table_num"] == Param(p, "table_num"));
                if (desk == null)
                {
                    throw new ApiException(NotFound, "桌台不存在");
                }
                desk["table_status"] = status;
                return desk.DeepClone();
            }
        }

        /// <summary>Refunds, newest first; detail=0 leaves out the refunded dishes.</summary>
        [Route("/api/wangorder/refunds")]
        private object GetWangRefunds(Dictionary<string, string> p)
        {
            string keyword = Param(p, "keyword").Trim(), no = Param(p, "out_trade_no"), requestNo = Param(p, "out_request_no");
            lock (Sync)
            {
                WangOrders(Param(p, "pid"), Param(p, "shop_id"));
                JObject page = PageOf(Table("wangOrderRefunds").Where(r => (string)r["shop_id"] == Param(p, "shop_id")
                        && (no.Length == 0 || (string)r["out_trade_no"] == no) && (requestNo.Length == 0 || (string)r["out_request_no"] == requestNo)
                        && (keyword.Length == 0 || ((string)r["out_trade_no"]).Contains(keyword) || ((string)r["out_request_no"]).Contains(keyword)))
                    .OrderByDescending(r => (int)r["gmt_refund_pay"]), IntParam(p, "page_num", 1), IntParam(p, "page_size", 17));
                if (Param(p, "detail") == "0")
                {
                    foreach (JObject refund in page["list"])
                    {
                        refund.Remove("refund_detail");
                    }
                }
                return page;
            }
        }

        /// <summary>The dishes of a paid order not yet refunded, num being what is left.</summary>
        [Route("/api/wangorder/refundable")]
        private object GetWangRefundable(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JObject order = WangOrder(p);
                if (order["gmt_payment"] == null || order["gmt_payment"].Type != JTokenType.Integer)
                {
                    return new JArray();
                }
                return new JArray(order["details"].Where(d => (int)d["num"] > (int)d["refund_num"])
                    .Select(d => new JObject { ["food_id"] = d["food_id"], ["subject"] = d["subject"], ["num"] = (int)d["num"] - (int)d["refund_num"], ["price"] = d["price"] }));
            }
        }

        /// <summary>
        /// Refunds dishes of a paid order: password is md5 of the pid's refund password, subjects
        /// the dishes as JSON [{food_id, num, price, subject}], refund_fee at most what is left.
        /// </summary>
        [Route("/api/wangorder/refund")]
        private object WangRefund(Dictionary<string, string> p)
        {
            decimal fee;
            if (!decimal.TryParse(Param(p, "refund_fee"), NumberStyles.Number, CultureInfo.InvariantCulture, out fee) || fee <= 0)
            {
                throw new ApiException(BadRequest, "退款金额错误");
            }
            JArray subjects;
            try
            {
                subjects = JArray.Parse(Param(p, "subjects"));
            }
            catch (Exception)
            {
                throw new ApiException(BadRequest, "参数错误：subjects");
            }
            lock (Sync)
            {
                JToken password = Table("wangOrderRefundPasswords").FirstOrDefault(w => (string)w["pid"] == Param(p, "pid"));
                if (password == null || Md5((string)password["password"]) != Param(p, "password").ToLowerInvariant())
                {
                    throw new ApiException(BadRequest, "退款密码错误");
                }
                JObject order = WangOrder(p);
                if (order["gmt_payment"] == null || order["gmt_payment"].Type != JTokenType.Integer)
                {
                    throw new ApiException(BadRequest, "订单未支付，不能退款");
                }
                if (subjects.Count == 0)
                {
                    throw new ApiException(BadRequest, "请选择需要退款的菜品");
                }
                foreach (JToken s in subjects)
                {
                    JToken dish = order["details"].FirstOrDefault(d => (string)d["food_id"] == (string)s["food_id"]);
                    if (dish == null || (int)s["num"] < 1 || (int)s["num"] > (int)dish["num"] - (int)dish["refund_num"])
                    {
                        throw new ApiException(BadRequest, "退款数量超出可退数量：" + (string)s["subject"]);
                    }
                }
                if (fee > (decimal)order["total_amount"] - (decimal)order["refund_fee"])
                {
                    throw new ApiException(BadRequest, "退款金额超出可退金额");
                }
                foreach (JToken s in subjects)
                {
                    JToken dish = order["details"].First(d => (string)d["food_id"] == (string)s["food_id"]);
                    dish["refund_num"] = (int)dish["refund_num"] + (int)s["num"];
                }
                order["refund_fee"] = (decimal)order["refund_fee"] + fee;
                if ((decimal)order["refund_fee"] >= (decimal)order["total_amount"])
                {
                    order["trade_status"] = "TRADE_CLOSED";
                }
                JArray refunds = Table("wangOrderRefunds");
                JObject refund = new JObject
                {
                    ["pid"] = order["pid"], ["shop_id"] = order["shop_id"],
                    ["out_request_no"] = (string)order["out_trade_no"] + "R" + (refunds.Count(r => (string)r["out_trade_no"] == (string)order["out_trade_no"]) + 1),
                    ["out_trade_no"] = order["out_trade_no"], ["table_num"] = order["table_num"], ["refund_fee"] = fee.ToString("f2", CultureInfo.InvariantCulture),
                    ["gmt_refund_pay"] = Now(), ["refund_reason"] = Param(p, "refund_reason"), ["refund_detail"] = subjects
                };
                refunds.Add(refund);
                return refund.DeepClone();
            }
        }
    }
}
