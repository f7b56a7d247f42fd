namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The back-end operations of the cash register (009) and the pre-authorisations (001).
    /// </summary>
    public static partial class ServerUrlConfig
    {
        /// <summary>mer.summary: the figures of the current settlement batch.</summary>
        public static string MerSummaryUrl
        {
            get { return ServerUrl + "/api/cash/summary"; }
        }

        /// <summary>The pre-authorisation figures of the current settlement batch.</summary>
        public static string PrePaySummaryUrl
        {
            get { return ServerUrl + "/api/prepay/summary"; }
        }

        /// <summary>The pre-authorisation orders, paged.</summary>
        public static string PrePayOrderListUrl
        {
            get { return ServerUrl + "/api/prepay/orders"; }
        }

        /// <summary>One order with its payment details ({"lists":[order]}).</summary>
        public static string CashOrderDetailUrl
        {
            get { return ServerUrl + "/api/cash/order/detail"; }
        }

        /// <summary>Asks the payment provider for an unfinished order's state.</summary>
        public static string CashQueryOrderUrl
        {
            get { return ServerUrl + "/api/cash/order/query"; }
        }

        public static string CashRefundUrl
        {
            get { return ServerUrl + "/api/cash/refund"; }
        }

        /// <summary>The refunds of an order, newest first.</summary>
        public static string CashQueryRefundUrl
        {
            get { return ServerUrl + "/api/cash/refund/query"; }
        }

        /// <summary>Checks a staff member's account and password; gives the job and rights.</summary>
        public static string StaffLoginUrl
        {
            get { return ServerUrl + "/api/staff/login"; }
        }

        /// <summary>mer.staff: one staff member by id.</summary>
        public static string StaffUrl
        {
            get { return ServerUrl + "/api/staff/get"; }
        }
    }
}
