namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A payment order as the back-end and the cash order record keep it. Times are Unix seconds,
    /// amounts yuan.
    /// </summary>
    public class OrderItem
    {
        public string OrderId { get; set; }
        /// <summary>0 unpaid, 1 paid, 2 paying, 3 failed, 4 cancelled (a pre-authorisation: 1 authorised, 4 released, 5 completed).</summary>
        public int PayStatus { get; set; }
        /// <summary>The channel: alipay, wxpay, bdpay, best, unpay, cash.</summary>
        public string Payment { get; set; }
        /// <summary>2 for cash.</summary>
        public int PayType { get; set; }
        /// <summary>The payment provider (pay, mybank, fuiou, heli, lspay).</summary>
        public string Bank_Type { get; set; }
        public string TradeNo { get; set; }
        public string Buyer_Account { get; set; }
        public string Remarks { get; set; }
        public float CouponDiscount { get; set; }
        public float StoreDiscount { get; set; }
        /// <summary>The amount of the order.</summary>
        public float PayMoney { get; set; }
        /// <summary>What the shop keeps: the amount less discounts and refunds.</summary>
        public float Pri_Paymoney { get; set; }
        public float TotalMoney { get; set; }
        public int AddTime { get; set; }
        public int PayTime { get; set; }
        public string ShopName { get; set; }
        public string Company { get; set; }
        public string NickName { get; set; }
        /// <summary>0 never refunded, 2 refunded (in part or in full).</summary>
        public int Is_Refund { get; set; }
        /// <summary>Refunded so far.</summary>
        public float? RefundMoney { get; set; }
        public int RefundTime { get; set; }
        public int RefundNum { get; set; }
        public string Reason { get; set; }
    }
}
