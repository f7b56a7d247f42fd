using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Platform reservation settings (Config\WangReserveConfig.json).
    /// </summary>
    public class WangReserveConfig
    {
        /// <summary>The merchant's Alipay partner id.</summary>
        public string AliPID { get; set; }
        /// <summary>The platform store whose reservations and packages are shown.</summary>
        public WangCommodityStore Store { get; set; }
        /// <summary>Poll for new reservations every 10 s.</summary>
        public bool AutoMonitorOrder { get; set; }
        /// <summary>Play Sound\kb_msg.wav for a new reservation.</summary>
        public bool NewOrderNotify { get; set; }
        /// <summary>Printer of the new reservations' vouchers; "关闭打印功能" or empty prints nothing.</summary>
        public string PrintName { get; set; }
    }
}
