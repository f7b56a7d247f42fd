namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A payment order as the back-end and the cash order record keep it.
    /// </summary>
    public class OrderItem
    {
        public string OrderId { get; set; }
        /// <summary>1 when paid.</summary>
        public int PayStatus { get; set; }
    }
}
