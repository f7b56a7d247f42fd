namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The cash register's receipts (Config\CashConfig.json): the printer for settlement vouchers,
    /// refund receipts and the pre-authorisation order list.
    /// </summary>
    public class CashConfig
    {
        public string PrinterName { get; set; } = "PDF";
    }
}
