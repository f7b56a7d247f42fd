/*
 * GetStores adds the partner id to the signed base parameters built from the program key and
 * secret, asks ServerUrlConfig.WangStoresUrl through CommonResultRepository.Request and returns
 * the store list it replies with.
 */
using System.Collections.Generic;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The platform stores of an Alipay partner id, shared by the platform plug-ins' services.
    /// </summary>
    public class WangStoreRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public WangStoreRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        public ResultModel<List<WangCommodityStore>> GetStores(string pid)
        {
            var parameters = _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            // pid goes as given, null included, and the call passes true as Request's last
            // argument.
            parameters.Add("pid", pid);
            return _commonResultRepository.Request<List<WangCommodityStore>>(ServerUrlConfig.WangStoresUrl, parameters, true);
        }
    }
}
