namespace MelreRo.FenneVex.Plugin.Member.Enum
{
    /// <summary>The three shares of a member payment.</summary>
    public enum MemberPayTypeEnum
    {
        /// <summary>From the member's balance.</summary>
        Other = 0,
        Cash = 1,
        Moblie = 2
    }
}
