/*
 * Works on the online orders through OnlineOrderRepository and keeps OnlineOrderLocalService's
 * file in step with it. A sync asks the back-end for each kind's orders newer than the newest time
 * held locally and stores them. Status changes and voucher checks write the order the back-end
 * returns back into the local copy. The print path builds one receipt per configured printer,
 * choosing each line from SeparateConfig switches found by property name. The static status-name
 * helpers turn the integer states into labels, for receipts and any caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Entity;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// The online orders on the back-end: the shop's order kinds, fetching new orders into the
    /// local copy, status changes, the print queues and receipts, customers' calls for service
    /// and group-buy vouchers.
    /// </summary>
    public class OnlineOrderService
    {
        /// <summary>
        /// Indexed by an order's Din_Status: status 0 gives the first label, 1 the second, and so
        /// on.
        /// </summary>
        private static readonly string[] OrderStatusNames = { "待确认", "已确认", "已取消", "已过期", "已结账" };
        /// <summary>
        /// Used instead of the list above when the order is a hotel order (see the receipt's status
        /// line).
        /// </summary>
        private static readonly string[] HotelStatusNames = { "空置", "已确认", "已取消", "已过期", "已入住", "付款成功", "到期离店" };
        /// <summary>
        /// Indexed by PaId; the receipt treats PaId 1 as paid when it prints the collected amount.
        /// </summary>
        private static readonly string[] PayStatusNames = { "未付款", "已付款", "已退款" };
        /// <summary>
        /// Indexed by Sent, which shop and store orders use as their order status in searches.
        /// </summary>
        private static readonly string[] SentStatusNames = { "未发货", "已发货" };

        /// <summary>The list's print loops run side by side; Mono's printing is not thread-safe.</summary>
        private static readonly object PrintLock = new object();

        private readonly OnlineOrderRepository _onlineOrderRepository;
        private readonly OnlineOrderLocalService _onlineOrderLocalService;

        public OnlineOrderService(OnlineOrderRepository onlineOrderRepository, OnlineOrderLocalService onlineOrderLocalService)
        {
            _onlineOrderRepository = onlineOrderRepository;
            _onlineOrderLocalService = onlineOrderLocalService;
        }

        public static string OrderStatusName(int status)
        {
            return Name(OrderStatusNames, status);
        }

        public static string HotelStatusName(int status)
        {
            return Name(HotelStatusNames, status);
        }

        public static string PayStatusName(int status)
        {
            return Name(PayStatusNames, status);
        }

        public static string SentStatusName(int status)
        {
            return Name(SentStatusNames, status);
        }

        /// <summary>
        /// Bounds check so an unknown state prints nothing instead of throwing; for example, status
        /// 5 against the five order labels gives an empty string.
        /// </summary>
        private static string Name(string[] names, int index)
        {
            return index >= 0 && index < names.Length ? names[index] : string.Empty;
        }

        public ResultModel<ShopOrderTypeInfo> GetShopOrderType()
        {
            return _onlineOrderRepository.GetShopOrderType();
        }

        /// <summary>
        /// Fetches the orders of every kind placed since the newest one held locally into the
        /// local copy; the new orders by kind (kinds without any are left out).
        /// </summary>
        public Dictionary<OnlineOrderTypeEnum, OnlineOrderInfo> SyncOrderData()
        {
            var result = new Dictionary<OnlineOrderTypeEnum, OnlineOrderInfo>();
            // One back-end call per order kind, made one after another; a kind whose call fails is
            // skipped and the others still sync.
            foreach (OnlineOrderTypeEnum orderType in Enum.GetValues(typeof(OnlineOrderTypeEnum)))
            {
                OnlineOrderInfo info = Sync(orderType);
                // Kinds that failed or brought nothing new are left out, so an empty dictionary
                // means there is nothing to announce.
                if (info != null && info.Count > 0)
                {
                    result.Add(orderType, info);
                }
            }
            return result;
        }

        /// <summary>As SyncOrderData for one kind, which is always in the answer (null when the back-end failed).</summary>
        public Dictionary<OnlineOrderTypeEnum, OnlineOrderInfo> SyncOrderDataByType(OnlineOrderTypeEnum orderType)
        {
            OnlineOrderInfo info = Sync(orderType);
            // Unlike the full sync, a kind with no new orders is still returned (Count 0); only a
            // failed call gives null.
            return info == null ? null : new Dictionary<OnlineOrderTypeEnum, OnlineOrderInfo> { { orderType, info } };
        }

        private OnlineOrderInfo Sync(OnlineOrderTypeEnum orderType)
        {
            // The newest local order time is the lower bound, so orders already held are not
            // fetched again; with nothing held it is 0 and the back-end is asked from the start.
            var rsp = _onlineOrderRepository.SyncOrder(OnlineOrderLocalService.TypeName(orderType), _onlineOrderLocalService.GetLastTime(orderType));
            if (rsp.Result != ResultCode.Success || rsp.Data == null)
            {
                return null;
            }
            // A reply without a list is treated as an empty one so SaveOrders and Count work.
            // Count is then reset to the number of orders actually received, whatever the back-end
            // reported.
            rsp.Data.List = rsp.Data.List ?? new List<OnlineOrderItem>();
            rsp.Data.Count = rsp.Data.List.Count;
            // SaveOrders replaces by OrderId, so an order delivered twice is stored once.
            _onlineOrderLocalService.SaveOrders(rsp.Data.List);
            return rsp.Data;
        }

        public ResultModel<OnlineOrderItem> GetOrderDetail(OnlineOrderTypeEnum orderType, string orderId)
        {
            return _onlineOrderRepository.GetOrderDetail(OnlineOrderLocalService.TypeName(orderType), orderId);
        }

        /// <summary>
        /// Changes an order on the back-end ("confirm", "cancel", "checkout", "ship", "refund",
        /// "checkin", "leave") and keeps the local copy in step; the order as it now stands.
        /// </summary>
        public ResultModel<OnlineOrderItem> UpdateOrderStatus(OnlineOrderTypeEnum orderType, string orderId, string action)
        {
            var rsp = _onlineOrderRepository.UpdateOrderStatus(OnlineOrderLocalService.TypeName(orderType), orderId, action);
            // The local copy changes only when the back-end accepted the change and sent the order
            // back; a refused action leaves the file as it was.
            if (rsp.Result == ResultCode.Success && rsp.Data != null)
            {
                _onlineOrderLocalService.SaveOrders(new[] { rsp.Data });
            }
            return rsp;
        }

        /// <summary>Ids of new orders since the start time whose receipt is still to print.</summary>
        public List<string> SyncPrintNewOrder(string startTime, string lastOrderId, string lastGroupOrderId)
        {
            var rsp = _onlineOrderRepository.GetPrintOrders(false, startTime, lastOrderId, lastGroupOrderId);
            // null means the call failed, which callers can tell apart from an empty list meaning
            // nothing to print.
            return rsp.Result == ResultCode.Success ? rsp.Data : null;
        }

        /// <summary>Ids of paid orders since the start time whose receipt is still to print.</summary>
        public List<string> SyncPrintSuccessOrder(string startTime, string lastOrderId, string lastGroupOrderId)
        {
            // Same query as above with the paid flag set.
            var rsp = _onlineOrderRepository.GetPrintOrders(true, startTime, lastOrderId, lastGroupOrderId);
            return rsp.Result == ResultCode.Success ? rsp.Data : null;
        }

        /// <summary>Tells the back-end an order is seen (0), its new-order receipt printed (1) or its paid receipt printed (2).</summary>
        public ResultModel<string> SyncPrintNewOrderStatus(int status, string startTime, string orderId)
        {
            return _onlineOrderRepository.SetPrintStatus(status, startTime, orderId);
        }

        public ResultModel<OnlineOrderInfo> PollCall()
        {
            return _onlineOrderRepository.PollCall();
        }

        public ResultModel<string> CloseCall(string orderId)
        {
            return _onlineOrderRepository.CloseCall(orderId);
        }

        /// <summary>Uses up a group-buy voucher code; the order it belongs to.</summary>
        public ResultModel<OnlineOrderItem> VerifyGrouponCode(string code)
        {
            // A blank code is refused here without a back-end call; otherwise the code is sent
            // trimmed.
            if (string.IsNullOrWhiteSpace(code))
            {
                return ResultModel<OnlineOrderItem>.Error("请输入团购券码");
            }
            var rsp = _onlineOrderRepository.VerifyGrouponCode(code.Trim());
            if (rsp.Result == ResultCode.Success && rsp.Data != null)
            {
                // The redeemed order is stored locally so the list shows its new state without
                // waiting for the next sync.
                _onlineOrderLocalService.SaveOrders(new[] { rsp.Data });
            }
            return rsp;
        }

        /// <summary>
        /// Prints the order's customer, kitchen and merchant copies on their printers, each laid
        /// out by the split-order settings (take-out orders by the take-out layout, the others by
        /// the dine-in one).
        /// </summary>
        public ResultModel<string> PrintVoucher(OnlineOrderItem order, OnlineOrderTypeEnum orderType)
        {
            var config = GlobalCacheService.Instance.OnlineOrderPrintConfig;
            // Each copy's Prefix is inserted into the SeparateConfig setting names, so each copy
            // has its own set of switches. Copies whose printer name is empty are dropped, so a
            // shop can print only some of the three.
            var copies = new[]
            {
                new { Name = "顾客联", Prefix = "", Printer = config.CustomerPrintName },
                new { Name = "厨房联", Prefix = "O", Printer = config.KitchenerPrintName },
                new { Name = "商家联", Prefix = "B", Printer = config.ShoperPrintName }
            }.Where(c => !string.IsNullOrEmpty(c.Printer)).ToList();
            // With no printer set at all, nothing is printed and the caller gets an error.
            if (copies.Count == 0)
            {
                return ResultModel<string>.Error("请先设置在线订单打印机");
            }
            try
            {
                // The lock is held over all copies, so the copies of one order print together and
                // are not interleaved with another order's.
                lock (PrintLock)
                {
                    foreach (var copy in copies)
                    {
                        // The content is rebuilt for each copy because the prefix changes which
                        // switches apply.
                        new PrintUtil(252).Print(copy.Printer, VoucherContent(order, orderType, copy.Name, copy.Prefix).ToArray());
                    }
                }
                // On success the data is the order id. An exception stops the remaining copies,
                // but copies already sent are not taken back.
                return ResultModel<string>.Success(order.OrderId);
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("在线订单打印失败：" + order.OrderId, ex);
                return ResultModel<string>.Error("打印失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Builds the receipt as a list of text and rule lines in print order: header, order
        /// details, one line per goods item, then totals and, for take-out, delivery details.
        /// </summary>
        private static List<ContentProperty> VoucherContent(OnlineOrderItem order, OnlineOrderTypeEnum orderType, string copyName, string prefix)
        {
            bool takeOut = orderType == OnlineOrderTypeEnum.OnlineTakeOut;
            SeparateConfig separate = GlobalCacheService.Instance.SeparatePrintConfigInfo;
            // The customer copy's setting names with the copy's letter after "ccb"/"cbb".
            Func<string, string, bool> on = (food, waiMai) =>
            {
                string name = takeOut ? waiMai : food;
                // The prefix goes after the first three letters: "ccbFoodShopName" with prefix "O"
                // becomes "ccbOFoodShopName", and with the customer's empty prefix it stays as it
                // is. A missing property or a null SeparateConfig turns the line off, and the
                // property must be a bool for the cast.
                var property = typeof(SeparateConfig).GetProperty(name.Substring(0, 3) + prefix + name.Substring(3));
                return separate != null && property != null && (bool)property.GetValue(separate);
            };
            string fontName = GlobalCacheService.Instance.PrintConfig.FontName;
            var lines = new List<ContentProperty>();
            // Every text line uses the printer font from PrintConfig in regular black; only the
            // size differs.
            Action<string, float> add = (text, size) => lines.Add(new ContentProperty { ContentType = ContentTypeEnum.Text, Content = text, Font = new Font(fontName, size, FontStyle.Regular), Brush = Brushes.Black });
            Action rule = () => lines.Add(new ContentProperty { ContentType = ContentTypeEnum.Line, Content = "-", Font = new Font(fontName, 8) });

            if (on("ccbFoodShopName", "ccbWaiMaiShopName"))
            {
                add(GlobalCacheService.Instance.ShopConfig.ShopName, 12);
            }
            // The copy's name is printed whatever the switches say, so each slip shows which copy
            // it is.
            add(copyName, 10);
            rule();
            if (on("ccbFoodBuyerInfo", "ccbWaiMaiBuyerInfo"))
            {
                add("下单人：" + order.TrueName + " " + order.Tel, 8);
            }
            if (on("ccbFoodOrderID", "ccbWaiMaiOrderID"))
            {
                add("单号：" + order.OrderId, 8);
            }
            if (on("ccbTableNO", "ccbWaiMaiTableNO") && !string.IsNullOrEmpty(order.TableNo))
            {
                add("桌台号：" + order.TableNo, 8);
            }
            if (on("ccbFoodOrderAddTime", "ccbWaiMaiOrderAddTime"))
            {
                add("下单时间：" + UnixTimeUtil.UnixTimeToDateTime(order.Time ?? 0), 8);
            }
            if (on("cbbOrderState", "cbbWaiMaiOrderState"))
            {
                // Hotel orders read Din_Status against the hotel labels; every other kind uses the
                // order labels.
                add("订单状态：" + (orderType == OnlineOrderTypeEnum.OnlineHotel ? HotelStatusName(order.Din_Status) : OrderStatusName(order.Din_Status)), 8);
            }
            if (on("ccbFoodPayState", "ccbWaiMaiPayState"))
            {
                add("付款状态：" + PayStatusName(order.PaId), 8);
            }
            rule();
            // The four item-column switches are read once, not once per goods item.
            bool name = on("ccbFoodTypeName", "ccbWaiMaiName2"), count = on("ccbFoodCount", "ccbWaiMaiCount2"), price = on("ccbFoodPrice", "ccbWaiMaiPrice2"), subTotal = on("ccbFoodSubTotal", "ccbWaiMaiTot2");
            foreach (var goods in order.Goods ?? new List<OnlineOrderGoods>())
            {
                var parts = new List<string>();
                if (name) parts.Add(goods.Name);
                if (count) parts.Add("x" + goods.Num);
                if (price) parts.Add(goods.Price.ToString("0.00"));
                if (subTotal) parts.Add((goods.Price * goods.Num).ToString("0.00"));
                // When all four columns are off, goods produce no lines at all.
                if (parts.Count > 0)
                {
                    add(string.Join("  ", parts), 8);
                }
            }
            rule();
            if (on("ccbFoodNub", "ccbWaiMaiNub"))
            {
                // The count is the total quantity, not the number of distinct goods: two items
                // with Num 3 and 2 print 5.
                add("数量：" + (order.Goods ?? new List<OnlineOrderGoods>()).Sum(g => g.Num), 8);
            }
            if (on("ccbFoodMoney", "ccbWaiMaiMoney"))
            {
                add("消费金额：" + (order.TotalPrice ?? 0).ToString("0.00"), 8);
            }
            if (on("ccbFoodDiscountsMoney", "ccbWaiMaiDiscountsMoney"))
            {
                add("优惠后金额：" + (order.ActualPrice ?? 0).ToString("0.00"), 8);
            }
            if (on("ccbFoodRealityMoney", "ccbWaiMaiRealityMoney"))
            {
                // The collected amount is ActualPrice only when PaId is 1; an unpaid or refunded
                // order prints 0.00.
                add("实收金额：" + (order.PaId == 1 ? order.ActualPrice ?? 0 : 0).ToString("0.00"), 8);
            }
            // Remarks are printed only for orders that are not take-out, and the same setting name
            // is given for both layouts.
            if (!takeOut && on("ccbFoodRemark", "ccbFoodRemark") && !string.IsNullOrEmpty(order.Remark))
            {
                add("备注：" + order.Remark, 8);
            }
            // The consignee, address and delivery-person lines are printed only on take-out
            // receipts.
            if (takeOut && on("ccbWaiMaiConsignee", "ccbWaiMaiConsignee"))
            {
                add("收货人：" + order.TrueName + " " + order.Tel, 8);
            }
            if (takeOut && on("ccbWaiMaiAddress", "ccbWaiMaiAddress"))
            {
                add("收货地址：" + order.Address, 8);
            }
            if (takeOut && on("ccbWaiMaiDeliveryman", "ccbWaiMaiDeliveryman") && !string.IsNullOrEmpty(order.Logistics))
            {
                add("送货员：" + order.Logistics, 8);
            }
            return lines;
        }
    }
}
