namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// A voucher code redeemed in a settlement period. The settlement dialogs pass a list of them
    /// to the voucher printing, which reads none yet.
    /// </summary>
    public class VerifyCode
    {
    }
}
