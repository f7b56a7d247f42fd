using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A platform table order. Times are Unix seconds as text; Order_status is 601 待支付, 603
    /// 待服务, 604 服务中, 653 已完成, 675 订单关闭; Trade_status is the Alipay trade status.
    /// </summary>
    public class WangOrderRecord
    {
        public string Out_trade_no { get; set; }
        public decimal Total_amount { get; set; }
        /// <summary>What has been refunded of the order so far.</summary>
        public decimal Refund_fee { get; set; }
        public string Table_num { get; set; }
        public string Gmt_create { get; set; }
        public string Order_status { get; set; }
        public string Trade_status { get; set; }
        public List<WangOrderDetail> Details { get; set; }
    }
}
