namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// How an order was paid. The parts name the same channel in two spellings (ALIPAY and
    /// AliPay, WXPAY and WxPay, BAIFUBAO and BdPay, UNIONPAY and UnionPay); each pair is one value.
    /// </summary>
    public enum PayTypeEnum
    {
        UNKNOW = -1,
        none = 0,
        ALIPAY = 1,
        AliPay = ALIPAY,
        BAIFUBAO = 2,
        BdPay = BAIFUBAO,
        UNIONPAY = 3,
        UnionPay = UNIONPAY,
        /// <summary>Paid at the till through the client (member payment).</summary>
        ClientPay = 4,
        WXPAY = 5,
        WxPay = WXPAY
    }
}
