namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>One refunded dish, as sent with a refund and listed with its record.</summary>
    public class WangOrderRefundDetail
    {
        public string food_id { get; set; }
        public string subject { get; set; }
        public int num { get; set; }
        public string price { get; set; }
    }
}
