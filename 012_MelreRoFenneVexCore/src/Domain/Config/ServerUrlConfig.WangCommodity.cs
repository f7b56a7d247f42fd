namespace MelreRo.FenneVex.Domain.Config
{
    public static partial class ServerUrlConfig
    {
        /// <summary>Redeems a platform voucher code for a store.</summary>
        public static string WangCommodityVerifyUrl
        {
            get { return ServerUrl + "/api/wangcommodity/verify"; }
        }

        /// <summary>A store's redeemed vouchers, newest first, by page.</summary>
        public static string WangCommodityRecordsUrl
        {
            get { return ServerUrl + "/api/wangcommodity/records"; }
        }
    }
}
