namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>A kind of member card the shop issues.</summary>
    public class MemberCardType
    {
        public int Id { get; set; }
        public string CardId { get; set; }
        public string Cardname { get; set; }
        public string Cardtype { get; set; }
    }
}
