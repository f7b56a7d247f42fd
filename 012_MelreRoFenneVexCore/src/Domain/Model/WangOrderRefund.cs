using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>A refund of a platform order; Gmt_refund_pay is Unix seconds as text.</summary>
    public class WangOrderRefund
    {
        public string Out_request_no { get; set; }
        public string Out_trade_no { get; set; }
        public string Table_num { get; set; }
        public decimal Refund_fee { get; set; }
        public string Gmt_refund_pay { get; set; }
        public string Refund_reason { get; set; }
        /// <summary>The refunded dishes (not sent by the list without details).</summary>
        public List<WangOrderRefundDetail> Refund_detail { get; set; }
    }
}
