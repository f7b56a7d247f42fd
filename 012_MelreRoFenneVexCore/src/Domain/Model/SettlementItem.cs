/*
 * Holds one settlement as a flat record of plain properties with no behaviour: the period and
 * batch that identify it, then five channels (Alipay, Wxpay, Bdpay, Bestpay, Cashpay) that each
 * carry a count and an amount for the unpaid, paid, failed, canceled and refunded states plus the
 * kept amount, two channels that carry only a paid count and a kept amount, and the totals. The
 * class itself keeps no rule tying the totals to the channel figures.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// One settlement: the period it closes (Unix seconds), the figures of each payment channel
    /// (count and amount per status; total_pri_paymoney is what the shop keeps after discounts
    /// and refunds) and the totals. Kept locally in Data\Settlements.json.
    /// </summary>
    public class SettlementItem
    {
        /// <summary>The staff member who settled (0 when not a shift handover).</summary>
        public int mid { get; set; }
        /// <summary>1 for a pre-authorisation settlement.</summary>
        public int is_pre { get; set; }
        public int ServerId { get; set; }
        /// <summary>The settlement batch (a pre-authorisation settlement: the till's MAC address).</summary>
        public string GuidValue { get; set; }
        /// <summary>
        /// The period's bounds are Unix seconds in an int, so they reach at most 2,147,483,647; a
        /// period from 1765600000 to 1765603600 spans 3600 s, one hour.
        /// </summary>
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        /// <summary>1 when the voucher was printed.</summary>
        public int PrintStatus { get; set; }

        /// <summary>
        /// Each status is a pair: the count as an int and the amount as a float, which keeps about
        /// seven significant digits, so 12345.67 is stored only as near as a float allows.
        /// </summary>
        public int Alipay_unpaid_num { get; set; }
        public float Alipay_unpaid_money { get; set; }
        public int Alipay_paid_num { get; set; }
        public float Alipay_paid_money { get; set; }
        public int Alipay_failed_num { get; set; }
        public float Alipay_failed_money { get; set; }
        public int Alipay_canceled_num { get; set; }
        public float Alipay_canceled_money { get; set; }
        public int Alipay_refunded_num { get; set; }
        public float Alipay_refunded_money { get; set; }
        /// <summary>
        /// The kept amount has no count of its own and stands beside the five status pairs.
        /// </summary>
        public float Alipay_total_pri_paymoney { get; set; }
        /// <summary>Pre-authorisations completed (is_pre 1); paid holds those authorised, canceled those released.</summary>
        public int Alipay_finish_num { get; set; }
        public float Alipay_finish_money { get; set; }

        /// <summary>
        /// Same layout as the Alipay channel, status by status.
        /// </summary>
        public int Wxpay_unpaid_num { get; set; }
        public float Wxpay_unpaid_money { get; set; }
        public int Wxpay_paid_num { get; set; }
        public float Wxpay_paid_money { get; set; }
        public int Wxpay_failed_num { get; set; }
        public float Wxpay_failed_money { get; set; }
        public int Wxpay_canceled_num { get; set; }
        public float Wxpay_canceled_money { get; set; }
        public int Wxpay_refunded_num { get; set; }
        public float Wxpay_refunded_money { get; set; }
        public float Wxpay_total_pri_paymoney { get; set; }
        /// <summary>Pre-authorisations completed (is_pre 1); paid holds those authorised, canceled those released.</summary>
        public int Wxpay_finish_num { get; set; }
        public float Wxpay_finish_money { get; set; }

        /// <summary>
        /// Bdpay, Bestpay and Cashpay repeat the five status pairs and the kept amount, without a
        /// finish pair.
        /// </summary>
        public int Bdpay_unpaid_num { get; set; }
        public float Bdpay_unpaid_money { get; set; }
        public int Bdpay_paid_num { get; set; }
        public float Bdpay_paid_money { get; set; }
        public int Bdpay_failed_num { get; set; }
        public float Bdpay_failed_money { get; set; }
        public int Bdpay_canceled_num { get; set; }
        public float Bdpay_canceled_money { get; set; }
        public int Bdpay_refunded_num { get; set; }
        public float Bdpay_refunded_money { get; set; }
        public float Bdpay_total_pri_paymoney { get; set; }

        public int Bestpay_unpaid_num { get; set; }
        public float Bestpay_unpaid_money { get; set; }
        public int Bestpay_paid_num { get; set; }
        public float Bestpay_paid_money { get; set; }
        public int Bestpay_failed_num { get; set; }
        public float Bestpay_failed_money { get; set; }
        public int Bestpay_canceled_num { get; set; }
        public float Bestpay_canceled_money { get; set; }
        public int Bestpay_refunded_num { get; set; }
        public float Bestpay_refunded_money { get; set; }
        public float Bestpay_total_pri_paymoney { get; set; }

        public int Cashpay_unpaid_num { get; set; }
        public float Cashpay_unpaid_money { get; set; }
        public int Cashpay_paid_num { get; set; }
        public float Cashpay_paid_money { get; set; }
        public int Cashpay_failed_num { get; set; }
        public float Cashpay_failed_money { get; set; }
        public int Cashpay_canceled_num { get; set; }
        public float Cashpay_canceled_money { get; set; }
        public int Cashpay_refunded_num { get; set; }
        public float Cashpay_refunded_money { get; set; }
        public float Cashpay_total_pri_paymoney { get; set; }

        /// <summary>
        /// Unpay and Dgpay have no status breakdown: only how many were paid and what the shop
        /// kept.
        /// </summary>
        public int Unpay_paid_num { get; set; }
        public float Unpay_total_pri_paymoney { get; set; }
        public int Dgpay_paid_num { get; set; }
        public float Dgpay_total_pri_paymoney { get; set; }

        /// <summary>
        /// The paid count is an int, while the four money totals are doubles, wider than the float
        /// channel amounts.
        /// </summary>
        public int Total_paid_count { get; set; }
        public double Total_paymoney { get; set; }
        public double Total_pri_paymoney { get; set; }
        public double Total_refund_money { get; set; }
        public double Total_cancel_money { get; set; }
    }
}
