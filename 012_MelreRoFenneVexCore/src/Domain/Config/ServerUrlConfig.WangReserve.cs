namespace MelreRo.FenneVex.Domain.Config
{
    public static partial class ServerUrlConfig
    {
        /// <summary>A store's reservations, newest first, by page.</summary>
        public static string WangReserveOrdersUrl
        {
            get { return ServerUrl + "/api/wangreserve/orders"; }
        }

        /// <summary>One reservation by its order number.</summary>
        public static string WangReserveOrderUrl
        {
            get { return ServerUrl + "/api/wangreserve/order"; }
        }

        /// <summary>The order numbers of a store's latest reservations, oldest first.</summary>
        public static string WangReserveNewOrdersUrl
        {
            get { return ServerUrl + "/api/wangreserve/neworders"; }
        }

        /// <summary>Refunds a reservation, with the refund password's MD5.</summary>
        public static string WangReserveRefundUrl
        {
            get { return ServerUrl + "/api/wangreserve/refund"; }
        }

        /// <summary>A store's packages by page.</summary>
        public static string WangReservePackagesUrl
        {
            get { return ServerUrl + "/api/wangreserve/packages"; }
        }

        /// <summary>Puts a package on (1) or off (0) sale.</summary>
        public static string WangReservePackageStatusUrl
        {
            get { return ServerUrl + "/api/wangreserve/package/status"; }
        }
    }
}
