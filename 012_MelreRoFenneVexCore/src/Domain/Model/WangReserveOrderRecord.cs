namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A platform reservation (a package booked for a time at the store).
    /// </summary>
    public class WangReserveOrderRecord
    {
        public string Out_trade_no { get; set; }
        public string Shop_id { get; set; }
        /// <summary>The booked package.</summary>
        public string Subject { get; set; }
        public string Contact { get; set; }
        public string Tel { get; set; }
        public string Reserve_time { get; set; }
        public int People_num { get; set; }
        public decimal Total_amount { get; set; }
        /// <summary>Order time, Unix seconds.</summary>
        public string Gmt_create { get; set; }
        /// <summary>600 待使用, 601 待支付, 607 退款中, 651 已使用, 671 已过期, 672 已退款, 673 已取消.</summary>
        public string Order_status { get; set; }
    }
}
