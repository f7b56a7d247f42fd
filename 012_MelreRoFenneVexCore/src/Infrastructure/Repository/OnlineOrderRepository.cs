/*
 * Each method adds the order kind, order id or print markers to the signed base parameters and
 * asks one ServerUrlConfig address through CommonResultRepository.Request, returning its typed
 * reply. The order type, sync, detail, print list and call poll reads pass false as Request's last
 * argument; the order status, print status, call close and groupon calls pass true. Nothing is
 * cached here: the key and secret are read from GlobalCacheService on each call.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Entity;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The back-end's online orders. Order kinds go over the wire as the back-end's names
    /// ("food", "waimai", ...).
    /// </summary>
    public class OnlineOrderRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public OnlineOrderRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>
        /// Gives each call its own base set to Add to; Add throws if a name is already in it.
        /// </summary>
        private Dictionary<string, string> Parameters()
        {
            return _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
        }

        public ResultModel<ShopOrderTypeInfo> GetShopOrderType()
        {
            return _commonResultRepository.Request<ShopOrderTypeInfo>(ServerUrlConfig.OnlineShopOrderTypeUrl, Parameters(), false);
        }

        public ResultModel<OnlineOrderInfo> SyncOrder(string orderType, int since)
        {
            var p = Parameters();
            p.Add("order_type", orderType);
            // since is an int, so it goes as plain decimal text with no separators.
            p.Add("since", since.ToString());
            return _commonResultRepository.Request<OnlineOrderInfo>(ServerUrlConfig.OnlineOrderSyncUrl, p, false);
        }

        public ResultModel<OnlineOrderItem> GetOrderDetail(string orderType, string orderId)
        {
            var p = Parameters();
            p.Add("order_type", orderType);
            p.Add("orderid", orderId);
            return _commonResultRepository.Request<OnlineOrderItem>(ServerUrlConfig.OnlineOrderDetailUrl, p, false);
        }

        public ResultModel<OnlineOrderItem> UpdateOrderStatus(string orderType, string orderId, string action)
        {
            var p = Parameters();
            p.Add("order_type", orderType);
            p.Add("orderid", orderId);
            // action goes as given; which values the server accepts is up to it.
            p.Add("action", action);
            return _commonResultRepository.Request<OnlineOrderItem>(ServerUrlConfig.OnlineOrderStatusUrl, p, true);
        }

        /// <summary>Ids of orders to print: new ones (paid false) or paid ones.</summary>
        public ResultModel<List<string>> GetPrintOrders(bool paid, string startTime, string lastOrderId, string lastGroupOrderId)
        {
            var p = Parameters();
            p.Add("start_time", startTime);
            // Null last ids go as empty text, so a first poll can pass null for both.
            p.Add("last_orderid", lastOrderId ?? string.Empty);
            p.Add("last_group_orderid", lastGroupOrderId ?? string.Empty);
            // paid only picks the address; the parameters are the same for both lists.
            return _commonResultRepository.Request<List<string>>(paid ? ServerUrlConfig.OnlineOrderPrintPaidUrl : ServerUrlConfig.OnlineOrderPrintNewUrl, p, false);
        }

        public ResultModel<string> SetPrintStatus(int status, string startTime, string orderId)
        {
            var p = Parameters();
            // status goes as its decimal text.
            p.Add("status", status.ToString());
            p.Add("start_time", startTime);
            p.Add("orderid", orderId);
            return _commonResultRepository.Request<string>(ServerUrlConfig.OnlineOrderPrintStatusUrl, p, true);
        }

        public ResultModel<OnlineOrderInfo> PollCall()
        {
            // Sends only the signed base parameters.
            return _commonResultRepository.Request<OnlineOrderInfo>(ServerUrlConfig.OnlineOrderCallPollUrl, Parameters(), false);
        }

        public ResultModel<string> CloseCall(string orderId)
        {
            var p = Parameters();
            p.Add("orderid", orderId);
            return _commonResultRepository.Request<string>(ServerUrlConfig.OnlineOrderCallCloseUrl, p, true);
        }

        public ResultModel<OnlineOrderItem> VerifyGrouponCode(string code)
        {
            var p = Parameters();
            // The code is sent as given, null included.
            p.Add("code", code);
            return _commonResultRepository.Request<OnlineOrderItem>(ServerUrlConfig.OnlineGrouponVerifyUrl, p, true);
        }
    }
}
