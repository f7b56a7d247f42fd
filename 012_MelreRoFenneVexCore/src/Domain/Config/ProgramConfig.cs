namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The program's own settings (Config\ProgramConfig.json): the merchant keys and server of the
    /// back-end, and the switches the plug-ins read.
    /// </summary>
    public class ProgramConfig
    {
        /// <summary>Merchant key and secret that sign every back-end request.</summary>
        public string Key { get; set; }
        public string SecretKey { get; set; }
        public string LfKey { get; set; }
        public string LfSecretKey { get; set; }
        /// <summary>Base address of the back-end, e.g. http://127.0.0.1:18080.</summary>
        public string ServerUrl { get; set; }
        public bool IsTop { get; set; }
        public bool UseSingleVoucher { get; set; }
        public int RefundWaitTime { get; set; }
        public bool UseCashSoundEffect { get; set; }
        public int UseCashSoundAndMoney { get; set; }
        public bool UseCustomCashSound { get; set; }
        public string CustomCashSoundPath { get; set; }
        public string PrePaySettlementKey { get; set; }
        public string PrePayAccountKey { get; set; }
        public bool PrePayAccountPrintOrde { get; set; }
        public bool PrePaySummaryPrintIsOrderPrint { get; set; }
    }
}
