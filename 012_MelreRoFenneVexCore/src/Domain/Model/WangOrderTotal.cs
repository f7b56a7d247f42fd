namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>A store's takings and refunds over a time range.</summary>
    public class WangOrderTotal
    {
        public decimal Receipt_amount { get; set; }
        public decimal Refund_fee { get; set; }
    }
}
