namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>A member's consumption: the order, its discounted amount and how it was paid.</summary>
    public class MemberRecord
    {
        public string CardNum { get; set; }
        public string Truename { get; set; }
        public decimal Amount { get; set; }
        public decimal Disc_amount { get; set; }
        public decimal Balance { get; set; }
        public decimal Cash { get; set; }
        public decimal Mobile { get; set; }
        public string Notes { get; set; }
        public int Addtime { get; set; }
    }
}
