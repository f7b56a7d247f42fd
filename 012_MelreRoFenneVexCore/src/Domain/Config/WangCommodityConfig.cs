using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Voucher redemption settings (Config\WangCommodityConfig.json).
    /// </summary>
    public class WangCommodityConfig
    {
        /// <summary>The merchant's Alipay partner id.</summary>
        public string AliPID { get; set; }
        /// <summary>The platform store vouchers are redeemed for.</summary>
        public WangCommodityStore Store { get; set; }
        /// <summary>Receipt printer; "关闭打印功能" or empty prints nothing.</summary>
        public string PrintName { get; set; }
        /// <summary>Print the customer copy.</summary>
        public bool IsCustomer { get; set; }
        /// <summary>Print the shop copy.</summary>
        public bool IsShoper { get; set; }
    }
}
