namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A member with the card they hold, as the back-end's member operations return it (check-in
    /// and the member list share it). Times are Unix seconds as text; "" when not set.
    /// </summary>
    public class MemberInfo
    {
        public int Id { get; set; }
        public string CardNum { get; set; }
        /// <summary>The number printed on the physical card.</summary>
        public string true_cardnum { get; set; }
        public string Truename { get; set; }
        /// <summary>1 male, 2 female.</summary>
        public int Sex { get; set; }
        public string Tel { get; set; }
        public string Level { get; set; }
        public string Portrait { get; set; }
        public string Remarks { get; set; }
        /// <summary>When the membership ends; "" never.</summary>
        public string Mem_expiredate { get; set; }
        public string Lastscantime { get; set; }
        /// <summary>1 normal, 2 expired.</summary>
        public int Status { get; set; }
        public decimal Money { get; set; }
        /// <summary>Money given by the shop, spent after Money.</summary>
        public decimal Freemoney { get; set; }
        public int Avail_score { get; set; }
        /// <summary>1 pays without a password.</summary>
        public int Nopwd { get; set; }
        public string CompanyName { get; set; }
        public string CardId { get; set; }
        public string Cardname { get; set; }
        /// <summary>"1" stored-value card, "2" times card, "3" period card.</summary>
        public string Cardtype { get; set; }
        /// <summary>When the card ends, or "永不过期".</summary>
        public string Expiredate { get; set; }
        public int Expiredays { get; set; }
        public int Avail_times { get; set; }
        /// <summary>Hours the card may be used, each followed by a comma: "08:00-12:00,14:00-18:00,".</summary>
        public string Avail_periods { get; set; }
    }
}
