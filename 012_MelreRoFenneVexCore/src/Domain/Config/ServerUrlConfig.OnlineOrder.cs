namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>The back-end's online order operations.</summary>
    public static partial class ServerUrlConfig
    {
        /// <summary>Which kinds of online order the shop has.</summary>
        public static string OnlineShopOrderTypeUrl
        {
            get { return ServerUrl + "/api/onlineorder/shoptype"; }
        }

        /// <summary>Orders of one kind placed since a time.</summary>
        public static string OnlineOrderSyncUrl
        {
            get { return ServerUrl + "/api/onlineorder/sync"; }
        }

        public static string OnlineOrderDetailUrl
        {
            get { return ServerUrl + "/api/onlineorder/detail"; }
        }

        /// <summary>Accept, cancel, check out, ship, refund... an order.</summary>
        public static string OnlineOrderStatusUrl
        {
            get { return ServerUrl + "/api/onlineorder/status"; }
        }

        /// <summary>Ids of new orders whose receipt is not printed yet.</summary>
        public static string OnlineOrderPrintNewUrl
        {
            get { return ServerUrl + "/api/onlineorder/print/new"; }
        }

        /// <summary>Ids of paid orders whose receipt is not printed yet.</summary>
        public static string OnlineOrderPrintPaidUrl
        {
            get { return ServerUrl + "/api/onlineorder/print/paid"; }
        }

        /// <summary>Marks an order's receipt printed (or the order seen).</summary>
        public static string OnlineOrderPrintStatusUrl
        {
            get { return ServerUrl + "/api/onlineorder/print/status"; }
        }

        /// <summary>Customers' open calls for service (waits a few seconds for one).</summary>
        public static string OnlineOrderCallPollUrl
        {
            get { return ServerUrl + "/api/onlineorder/call/poll"; }
        }

        public static string OnlineOrderCallCloseUrl
        {
            get { return ServerUrl + "/api/onlineorder/call/close"; }
        }

        /// <summary>Uses up a group-buy voucher code.</summary>
        public static string OnlineGrouponVerifyUrl
        {
            get { return ServerUrl + "/api/onlineorder/groupon/verify"; }
        }
    }
}
