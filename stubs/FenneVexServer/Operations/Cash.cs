using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>
    /// The cash register (009) and the pre-authorisations (001): settlement summaries of the
    /// current batch, orders and their refunds, staff checks. State: cashStaff, cashOrders,
    /// cashRefunds, prepayOrders (Seed/cash.json). paystatus: 0 unpaid, 1 paid, 2 paying,
    /// 3 failed, 4 cancelled; a pre-authorisation: 1 authorised, 4 released, 5 completed.
    /// </summary>
    public partial class FenneVexServer
    {
        public const int Forbidden = 40003;
        private static readonly string[] CashChannels = { "alipay", "wxpay", "bdpay", "best", "cash", "unpay", "dgpay" };

        /// <summary>A reply whose fields stand at its top, beside status and message.</summary>
        private static RawReply Flat(JObject fields)
        {
            JObject reply = new JObject { ["status"] = Success, ["message"] = "SUCCESS" };
            reply.Merge(fields);
            return new RawReply { ContentType = "application/json; charset=utf-8", Body = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None)) };
        }

        /// <summary>
        /// When the current batch began: the batch registered under guid, else the latest batch,
        /// else the first order of the table.
        /// </summary>
        private int BatchStart(string guid, string orders, string timeField)
        {
            JToken batch = Table("settlementBatches").FirstOrDefault(b => (string)b["guid"] == guid)
                ?? Table("settlementBatches").OrderBy(b => (int)b["addtime"]).LastOrDefault();
            if (batch != null)
            {
                return (int)batch["addtime"];
            }
            List<int> times = Table(orders).Select(o => (int)o[timeField]).ToList();
            return times.Count == 0 ? Now() : times.Min();
        }

        private static double Money(IEnumerable<JToken> items, Func<JToken, double> amount)
        {
            return Math.Round(items.Sum(amount), 2);
        }

        private JToken CashOrder(Dictionary<string, string> p)
        {
            JToken order = Table("cashOrders").FirstOrDefault(o => (string)o["orderid"] == Param(p, "orderid"));
            if (order == null)
            {
                throw new ApiException(NotFound, "订单不存在");
            }
            return order;
        }

        /// <summary>mer.summary: per channel [count, amount] of each status, refunds and what the shop keeps, and the totals.</summary>
        [Route("/api/cash/summary")]
        private object CashSummary(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                int start = BatchStart(Param(p, "guid"), "cashOrders", "order_time"), end = Now();
                Func<JToken, string, bool> inPeriod = (item, field) => (int)item[field] >= start && (int)item[field] <= end;
                JObject detail = new JObject();
                int paidCount = 0;
                double paymoney = 0, priPaymoney = 0, refundMoney = 0, cancelMoney = 0;
                foreach (string channel in CashChannels)
                {
                    List<JToken> orders = Table("cashOrders").Where(o => (string)o["m_paytype"] == channel).ToList();
                    Func<Func<int, bool>, string, List<JToken>> having = (status, field) => orders.Where(o => status((int)o["paystatus"]) && inPeriod(o, field)).ToList();
                    List<JToken> unpaid = having(s => s == 0 || s == 2, "order_time"), paid = having(s => s == 1, "paytime");
                    List<JToken> failed = having(s => s == 3, "order_time"), canceled = having(s => s == 4, "order_time");
                    List<JToken> refunds = Table("cashRefunds").Where(r => orders.Any(o => (string)o["orderid"] == (string)r["orderid"]) && inPeriod(r, "refundtime")).ToList();
                    double refunded = Money(refunds, r => (double)r["refundmoney"]);
                    double kept = Math.Round(Money(paid, o => (double)o["paymoney"] - (double)o["coupon_fee"] - (double)o["storediscount"]) - refunded, 2);
                    detail[channel] = new JObject
                    {
                        ["unpaid"] = new JArray(unpaid.Count, Money(unpaid, o => (double)o["paymoney"])),
                        ["paid"] = new JArray(paid.Count, Money(paid, o => (double)o["paymoney"])),
                        ["failed"] = new JArray(failed.Count, Money(failed, o => (double)o["paymoney"])),
                        ["canceled"] = new JArray(canceled.Count, Money(canceled, o => (double)o["paymoney"])),
                        ["refunded"] = new JArray(refunds.Count, refunded),
                        ["total_pri_paymoney"] = kept
                    };
                    paidCount += paid.Count;
                    paymoney += Money(paid, o => (double)o["paymoney"]);
                    priPaymoney += kept;
                    refundMoney += refunded;
                    cancelMoney += Money(canceled, o => (double)o["paymoney"]);
                }
                detail["total"] = new JObject
                {
                    ["paid_count"] = paidCount,
                    ["paymoney"] = Math.Round(paymoney, 2),
                    ["pri_paymoney"] = Math.Round(priPaymoney, 2),
                    ["refund_money"] = Math.Round(refundMoney, 2),
                    ["cancel_money"] = Math.Round(cancelMoney, 2)
                };
                return new JObject { ["addtime"] = start, ["cleartime"] = end, ["detail"] = detail };
            }
        }

        /// <summary>
        /// The pre-authorisations of the till's current batch (guid is the till's MAC; a cash
        /// settlement does not end it): authorised, released, completed. Each summary settles the
        /// batch, so the next one counts from here.
        /// </summary>
        [Route("/api/prepay/summary")]
        private object PrePaySummary(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JToken batch = Table("prepayBatches").LastOrDefault(b => (string)b["guid"] == Param(p, "guid"));
                int end = Now(), start = batch != null ? (int)batch["addtime"] : Table("prepayOrders").Select(o => (int)o["addtime"]).DefaultIfEmpty(end).Min();
                Table("prepayBatches").Add(new JObject { ["guid"] = Param(p, "guid"), ["addtime"] = end });
                JObject reply = new JObject { ["stime"] = start, ["etime"] = end };
                foreach (string channel in new[] { "alipay", "wxpay" })
                {
                    List<JToken> orders = Table("prepayOrders").Where(o => (string)o["payment"] == channel && (int)o["addtime"] >= start && (int)o["addtime"] <= end).ToList();
                    List<JToken> canceled = orders.Where(o => (int)o["paystatus"] == 4).ToList(), finished = orders.Where(o => (int)o["paystatus"] == 5).ToList();
                    reply[channel] = new JObject
                    {
                        ["succ_count"] = orders.Count,
                        ["succ_money"] = Money(orders, o => (double)o["paymoney"]),
                        ["cancel_count"] = canceled.Count,
                        ["cancel_money"] = Money(canceled, o => (double)o["paymoney"]),
                        ["finish_count"] = finished.Count,
                        ["finish_money"] = Money(finished, o => (double)o["pri_paymoney"])
                    };
                }
                return Flat(reply);
            }
        }

        /// <summary>The pre-authorisations, newest first, within stime..etime (Unix seconds) when given.</summary>
        [Route("/api/prepay/orders")]
        private object PrePayOrders(Dictionary<string, string> p)
        {
            int from = IntParam(p, "stime", 0), to = IntParam(p, "etime", int.MaxValue);
            lock (Sync)
            {
                return PageOf(Table("prepayOrders").Where(o => (int)o["addtime"] >= from && (int)o["addtime"] <= to).OrderByDescending(o => (int)o["addtime"]),
                    IntParam(p, "pageNo", 1), IntParam(p, "pageSize", 10));
            }
        }

        [Route("/api/cash/order/detail")]
        private object CashOrderDetail(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                return Flat(new JObject { ["lists"] = new JArray(CashOrder(p).DeepClone()) });
            }
        }

        /// <summary>What the provider says of an order now (here: the order as it stands).</summary>
        [Route("/api/cash/order/query")]
        private object CashQueryOrder(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                return CashOrder(p).DeepClone();
            }
        }

        /// <summary>
        /// Refunds part of a paid order, at most what was paid less earlier refunds (pri_paymoney).
        /// The staff member who authorised it (auth_mid), or else the operator (mid), must be the
        /// owner (job 2) or hold right "3".
        /// </summary>
        [Route("/api/cash/refund")]
        private object CashRefund(Dictionary<string, string> p)
        {
            double amount;
            if (!double.TryParse(Param(p, "refundmoney"), NumberStyles.Number, CultureInfo.InvariantCulture, out amount) || amount <= 0)
            {
                throw new ApiException(BadRequest, "退款金额错误");
            }
            int mid = IntParam(p, "mid", 0), authMid = IntParam(p, "auth_mid", 0);
            lock (Sync)
            {
                JToken order = CashOrder(p);
                if ((int)order["paystatus"] != 1)
                {
                    throw new ApiException(BadRequest, "订单未支付，不能退款");
                }
                if (amount > (double)order["pri_paymoney"] + 0.001)
                {
                    throw new ApiException(BadRequest, "退款金额超过可退金额");
                }
                JToken staff = Table("cashStaff").FirstOrDefault(s => (int)s["id"] == (authMid != 0 ? authMid : mid));
                if (staff == null || ((int)staff["job"] != 2 && !((string)staff["rule_id"]).Split(',').Contains("3")))
                {
                    throw new ApiException(Forbidden, "没有退款权限");
                }
                int now = Now();
                Table("cashRefunds").Add(new JObject
                {
                    ["orderid"] = order["orderid"], ["refundmoney"] = amount, ["reason"] = Param(p, "reason"), ["refundtime"] = now,
                    ["refund_status"] = "1", ["mid"] = mid, ["auth_mid"] = authMid, ["guid"] = Param(p, "guid")
                });
                order["refundmoney"] = Math.Round((double)order["refundmoney"] + amount, 2);
                order["pri_paymoney"] = Math.Round((double)order["pri_paymoney"] - amount, 2);
                order["is_refund"] = 2;
                string service = Param(p, "service");
                return Flat(new JObject
                {
                    ["service"] = service.Length > 0 ? service : (string)order["service"], ["orderid"] = order["orderid"],
                    ["is_refund"] = 2, ["refundmoney"] = amount, ["refundtime"] = now
                });
            }
        }

        /// <summary>The order's refunds, newest first.</summary>
        [Route("/api/cash/refund/query")]
        private object CashQueryRefund(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                string orderId = (string)CashOrder(p)["orderid"];
                return new JArray(Table("cashRefunds").Where(r => (string)r["orderid"] == orderId).Reverse().Select(r => new JObject
                {
                    ["refundtime"] = r["refundtime"], ["refundmoney"] = r["refundmoney"], ["reason"] = r["reason"],
                    ["refund_status"] = r["refund_status"], ["mid"] = r["mid"], ["auth_mid"] = r["auth_mid"]
                }));
            }
        }

        /// <summary>A staff member's account and password (MD5): the id, job and rights.</summary>
        [Route("/api/staff/login")]
        private object StaffLogin(Dictionary<string, string> p)
        {
            lock (Sync)
            {
                JToken staff = Table("cashStaff").FirstOrDefault(s => (string)s["account"] == Param(p, "account"));
                if (staff == null || (string)staff["password"] != Param(p, "password"))
                {
                    throw new ApiException(Forbidden, "账号或密码错误");
                }
                return Flat(new JObject { ["mid"] = staff["id"], ["username"] = staff["username"], ["job"] = staff["job"], ["rule_id"] = staff["rule_id"] });
            }
        }

        /// <summary>mer.staff: the staff member with the id (a list of one, or none).</summary>
        [Route("/api/staff/get")]
        private object GetStaff(Dictionary<string, string> p)
        {
            int mid = IntParam(p, "mid");
            lock (Sync)
            {
                return new JArray(Table("cashStaff").Where(s => (int)s["id"] == mid).Select(s => new JObject { ["id"] = s["id"], ["username"] = s["username"], ["job"] = s["job"] }));
            }
        }
    }
}
