namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>One dish of a platform order (in a refund dialog: Num is the quantity still refundable).</summary>
    public class WangOrderDetail
    {
        public string Food_id { get; set; }
        public string Subject { get; set; }
        public int Num { get; set; }
        public decimal Price { get; set; }
    }
}
