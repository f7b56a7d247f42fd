/*
 * Holds two CardCouponsRepository instances, a back-end one and a local one, behind the empty
 * ICardCouponsClientService interface, which declares no operations.
 */
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    /// <summary>The vouchers redeemed at the till, as the settlement dialog holds them.</summary>
    public interface ICardCouponsClientService
    {
    }

    public class CardCouponsService : ICardCouponsClientService
    {
        private readonly CardCouponsRepository _cardCouponsRepository;
        private readonly CardCouponsRepository _localCardCouponsRepository;

        /// <summary>
        /// Only the argument order tells the two repositories apart: the first becomes the back-end
        /// one, the second the local one.
        /// </summary>
        public CardCouponsService(CardCouponsRepository cardCouponsRepository, CardCouponsRepository localCardCouponsRepository)
        {
            _cardCouponsRepository = cardCouponsRepository;
            _localCardCouponsRepository = localCardCouponsRepository;
        }
    }
}
