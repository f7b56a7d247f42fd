using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Settings of the platform table orders (Config\WangOrderConfig.json): the merchant's Alipay
    /// partner id and store, the order monitor, and the three receipt copies.
    /// </summary>
    public class WangOrderConfig
    {
        public string AliPID { get; set; }
        public WangCommodityStore Store { get; set; }
        public bool AutoMonitorOrder { get; set; }
        public bool NewOrderNotify { get; set; }
        public bool IsPrintCustomer { get; set; }
        public string CustomerHeader { get; set; }
        public string CustomerPrintName { get; set; }
        public bool IsPrintShoper { get; set; }
        public string ShoperHeader { get; set; }
        public string ShoperPrintName { get; set; }
        public bool IsPrintKitchener { get; set; }
        public string KitchenerHeader { get; set; }
        public string KitchenerPrintName { get; set; }
        public bool AutoPrintNew { get; set; }
        public bool AutoPrintPay { get; set; }
        /// <summary>Blank lines (PrintLineCount of them) at the end of each receipt.</summary>
        public bool PrintLine { get; set; }
        public int PrintLineCount { get; set; }
    }
}
