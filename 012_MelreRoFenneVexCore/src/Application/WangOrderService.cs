/*
 * Serves the platform table-order screens: order lists and single-order refresh, new-order
 * polling, order and table status changes, totals, refund listing and refunding, store lists and
 * automatic receipt printing. Each Load or Update method calls a repository synchronously and
 * raises its own event with an argument built from the result, so handlers run before the method
 * returns; GetNewOrder and GetOrderRecord return their value instead. Both repositories share one
 * CommonResultRepository built in the private constructor, and the settings come from
 * GlobalCacheService on every read. PrintVoucher decides whether an order prints at all, then
 * PrintCopy builds and sends each enabled copy separately.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The platform table orders (004): the settings, and the back-end calls the forms make. The
    /// loads run on the caller's thread and report through their On…Compeleted events; GetNewOrder
    /// and GetOrderRecord return their result.
    /// </summary>
    public class WangOrderService
    {
        /// <summary>
        /// Built once, on first use of the class, through the private constructor; all forms share
        /// this instance and its events.
        /// </summary>
        private static readonly WangOrderService _instance = new WangOrderService();
        private readonly WangOrderRepository _wangOrderRepository;
        private readonly WangStoreRepository _wangStoreRepository;

        public static WangOrderService Instance
        {
            get { return _instance; }
        }

        private WangOrderService()
        {
            // A single CommonResultRepository instance is passed to both repositories.
            CommonResultRepository commonResultRepository = new CommonResultRepository();
            _wangOrderRepository = new WangOrderRepository(commonResultRepository);
            _wangStoreRepository = new WangStoreRepository(commonResultRepository);
        }

        public event EventHandler OnConfigChanged;
        public event EventHandler<WangCommodityStoreListArg> OnStoreListLoadCompeleted;
        public event EventHandler<WangOrderRecordArg> OnOrderRecordLoadCompeleted;
        public event EventHandler<WangOrderRecordArg> OnOrderRefreshCompeleted;
        public event EventHandler<WangOrderRecordUpdateArg> OnOrderRecordUpdateCompeleted;
        public event EventHandler<WangOrderTotalMoneyArg> OnOrderTotalMoneyLoadCompeleted;
        public event EventHandler<WangOrderTotalRefundMoneyArg> OnOrderTotalRefundMoneyLoadCompeleted;
        public event EventHandler<WangDeskListArg> OnDeskListLoadCompeleted;
        public event EventHandler<WangDeskUpdateArg> OnDeskUpdateCompeleted;
        /// <summary>The refund records tab's list (with the refunded dishes).</summary>
        public event EventHandler<WangRefundRecordArg> OnRefundRecordLoadCompeleted;
        /// <summary>One order's refund history.</summary>
        public event EventHandler<WangRefundRecordArg> OnRefundLoadCompeleted;
        public event EventHandler<WangEnableRefundRecordArg> OnEnableRefundLoadCompeleted;
        public event EventHandler<WangEnableRefundRecordArg> OnRefundCompeleted;

        public WangOrderConfig WangOrderConfig
        {
            // There is no local cache: each read returns whatever GlobalCacheService holds at that
            // moment, so changes there are seen at once.
            get { return GlobalCacheService.Instance.WangOrderConfig; }
        }

        /// <summary>Writes the settings file and tells the forms.</summary>
        public void SaveConfig()
        {
            // Writes the object GlobalCacheService currently holds, then raises OnConfigChanged so
            // subscribers can reread the settings.
            GlobalCacheService.Instance.SaveConfigFile(WangOrderConfig);
            OnConfigChanged?.Invoke(this, EventArgs.Empty);
        }

        public void LoadStores(string pid, int pageNum, int pageSize)
        {
            // pageNum and pageSize are not passed on; the repository is asked for the stores of
            // pid.
            ResultModel<List<WangCommodityStore>> result = _wangStoreRepository.GetStores(pid);
            OnStoreListLoadCompeleted?.Invoke(this, new WangCommodityStoreListArg() { Result = result.Result == ResultCode.Success, Message = result.Message, Stores = result.Data });
        }

        public void LoadOrderRecords(string pid, string shop_id, string keyword, string out_trade_no, int pageNum, int pageMaxCount)
        {
            // The event is raised even when the call failed, so handlers receive Result false
            // together with Info.
            OnOrderRecordLoadCompeleted?.Invoke(this, GetOrderRecordArg(pid, shop_id, keyword, out_trade_no, pageNum, pageMaxCount));
        }

        /// <summary>Reloads one order; the list's row is replaced by it.</summary>
        public void RefreshOrder(string pid, string shop_id, string out_trade_no)
        {
            // Asks for page 1 with one row, filtered by out_trade_no and with no keyword, so the
            // handler gets at most one order in ListOrderRecord.
            OnOrderRefreshCompeleted?.Invoke(this, GetOrderRecordArg(pid, shop_id, string.Empty, out_trade_no, 1, 1));
        }

        public WangOrderRecord GetOrderRecord(string pid, string shop_id, string out_trade_no)
        {
            WangOrderRecordArg arg = GetOrderRecordArg(pid, shop_id, string.Empty, out_trade_no, 1, 1);
            // Returns null on a failed call or on a null or empty list; otherwise it returns the
            // first order, which is the only one on a one-row page.
            return arg.Result && arg.ListOrderRecord != null && arg.ListOrderRecord.Count > 0 ? arg.ListOrderRecord[0] : null;
        }

        private WangOrderRecordArg GetOrderRecordArg(string pid, string shop_id, string keyword, string out_trade_no, int pageNum, int pageMaxCount)
        {
            var result = _wangOrderRepository.GetOrders(pid, shop_id, keyword, out_trade_no, pageNum, pageMaxCount);
            // Result needs a success code and non-null data, while CurrentPageNum is set either
            // way. The list, total and page count are filled only on success, so on failure
            // ListOrderRecord is null and the counts stay 0.
            WangOrderRecordArg arg = new WangOrderRecordArg() { Result = result.Result == ResultCode.Success && result.Data != null, Info = result.Message, CurrentPageNum = pageNum };
            if (arg.Result)
            {
                arg.ListOrderRecord = result.Data.List;
                arg.Total_items = result.Data.Total;
                arg.TotalPageNum = result.Data.PageCount(pageMaxCount);
            }
            return arg;
        }

        /// <summary>The store's latest order numbers, the newest last; null when the call fails.</summary>
        public List<string> GetNewOrder(string shop_id)
        {
            ResultModel<List<string>> result = _wangOrderRepository.GetNewOrders(shop_id);
            // A failed call gives null, and a successful call can also carry null Data, so callers
            // must handle null in both cases.
            return result.Result == ResultCode.Success ? result.Data : null;
        }

        /// <summary>Sets an order's status (e.g. 653 已完成) and tells the forms.</summary>
        public void UpdateOrderStatus(string pid, string shop_id, string out_trade_no, string order_status)
        {
            var result = _wangOrderRepository.UpdateOrderStatus(pid, shop_id, out_trade_no, order_status);
            // The event echoes the requested out_trade_no and order_status whether or not the
            // update succeeded; handlers should apply the status only when Result is true.
            OnOrderRecordUpdateCompeleted?.Invoke(this, new WangOrderRecordUpdateArg() { Result = result.Result == ResultCode.Success, Info = result.Message, Out_trade_no = out_trade_no, Order_status = order_status });
        }

        public void LoadTotalMoney(string pid, string shop_id, int startTime, int endTime)
        {
            var result = _wangOrderRepository.GetTotal(pid, shop_id, startTime, endTime);
            // startTime and endTime go straight to the repository as ints; TotalMoney may be null
            // on failure.
            OnOrderTotalMoneyLoadCompeleted?.Invoke(this, new WangOrderTotalMoneyArg() { Result = result.Result == ResultCode.Success, Info = result.Message, TotalMoney = result.Data });
        }

        public void LoadTotalRefundMoney(string pid, string shop_id, int startTime, int endTime)
        {
            var result = _wangOrderRepository.GetTotal(pid, shop_id, startTime, endTime);
            OnOrderTotalRefundMoneyLoadCompeleted?.Invoke(this, new WangOrderTotalRefundMoneyArg() { Result = result.Result == ResultCode.Success, Info = result.Message, TotalRefundMoney = result.Data });
        }

        public void LoadDeskList(string pid, string shop_id, string table_num, string table_status, int pageNum, int pageMaxCount)
        {
            var result = _wangOrderRepository.GetDesks(pid, shop_id, table_num, table_status, pageNum, pageMaxCount);
            // ListDesk is null whenever Data is null, even with a success code, so handlers should
            // null-check the list rather than rely on Result alone.
            OnDeskListLoadCompeleted?.Invoke(this, new WangDeskListArg() { Result = result.Result == ResultCode.Success, Info = result.Message, ListDesk = result.Data == null ? null : result.Data.List });
        }

        public void UpdateDeskStatus(string pid, string shop_id, string table_num, string table_status)
        {
            var result = _wangOrderRepository.UpdateDeskStatus(pid, shop_id, table_num, table_status);
            // Echoes the requested table number and status so the handler can find its row; Result
            // tells whether the back-end accepted the change.
            OnDeskUpdateCompeleted?.Invoke(this, new WangDeskUpdateArg() { Result = result.Result == ResultCode.Success, Info = result.Message, Table_num = table_num, Table_status = table_status });
        }

        public void LoadRefundRecords(string pid, string shop_id, string keyword, string out_trade_no, int pageNum, int pageMaxCount)
        {
            // A keyword search with detail true and no refund request number; the results go only
            // to OnRefundRecordLoadCompeleted.
            OnRefundRecordLoadCompeleted?.Invoke(this, GetRefundRecordArg(pid, shop_id, keyword, out_trade_no, string.Empty, true, pageNum, pageMaxCount));
        }

        public void LoadRefundRecordsUnDetail(string pid, string shop_id, string out_trade_no, string out_request_no, int pageNum, int pageMaxCount)
        {
            // No keyword and detail false, filtered by order number and refund request number. The
            // results go to OnRefundLoadCompeleted, so the two views never receive each other's
            // pages.
            OnRefundLoadCompeleted?.Invoke(this, GetRefundRecordArg(pid, shop_id, string.Empty, out_trade_no, out_request_no, false, pageNum, pageMaxCount));
        }

        private WangRefundRecordArg GetRefundRecordArg(string pid, string shop_id, string keyword, string out_trade_no, string out_request_no, bool detail, int pageNum, int pageMaxCount)
        {
            var result = _wangOrderRepository.GetRefunds(pid, shop_id, keyword, out_trade_no, out_request_no, detail, pageNum, pageMaxCount);
            // Same rule as GetOrderRecordArg: the list and counts are filled only when the call
            // succeeded with data.
            WangRefundRecordArg arg = new WangRefundRecordArg() { Result = result.Result == ResultCode.Success && result.Data != null, Info = result.Message, CurrentPageNum = pageNum };
            if (arg.Result)
            {
                arg.ListRefundRecord = result.Data.List;
                arg.Total_items = result.Data.Total;
                arg.TotalPageNum = result.Data.PageCount(pageMaxCount);
            }
            return arg;
        }

        public void LoadEnableRefundRecords(string pid, string shop_id, string out_trade_no, string out_request_no)
        {
            var result = _wangOrderRepository.GetEnableRefunds(pid, shop_id, out_trade_no, out_request_no);
            // ListDetail is never null, because a missing list becomes an empty one. Handlers can
            // bind or iterate it directly, but an empty list can also mean failure, so Result must
            // still be checked.
            OnEnableRefundLoadCompeleted?.Invoke(this, new WangEnableRefundRecordArg() { Result = result.Result == ResultCode.Success, Info = result.Message, ListDetail = result.Data ?? new List<WangOrderDetail>() });
        }

        /// <summary>Refunds the dishes (JSON in subjects); password is the MD5 of the refund password.</summary>
        public void SaveRefundRecords(string pid, string shop_id, string out_trade_no, string password, string refund_fee, string refund_reason, string subjects)
        {
            // password is passed to the repository as received; this method does no hashing,
            // unlike WangReserveService.RefundOrder.
            var result = _wangOrderRepository.Refund(pid, shop_id, out_trade_no, password, refund_fee, refund_reason, subjects);
            // Only Result and Info are set; ListDetail stays null in this event.
            OnRefundCompeleted?.Invoke(this, new WangEnableRefundRecordArg() { Result = result.Result == ResultCode.Success, Info = result.Message });
        }

        /// <summary>
        /// Prints a new order on each receipt copy switched on in the settings (each to its own
        /// printer), when new orders or paid orders are set to print automatically.
        /// </summary>
        public void PrintVoucher(WangOrderRecord order)
        {
            WangOrderConfig config = WangOrderConfig;
            // An order counts as paid only when Trade_status is exactly TRADE_SUCCESS or
            // TRADE_FINISHED; any other value, including null, counts as unpaid.
            bool paid = order != null && (order.Trade_status == "TRADE_SUCCESS" || order.Trade_status == "TRADE_FINISHED");
            // Prints when AutoPrintNew is on, whatever the payment state, or when AutoPrintPay is
            // on and the order is paid. Example: with AutoPrintNew off and AutoPrintPay on, an
            // unpaid status prints nothing, while TRADE_SUCCESS prints every enabled copy.
            if (order == null || !(config.AutoPrintNew || (config.AutoPrintPay && paid)))
            {
                return;
            }
            // The three copies are tried in this order, each on its own printer. PrintCopy
            // swallows its own failures, so a failing customer printer does not stop the shop or
            // kitchen copy.
            PrintCopy(order, config.IsPrintCustomer, config.CustomerHeader, config.CustomerPrintName);
            PrintCopy(order, config.IsPrintShoper, config.ShoperHeader, config.ShoperPrintName);
            PrintCopy(order, config.IsPrintKitchener, config.KitchenerHeader, config.KitchenerPrintName);
        }

        private void PrintCopy(WangOrderRecord order, bool enabled, string header, string printName)
        {
            // A disabled copy, an empty printer name or the 关闭打印功能 sentinel skips this copy
            // silently.
            if (!enabled || string.IsNullOrEmpty(printName) || printName == "关闭打印功能")
            {
                return;
            }
            // The whole build and print sit inside the try, so any exception is logged and only
            // this copy is lost; the caller is not told.
            try
            {
                string fontName = GlobalCacheService.Instance.PrintConfig.FontName;
                Font big = new Font(fontName, 12, FontStyle.Regular), small = new Font(fontName, 8, FontStyle.Regular);
                List<ContentProperty> listContent = new List<ContentProperty>();
                Action<string, Font> text = (content, font) => listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Text, Content = content, Font = font, Brush = Brushes.Black });
                Action line = () => listContent.Add(new ContentProperty() { ContentType = ContentTypeEnum.Line, Content = "-", Font = small, Brush = Brushes.Black });
                text(header, big);
                WangCommodityStore store = WangOrderConfig.Store;
                if (store != null)
                {
                    // With no branch name only the main name prints; otherwise main and branch are
                    // joined with full-width brackets, e.g. main A and branch B give A（B）.
                    text(string.IsNullOrEmpty(store.Branch_shop_name) ? store.Main_shop_name : store.Main_shop_name + "（" + store.Branch_shop_name + "）", small);
                }
                line();
                text(string.Format("订单号：{0}", order.Out_trade_no), small);
                text(string.Format("桌台：{0}", order.Table_num), small);
                int created;
                // Gmt_create is read as integer Unix time; a non-numeric value leaves this line
                // out entirely.
                if (int.TryParse(order.Gmt_create, out created))
                {
                    text(string.Format("下单时间：{0}", UnixTimeUtil.UnixTimeToDateTime(created)), small);
                }
                line();
                // A null Details list prints no item rows but still prints the separators and the
                // total.
                foreach (WangOrderDetail detail in order.Details ?? new List<WangOrderDetail>())
                {
                    // Each row shows the line amount Price × Num with two decimals, e.g. Price
                    // 12.5 and Num 2 give "Subject  x2  25.00".
                    text(string.Format("{0}  x{1}  {2:f2}", detail.Subject, detail.Num, detail.Price * detail.Num), small);
                }
                line();
                text(string.Format("合计：{0:f2}元", order.Total_amount), big);
                text(string.Format("打印时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), small);
                // Adds PrintLineCount blank entries when PrintLine is on, e.g. a count of 3 adds
                // three. With PrintLine off, or a count of 0 or less, none are added. Both
                // settings are read again on each pass.
                for (int i = 0; WangOrderConfig.PrintLine && i < WangOrderConfig.PrintLineCount; i++)
                {
                    text(" ", small);
                }
                // The content is sent to the named printer in the order it was built.
                new PrintUtil(252).Print(printName, listContent.ToArray());
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("打印订单小票失败：" + printName, ex);
            }
        }
    }
}
