namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The back-end's voucher (card coupon) operations. The settlement dialog creates one for its
    /// voucher service, which calls none yet.
    /// </summary>
    public class CardCouponsRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public CardCouponsRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }
    }
}
