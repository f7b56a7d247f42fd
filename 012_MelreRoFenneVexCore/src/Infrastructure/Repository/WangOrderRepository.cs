/*
 * Each method starts from Parameters, which puts pid and shop_id on the signed base set, then adds
 * its own fields and asks one ServerUrlConfig address through CommonResultRepository.Request,
 * returning the typed reply. The order list, new orders, totals, tables, refunds and refundable
 * dishes pass false as Request's last argument; the order status, table status and refund calls
 * pass true. Optional filters go as empty text when null, while the fields that name what is
 * changed, such as out_trade_no, order_status, table_num, table_status, password, refund_fee and
 * subjects, go as given.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The platform table orders of a store (orders, totals, tables, refunds) on the back-end.
    /// </summary>
    public class WangOrderRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public WangOrderRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// Builds the base set on each call from the program key and secret as they are now; null
        /// pid or shop_id become empty text, so both names are always sent.
        /// </summary>
        private Dictionary<string, string> Parameters(string pid, string shop_id)
        {
            var p = _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            p.Add("pid", pid ?? string.Empty);
            p.Add("shop_id", shop_id ?? string.Empty);
            return p;
        }

        /// <summary>Orders, newest first; keyword matches part of the order number or the table.</summary>
        public ResultModel<PageList<WangOrderRecord>> GetOrders(string pid, string shop_id, string keyword, string out_trade_no, int pageNum, int pageSize)
        {
            var p = Parameters(pid, shop_id);
            // Both filters may be null; they then go as empty text.
            p.Add("keyword", keyword ?? string.Empty);
            p.Add("out_trade_no", out_trade_no ?? string.Empty);
            // Page numbers go as decimal text, unchecked, so zero or negative values reach the
            // server.
            p.Add("page_num", pageNum.ToString());
            p.Add("page_size", pageSize.ToString());
            return _commonResultRepository.Request<PageList<WangOrderRecord>>(ServerUrlConfig.WangOrderListUrl, p, false);
        }

        /// <summary>The store's latest order numbers, oldest first.</summary>
        public ResultModel<List<string>> GetNewOrders(string shop_id)
        {
            // pid is left empty here; only the store is named.
            return _commonResultRepository.Request<List<string>>(ServerUrlConfig.WangOrderNewUrl, Parameters(string.Empty, shop_id), false);
        }

        public ResultModel<WangOrderTotal> GetTotal(string pid, string shop_id, int startTime, int endTime)
        {
            var p = Parameters(pid, shop_id);
            // Both times are ints sent as decimal text; nothing here checks that the start comes
            // before the end.
            p.Add("start_time", startTime.ToString());
            p.Add("end_time", endTime.ToString());
            return _commonResultRepository.Request<WangOrderTotal>(ServerUrlConfig.WangOrderTotalUrl, p, false);
        }

        public ResultModel<WangOrderRecord> UpdateOrderStatus(string pid, string shop_id, string out_trade_no, string order_status)
        {
            var p = Parameters(pid, shop_id);
            // Neither the order number nor the new status is checked or defaulted here.
            p.Add("out_trade_no", out_trade_no);
            p.Add("order_status", order_status);
            return _commonResultRepository.Request<WangOrderRecord>(ServerUrlConfig.WangOrderStatusUrl, p, true);
        }

        public ResultModel<PageList<WangDesk>> GetDesks(string pid, string shop_id, string table_num, string table_status, int pageNum, int pageSize)
        {
            var p = Parameters(pid, shop_id);
            // Both table filters may be null and then go as empty text.
            p.Add("table_num", table_num ?? string.Empty);
            p.Add("table_status", table_status ?? string.Empty);
            p.Add("page_num", pageNum.ToString());
            p.Add("page_size", pageSize.ToString());
            return _commonResultRepository.Request<PageList<WangDesk>>(ServerUrlConfig.WangDeskListUrl, p, false);
        }

        public ResultModel<WangDesk> UpdateDeskStatus(string pid, string shop_id, string table_num, string table_status)
        {
            var p = Parameters(pid, shop_id);
            // The table number and status go as given, null included.
            p.Add("table_num", table_num);
            p.Add("table_status", table_status);
            return _commonResultRepository.Request<WangDesk>(ServerUrlConfig.WangDeskStatusUrl, p, true);
        }

        /// <summary>Refunds, newest first; with detail the refunded dishes come along.</summary>
        public ResultModel<PageList<WangOrderRefund>> GetRefunds(string pid, string shop_id, string keyword, string out_trade_no, string out_request_no, bool detail, int pageNum, int pageSize)
        {
            var p = Parameters(pid, shop_id);
            p.Add("keyword", keyword ?? string.Empty);
            p.Add("out_trade_no", out_trade_no ?? string.Empty);
            p.Add("out_request_no", out_request_no ?? string.Empty);
            // detail goes as "1" when true and "0" when false.
            p.Add("detail", detail ? "1" : "0");
            p.Add("page_num", pageNum.ToString());
            p.Add("page_size", pageSize.ToString());
            return _commonResultRepository.Request<PageList<WangOrderRefund>>(ServerUrlConfig.WangRefundListUrl, p, false);
        }

        /// <summary>The dishes of an order that can still be refunded, with the quantities left.</summary>
        public ResultModel<List<WangOrderDetail>> GetEnableRefunds(string pid, string shop_id, string out_trade_no, string out_request_no)
        {
            var p = Parameters(pid, shop_id);
            p.Add("out_trade_no", out_trade_no);
            // out_request_no may be null and then goes as empty text; out_trade_no goes as given.
            p.Add("out_request_no", out_request_no ?? string.Empty);
            return _commonResultRepository.Request<List<WangOrderDetail>>(ServerUrlConfig.WangEnableRefundUrl, p, false);
        }

        /// <summary>Refunds dishes of an order; password is the MD5 of the refund password, subjects the dishes as JSON.</summary>
        public ResultModel<WangOrderRefund> Refund(string pid, string shop_id, string out_trade_no, string password, string refund_fee, string refund_reason, string subjects)
        {
            var p = Parameters(pid, shop_id);
            p.Add("out_trade_no", out_trade_no);
            // The caller hashes the refund password; the text is sent untouched.
            p.Add("password", password);
            // refund_fee is already text, so its format and decimals are the caller's, and
            // subjects is the JSON the caller built.
            p.Add("refund_fee", refund_fee);
            // Only the reason falls back to empty text when null.
            p.Add("refund_reason", refund_reason ?? string.Empty);
            p.Add("subjects", subjects);
            return _commonResultRepository.Request<WangOrderRefund>(ServerUrlConfig.WangRefundUrl, p, true);
        }
    }
}
