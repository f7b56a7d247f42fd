namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>A member's order before payment: its amount, the amount after discount and what is still to pay.</summary>
    public class TempPayOrder
    {
        public decimal PayOrderAmount { get; set; }
        public decimal DiscAmount { get; set; }
        public decimal OtherAmount { get; set; }
    }
}
