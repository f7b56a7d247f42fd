namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// Online order reminders and auto-printing (Config\OnlineOrderPrintConfig.json).
    /// </summary>
    public class OnlineOrderPrintConfig
    {
        public bool IsAutoPrint { get; set; }
        public bool IsAutoNewOrderPrint { get; set; }
        public int AutoPrintNewOrderStartTime { get; set; }
        public int AutoPrintSuccessOrderStartTime { get; set; }
        public bool IsPlaySong { get; set; }
        public int AlertRole { get; set; }
        public int PlayTimeInterval { get; set; }
        public string OrderTypeJson { get; set; }
        public bool IsOpenCallOrder { get; set; }
        public bool IsOpenCustemerAudio { get; set; }
        /// <summary>Printers of the customer, kitchen and merchant copies; an empty name skips that copy.</summary>
        public string CustomerPrintName { get; set; }
        public string KitchenerPrintName { get; set; }
        public string ShoperPrintName { get; set; }
    }
}
