/*
 * Both methods add the partner id, store and ticket code to the signed base parameters and ask
 * CommonResultRepository.Request, returning its typed reply; redemption passes true as Request's
 * last argument, the record list false.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// Platform voucher redemption on the back-end.
    /// </summary>
    public class WangCommodityRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public WangCommodityRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        public ResultModel<WangCommodityVerifyGoodRecord> VerifyGoods(string pid, string storeId, string code)
        {
            var parameters = _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            parameters.Add("pid", pid);
            // storeId goes under the name shop_id, as in the other platform repositories.
            parameters.Add("shop_id", storeId);
            // The code goes as given, null included.
            parameters.Add("ticket_code", code);
            return _commonResultRepository.Request<WangCommodityVerifyGoodRecord>(ServerUrlConfig.WangCommodityVerifyUrl, parameters, true);
        }

        public ResultModel<PageList<WangCommodityVerifyGoodRecord>> GetVerifyGoodsRecords(string pid, string storeId, string code, int pageNum, int pageSize)
        {
            var parameters = _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            parameters.Add("pid", pid);
            parameters.Add("shop_id", storeId);
            // Here a null code becomes empty text, so the records can be asked for without one.
            parameters.Add("ticket_code", code ?? string.Empty);
            // Paging uses page_no and page_size, while WangOrderRepository names them page_num and
            // page_size.
            parameters.Add("page_no", pageNum.ToString());
            parameters.Add("page_size", pageSize.ToString());
            return _commonResultRepository.Request<PageList<WangCommodityVerifyGoodRecord>>(ServerUrlConfig.WangCommodityRecordsUrl, parameters, false);
        }
    }
}
