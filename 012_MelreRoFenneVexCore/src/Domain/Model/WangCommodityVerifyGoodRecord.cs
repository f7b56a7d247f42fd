namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// One redeemed platform voucher.
    /// </summary>
    public class WangCommodityVerifyGoodRecord
    {
        public string Ticket_code { get; set; }
        public string Item_name { get; set; }
        public decimal Original_price { get; set; }
        public decimal Current_price { get; set; }
        /// <summary>Redemption time, Unix seconds.</summary>
        public string Use_date { get; set; }
        public string Shop_id { get; set; }
    }
}
