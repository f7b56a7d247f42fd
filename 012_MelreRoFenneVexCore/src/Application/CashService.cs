/*
 * Implements both the back-end and the local interfaces of the cash register. Back-end calls go
 * through _orderRepository.Post with a ServerUrlConfig URL and alternating form field names and
 * values, and most hand the reply back as text for the forms to parse. Local records are two named
 * record sets, the cash orders and the settlements, read with LoadRecords and edited with
 * ChangeRecords on _waterRepository. Receipts are built as a list of ContentProperty lines by the
 * small helpers Title, Text, Rule and Channel, then sent by Print to the printer named in
 * CashConfig, which turns a printing exception into an error result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The cash register's back-end operations: settlement summaries, order details and queries,
    /// refunds and their queries, the pre-authorisation orders. Replies that the forms read as
    /// dynamic JSON are handed over as their text.
    /// </summary>
    public interface ICashService
    {
        /// <summary>mer.summary: the figures of the settlement batch guid (reply text, figures under data).</summary>
        string Get_MerSummery(string appKey, string secretKey, string method, string merKey, string startTime, string endTime, string guid, int mid, int type);

        /// <summary>The pre-authorisation figures of the current batch (reply text, figures at its top).</summary>
        string Get_PrepayMerSummery(string appKey, string secretKey, string method, string merKey, string startTime, string endTime, string guid, int mid, int type);

        /// <summary>The order as the reply text {"status","message","lists":[order]}.</summary>
        string NewGetOrderDetailByOrderId(string orderId, PayTypeEnum payType, string tradeNo, string startTime, string endTime, string mid);

        /// <summary>Asks the provider (service, e.g. pay.wxpay.query_order) for an unfinished order a few times, until it is paid.</summary>
        void NewWhileQuery_Order(string service, string orderId, string appKey, string secretKey);

        /// <summary>The order's refunds, newest first: records (refundtime, refundmoney, reason, refund_status, mid, auth_mid) read as dynamic.</summary>
        ResultModel<object> GetNewQuery_Refund(string service, string appKey, string orderId, string secretKey, string startTime, string endTime);

        /// <summary>GetNewQuery_Refund for an order paid in cash.</summary>
        ResultModel<object> GetNewCashQuery_Refund(string service, string appKey, string orderId, string secretKey, string startTime, string endTime);

        /// <summary>Refunds part or all of an order; employee is the staff member who authorised it. The reply text.</summary>
        string NewRefund(string orderId, float refundMoney, string reason, string employee, PayTypeEnum payType, string service, string tradeNo, string addTime, string guid);

        /// <summary>One page of the pre-authorisation orders ("yyyy-MM-dd HH:mm:ss" bounds, empty for none); sets page.DataCount.</summary>
        ResultModel<List<OrderItem>> GetPrePayOrderList(Page page, string startTime, string endTime);
    }

    /// <summary>
    /// The cash register's local records (the cash order record, the settlements) and its
    /// receipts.
    /// </summary>
    public interface ICashWaterService
    {
        /// <summary>
        /// Builds and prints a settlement receipt; isPrePay switches to the pre-authorisation
        /// layout and isReprint marks the title as a reprint.
        /// </summary>
        ResultModel<string> PrintSettlementVoucher(SettlementItem settlementItem, bool isReprint, bool isPrePay);
        /// <summary>
        /// Appends the settlement to the local record; false means the write threw and the error
        /// was logged.
        /// </summary>
        bool AddSettlement(SettlementItem settlementItem);
        /// <summary>The last settlement of the kind (is_pre), or null.</summary>
        SettlementItem GetLastSettlement(int isPre);
        /// <summary>
        /// One page of the cash settlements that ended in the period ("yyyy-MM-dd HH:mm:ss"),
        /// newest first; Data is a JSON array with lower-case names (total_pri_paymoney).
        /// </summary>
        CommonResult GetPaySummaryReportNew(int pageSize, int pageIndex, string startTime, string endTime);
        /// <summary>
        /// All local cash orders, newest first by the later of pay time and add time.
        /// </summary>
        List<OrderItem> GetOrderItems();
        /// <summary>
        /// The first local cash order with that id, or null when none matches.
        /// </summary>
        OrderItem GetOrderItemByOrderId(string orderId);
        /// <summary>Stores the order in the cash order record (replacing the one with its id).</summary>
        void UpdateOrderWaterItem(OrderItem orderItem);
        /// <summary>
        /// Prints one order's receipt under the given title, with the status text printed as given.
        /// </summary>
        ResultModel<string> PrintOrderVoucher(OrderItem orderItem, string title, string status);
        /// <summary>Prints the pre-authorisation orders of the period.</summary>
        ResultModel<string> PrePayOrderListPrint(string orderId, string status, string startTime, string endTime);
    }

    public class CashService : ICashService, ICashWaterService
    {
        /// <summary>
        /// Record names passed to _waterRepository: OrderRecord holds OrderItem records and
        /// SettlementRecord holds SettlementItem records.
        /// </summary>
        private const string OrderRecord = "CashOrders.json";
        private const string SettlementRecord = "Settlements.json";
        /// <summary>
        /// Every time string this class parses or prints uses this format; parsing is exact, so any
        /// other shape throws a FormatException.
        /// </summary>
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly OrderRepository _orderRepository;
        /// <summary>
        /// The same repository type as _orderRepository, but used here only for LoadRecords and
        /// ChangeRecords on the local records.
        /// </summary>
        private readonly OrderRepository _waterRepository;
        private readonly WinformNotifyService _notifyService;

        /// <param name="orderRepository">for the back-end</param>
        /// <param name="waterRepository">for the local records</param>
        public CashService(OrderRepository orderRepository, OrderRepository waterRepository, WinformNotifyService notifyService)
        {
            _orderRepository = orderRepository;
            _waterRepository = waterRepository;
            _notifyService = notifyService;
        }

        #region back-end

        public string Get_MerSummery(string appKey, string secretKey, string method, string merKey, string startTime, string endTime, string guid, int mid, int type)
        {
            // mid and type are sent as decimal text; Get_PrepayMerSummery builds the same fields
            // and differs only in the URL.
            return _orderRepository.Post(ServerUrlConfig.MerSummaryUrl, appKey, secretKey, "method", method, "mer", merKey, "stime", startTime, "etime", endTime, "guid", guid, "mid", mid.ToString(), "type", type.ToString()).ToString();
        }

        public string Get_PrepayMerSummery(string appKey, string secretKey, string method, string merKey, string startTime, string endTime, string guid, int mid, int type)
        {
            return _orderRepository.Post(ServerUrlConfig.PrePaySummaryUrl, appKey, secretKey, "method", method, "mer", merKey, "stime", startTime, "etime", endTime, "guid", guid, "mid", mid.ToString(), "type", type.ToString()).ToString();
        }

        public string NewGetOrderDetailByOrderId(string orderId, PayTypeEnum payType, string tradeNo, string startTime, string endTime, string mid)
        {
            // Sends no app key or secret; the pay type goes as its enum's integer value.
            return _orderRepository.Post(ServerUrlConfig.CashOrderDetailUrl, null, null, "orderid", orderId, "paytype", ((int)payType).ToString(), "trade_no", tradeNo, "stime", startTime, "etime", endTime, "mid", mid).ToString();
        }

        public void NewWhileQuery_Order(string service, string orderId, string appKey, string secretKey)
        {
            // Asks at most three times; a successful reply whose paystatus is 1 ends the wait at
            // once.
            for (int i = 0; i < 3; i++)
            {
                CommonResult result = _orderRepository.Post(ServerUrlConfig.CashQueryOrderUrl, appKey, secretKey, "service", service, "orderid", orderId);
                // Only paystatus 1 counts as paid, and a failed reply simply leads to the next
                // try.
                if (result.IsSuccess && JObject.Parse(result.Data).Value<int>("paystatus") == 1)
                {
                    return;
                }
                // The sleep also follows the third try, so an order that never gets paid blocks
                // the calling thread for about three seconds plus three requests. The method then
                // returns with no sign of whether the order was paid.
                Thread.Sleep(1000);
            }
        }

        public ResultModel<object> GetNewQuery_Refund(string service, string appKey, string orderId, string secretKey, string startTime, string endTime)
        {
            CommonResult result = _orderRepository.Post(ServerUrlConfig.CashQueryRefundUrl, appKey, secretKey, "service", service, "orderid", orderId, "stime", startTime, "etime", endTime);
            if (!result.IsSuccess)
            {
                return ResultModel<object>.Error(result.Message);
            }
            // Records come from ToDynamicList, so each member value is text, such as refundmoney
            // "12.5", not a number.
            List<object> refunds = ToDynamicList(result.Data);
            // An empty list is turned into an error telling the operator the refund is still being
            // processed, so a Success result always carries at least one record.
            if (refunds.Count == 0)
            {
                return ResultModel<object>.Error("退款处理中，点击更新状态更新退款信息");
            }
            return ResultModel<object>.Success(refunds);
        }

        public ResultModel<object> GetNewCashQuery_Refund(string service, string appKey, string orderId, string secretKey, string startTime, string endTime)
        {
            // No cash-specific handling: every argument is forwarded unchanged, so the service the
            // caller passes decides the query.
            return GetNewQuery_Refund(service, appKey, orderId, secretKey, startTime, endTime);
        }

        public string NewRefund(string orderId, float refundMoney, string reason, string employee, PayTypeEnum payType, string service, string tradeNo, string addTime, string guid)
        {
            // refundMoney is sent with two decimals in the invariant culture, so 12.5f becomes
            // "12.50" with a dot whatever the machine's locale. mid is the logged-in session's id,
            // and the authorising employee goes as auth_mid.
            return _orderRepository.Post(ServerUrlConfig.CashRefundUrl, null, null, "orderid", orderId,
                "refundmoney", refundMoney.ToString("F2", CultureInfo.InvariantCulture), "reason", reason,
                "mid", GlobalCacheService.Instance.Session.Id.ToString(), "auth_mid", employee, "paytype", ((int)payType).ToString(),
                "service", service, "trade_no", tradeNo, "addtime", addTime, "guid", guid).ToString();
        }

        public ResultModel<List<OrderItem>> GetPrePayOrderList(Page page, string startTime, string endTime)
        {
            // Both bounds pass through ToUnixText, so an empty bound is sent as an empty field,
            // while a badly shaped one throws before any request is made.
            CommonResult result = _orderRepository.Post(ServerUrlConfig.PrePayOrderListUrl, null, null, "pageNo", page.CurrentPage.ToString(), "pageSize", page.PageSize.ToString(),
                "stime", ToUnixText(startTime), "etime", ToUnixText(endTime));
            if (!result.IsSuccess)
            {
                return ResultModel<List<OrderItem>>.Error(result.Message);
            }
            JObject data = JObject.Parse(result.Data);
            // total counts the orders across all pages and goes into page.DataCount for the pager;
            // list holds only the requested page.
            page.DataCount = data.Value<int>("total");
            return ResultModel<List<OrderItem>>.Success(data["list"].ToObject<List<OrderItem>>());
        }

        #endregion

        #region local records

        public bool AddSettlement(SettlementItem settlementItem)
        {
            try
            {
                // The edit appends the settlement; any exception raised while changing the record
                // is logged and reported as false rather than thrown.
                _waterRepository.ChangeRecords<SettlementItem>(SettlementRecord, records => records.Add(settlementItem));
                return true;
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("保存结算记录失败", ex);
                return false;
            }
        }

        public SettlementItem GetLastSettlement(int isPre)
        {
            // Ordering by EndTime and taking the last gives the latest settlement of that kind.
            // OrderBy is stable, so among equal end times the one stored later wins; with no match
            // the result is null.
            return _waterRepository.LoadRecords<SettlementItem>(SettlementRecord).Where(s => s.is_pre == isPre).OrderBy(s => s.EndTime).LastOrDefault();
        }

        public CommonResult GetPaySummaryReportNew(int pageSize, int pageIndex, string startTime, string endTime)
        {
            // Both bounds must match TimeFormat exactly or ParseExact throws; they become Unix
            // seconds so they can be compared with EndTime, and both ends are inclusive.
            int start = UnixTimeUtil.GetUnixTime(DateTime.ParseExact(startTime, TimeFormat, CultureInfo.InvariantCulture));
            int end = UnixTimeUtil.GetUnixTime(DateTime.ParseExact(endTime, TimeFormat, CultureInfo.InvariantCulture));
            // Only settlements with is_pre 0 are listed. Math.Max turns a pageIndex of 0 or below
            // into the first page; with pageSize 20 and pageIndex 3 the query skips 40 records and
            // takes 20.
            var page = _waterRepository.LoadRecords<SettlementItem>(SettlementRecord)
                .Where(s => s.is_pre == 0 && s.EndTime >= start && s.EndTime <= end)
                .OrderByDescending(s => s.EndTime)
                .Skip((Math.Max(1, pageIndex) - 1) * pageSize).Take(pageSize).ToList();
            // The lower-case strategy turns Total_pri_paymoney into total_pri_paymoney, the names
            // that readers of Data use.
            var settings = new JsonSerializerSettings { ContractResolver = new DefaultContractResolver { NamingStrategy = new LowerCaseNamingStrategy() } };
            string data = JsonConvert.SerializeObject(page, settings);
            // Body wraps the same array in a status 10000 envelope for callers that parse the
            // whole reply rather than Data.
            return new CommonResult { Status = CommonResult.SuccessStatus, Message = "SUCCESS", Data = data, Body = "{\"status\":10000,\"message\":\"SUCCESS\",\"data\":" + data + "}" };
        }

        public List<OrderItem> GetOrderItems()
        {
            // An unpaid order with PayTime 0 sorts by AddTime; a paid one sorts by PayTime when
            // that is later than AddTime.
            return _waterRepository.LoadRecords<OrderItem>(OrderRecord).OrderByDescending(o => Math.Max(o.PayTime, o.AddTime)).ToList();
        }

        public OrderItem GetOrderItemByOrderId(string orderId)
        {
            return _waterRepository.LoadRecords<OrderItem>(OrderRecord).FirstOrDefault(o => o.OrderId == orderId);
        }

        public void UpdateOrderWaterItem(OrderItem orderItem)
        {
            // Remove-then-add makes this an upsert keyed by OrderId: every stored record with that
            // id, duplicates included, is dropped and the new one is appended at the end. Stored
            // order is therefore not by time, which is why GetOrderItems sorts on read.
            _waterRepository.ChangeRecords<OrderItem>(OrderRecord, records =>
            {
                records.RemoveAll(o => o.OrderId == orderItem.OrderId);
                records.Add(orderItem);
            });
        }

        #endregion

        #region receipts

        public ResultModel<string> PrintSettlementVoucher(SettlementItem s, bool isReprint, bool isPrePay)
        {
            var lines = new List<ContentProperty>();
            // A reprinted pre-authorisation settlement, for example, gets the title 预授权结算单(重打).
            Title(lines, (isPrePay ? "预授权结算单" : "结算单") + (isReprint ? "(重打)" : ""));
            Text(lines, "开始时间：" + UnixTimeUtil.UnixTimeToDateTime(s.StartTime));
            Text(lines, "结束时间：" + UnixTimeUtil.UnixTimeToDateTime(s.EndTime));
            // The handover line is printed only while this cache flag is set, and it names the
            // user held in logOutPrewUserName.
            if (GlobalCacheService.Instance.isLogOutChangeOnline)
            {
                Text(lines, "交班人：" + GlobalCacheService.Instance.logOutPrewUserName);
            }
            Rule(lines);
            // Pre-authorisation receipts list the authorised, finished and cancelled counts and
            // amounts for each wallet.
            if (isPrePay)
            {
                Text(lines, string.Format("支付宝 授权 {0}笔 {1:F2}元", s.Alipay_paid_num, s.Alipay_paid_money));
                Text(lines, string.Format("支付宝 完成 {0}笔 {1:F2}元", s.Alipay_finish_num, s.Alipay_finish_money));
                Text(lines, string.Format("支付宝 撤销 {0}笔 {1:F2}元", s.Alipay_canceled_num, s.Alipay_canceled_money));
                Text(lines, string.Format("微信 授权 {0}笔 {1:F2}元", s.Wxpay_paid_num, s.Wxpay_paid_money));
                Text(lines, string.Format("微信 完成 {0}笔 {1:F2}元", s.Wxpay_finish_num, s.Wxpay_finish_money));
                Text(lines, string.Format("微信 撤销 {0}笔 {1:F2}元", s.Wxpay_canceled_num, s.Wxpay_canceled_money));
            }
            else
            {
                // Each of these channels prints payments, refunds and net received on one line;
                // the two channels after them show only a count and the net received.
                Channel(lines, "支付宝", s.Alipay_paid_num, s.Alipay_paid_money, s.Alipay_refunded_num, s.Alipay_refunded_money, s.Alipay_total_pri_paymoney);
                Channel(lines, "微信", s.Wxpay_paid_num, s.Wxpay_paid_money, s.Wxpay_refunded_num, s.Wxpay_refunded_money, s.Wxpay_total_pri_paymoney);
                Channel(lines, "百度钱包", s.Bdpay_paid_num, s.Bdpay_paid_money, s.Bdpay_refunded_num, s.Bdpay_refunded_money, s.Bdpay_total_pri_paymoney);
                Channel(lines, "翼支付", s.Bestpay_paid_num, s.Bestpay_paid_money, s.Bestpay_refunded_num, s.Bestpay_refunded_money, s.Bestpay_total_pri_paymoney);
                Channel(lines, "现金", s.Cashpay_paid_num, s.Cashpay_paid_money, s.Cashpay_refunded_num, s.Cashpay_refunded_money, s.Cashpay_total_pri_paymoney);
                Text(lines, string.Format("云闪付 {0}笔 实收{1:F2}元", s.Unpay_paid_num, s.Unpay_total_pri_paymoney));
                Text(lines, string.Format("龙支付 {0}笔 实收{1:F2}元", s.Dgpay_paid_num, s.Dgpay_total_pri_paymoney));
            }
            Rule(lines);
            // The totals are printed as the settlement holds them and are not recomputed from the
            // channel lines above.
            Text(lines, "交易笔数：" + s.Total_paid_count);
            Text(lines, string.Format("交易金额：{0:F2}", s.Total_paymoney));
            Text(lines, string.Format("退款金额：{0:F2}", s.Total_refund_money));
            Text(lines, string.Format("撤销金额：{0:F2}", s.Total_cancel_money));
            Text(lines, string.Format("实收金额：{0:F2}", s.Total_pri_paymoney));
            Text(lines, "打印时间：" + DateTime.Now.ToString(TimeFormat));
            return Print(lines);
        }

        public ResultModel<string> PrintOrderVoucher(OrderItem o, string title, string status)
        {
            var lines = new List<ContentProperty>();
            Title(lines, title);
            Text(lines, "订单号：" + o.OrderId);
            Text(lines, "支付方式：" + o.Payment);
            Text(lines, string.Format("订单金额：{0:F2}", o.PayMoney));
            // RefundMoney may be null, in which case the receipt shows 0.00.
            Text(lines, string.Format("退款金额：{0:F2}", o.RefundMoney ?? 0f));
            Text(lines, string.Format("实收金额：{0:F2}", o.Pri_Paymoney));
            Text(lines, "退款原因：" + o.Reason);
            Text(lines, "状态：" + status);
            Text(lines, "打印时间：" + DateTime.Now.ToString(TimeFormat));
            return Print(lines);
        }

        public ResultModel<string> PrePayOrderListPrint(string orderId, string status, string startTime, string endTime)
        {
            // Fetches only the first page of up to 1000 orders, and stops with its error message
            // if that request fails.
            Page page = new Page { CurrentPage = 1, PageSize = 1000 };
            var orders = GetPrePayOrderList(page, startTime, endTime);
            if (orders.Result != ResultCode.Success)
            {
                return ResultModel<string>.Error(orders.Message);
            }
            var lines = new List<ContentProperty>();
            Title(lines, "预授权订单明细");
            Text(lines, startTime + " 至 " + endTime);
            Rule(lines);
            // An empty orderId or status means no filter on it; status is compared with PayStatus
            // as text, for example "5".
            foreach (OrderItem o in orders.Data.Where(o => string.IsNullOrEmpty(orderId) || o.OrderId == orderId)
                .Where(o => string.IsNullOrEmpty(status) || o.PayStatus.ToString() == status))
            {
                // PayStatus 5 prints 完成, 4 prints 撤销, and any other value prints 授权.
                Text(lines, string.Format("{0} {1} {2:F2} {3}", o.OrderId, o.Payment, o.PayMoney, o.PayStatus == 5 ? "完成" : o.PayStatus == 4 ? "撤销" : "授权"));
            }
            Rule(lines);
            // The count comes from page.DataCount, the server's total for the period, not from the
            // number of lines printed after filtering.
            Text(lines, "共 " + page.DataCount + " 笔");
            return Print(lines);
        }

        private static void Title(List<ContentProperty> lines, string title)
        {
            // Every receipt opens with the shop name in 11-point bold, then the title in 10-point
            // bold and a rule; body lines are 9-point regular.
            lines.Add(new ContentProperty { Content = GlobalCacheService.Instance.ShopConfig.ShopName, Font = new Font(FontName, 11f, FontStyle.Bold) });
            lines.Add(new ContentProperty { Content = title, Font = new Font(FontName, 10f, FontStyle.Bold) });
            Rule(lines);
        }

        private static void Channel(List<ContentProperty> lines, string name, int paidNum, float paidMoney, int refundedNum, float refundedMoney, float priMoney)
        {
            Text(lines, string.Format("{0} 支付 {1}笔 {2:F2}元 退款 {3}笔 {4:F2}元 实收 {5:F2}元", name, paidNum, paidMoney, refundedNum, refundedMoney, priMoney));
        }

        private static void Text(List<ContentProperty> lines, string text)
        {
            lines.Add(new ContentProperty { Content = text, Font = new Font(FontName, 9f) });
        }

        /// <summary>A rule of dashes as plain text.</summary>
        private static void Rule(List<ContentProperty> lines)
        {
            Text(lines, new string('-', 36));
        }

        private static string FontName
        {
            // When no print font is configured, the system's default font name is used.
            get { return GlobalCacheService.Instance.PrintConfig.FontName ?? SystemFonts.DefaultFont.Name; }
        }

        /// <summary>Prints on the printer of Config\CashConfig.json; a failure gives its message.</summary>
        private static ResultModel<string> Print(List<ContentProperty> lines)
        {
            string printer = GlobalCacheService.Instance.LoadConfig<CashConfig>().PrinterName;
            try
            {
                new PrintUtil(280).Print(printer, lines.ToArray());
                return ResultModel<string>.Success(printer, "打印成功");
            }
            catch (Exception ex)
            {
                // The printer name is logged with the exception, and the operator gets an error
                // result naming the printer instead of a thrown exception.
                LogUtil.ErrorLog("打印失败：" + printer, ex);
                return ResultModel<string>.Error("打印失败，请检查打印机：" + printer);
            }
        }

        #endregion

        /// <summary>"yyyy-MM-dd HH:mm:ss" as Unix seconds; empty stays empty.</summary>
        private static string ToUnixText(string time)
        {
            // Null or empty text gives an empty field, so the server receives no bound; any other
            // text must match TimeFormat exactly or ParseExact throws.
            return string.IsNullOrEmpty(time) ? string.Empty : UnixTimeUtil.GetUnixTime(DateTime.ParseExact(time, TimeFormat, CultureInfo.InvariantCulture)).ToString();
        }

        /// <summary>A JSON array of objects as dynamic records whose members are text (null stays null).</summary>
        internal static List<object> ToDynamicList(string json)
        {
            var list = new List<object>();
            // Null input counts as an empty array and items that are not objects are skipped; text
            // that is not a JSON array makes JArray.Parse throw.
            foreach (JObject item in JArray.Parse(json ?? "[]").OfType<JObject>())
            {
                // ExpandoObject lets callers read members dynamically, such as r.refundmoney.
                IDictionary<string, object> record = new ExpandoObject();
                foreach (JProperty member in item.Properties())
                {
                    // Each value is its token's ToString, so the number 12.5 becomes "12.5" and a
                    // nested object becomes its JSON text.
                    record[member.Name] = member.Value.Type == JTokenType.Null ? null : member.Value.ToString();
                }
                list.Add(record);
            }
            return list;
        }

        private class LowerCaseNamingStrategy : NamingStrategy
        {
            protected override string ResolvePropertyName(string name)
            {
                // The whole name is lower-cased, not camel-cased: EndTime becomes endtime and
                // Total_pri_paymoney becomes total_pri_paymoney.
                return name.ToLowerInvariant();
            }
        }
    }
}
