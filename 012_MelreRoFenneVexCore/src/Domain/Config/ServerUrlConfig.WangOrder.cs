/*
 * Each getter joins the shared ServerUrl with a fixed path under /api/wangorder at every read, so
 * none of these addresses is cached.
 */
namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>The platform table orders' operations (004).</summary>
    public static partial class ServerUrlConfig
    {
        public static string WangOrderListUrl { get { return ServerUrl + "/api/wangorder/orders"; } }
        public static string WangOrderNewUrl { get { return ServerUrl + "/api/wangorder/neworders"; } }
        public static string WangOrderTotalUrl { get { return ServerUrl + "/api/wangorder/total"; } }
        public static string WangOrderStatusUrl { get { return ServerUrl + "/api/wangorder/status"; } }
        /// <summary>
        /// Desk lists and desk status live under the order path too, not under a path of their own.
        /// </summary>
        public static string WangDeskListUrl { get { return ServerUrl + "/api/wangorder/desks"; } }
        public static string WangDeskStatusUrl { get { return ServerUrl + "/api/wangorder/deskstatus"; } }
        /// <summary>
        /// The three refund paths, refunds, refundable and refund, differ only in their endings, so
        /// a typo there picks another operation.
        /// </summary>
        public static string WangRefundListUrl { get { return ServerUrl + "/api/wangorder/refunds"; } }
        public static string WangEnableRefundUrl { get { return ServerUrl + "/api/wangorder/refundable"; } }
        public static string WangRefundUrl { get { return ServerUrl + "/api/wangorder/refund"; } }
    }
}
