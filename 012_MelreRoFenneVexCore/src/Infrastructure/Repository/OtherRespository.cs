using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// Back-end operations that belong to no one part.
    /// </summary>
    public class OtherRespository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public OtherRespository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>The server's clock: its reply's data, Unix time in seconds as text, e.g. "1765600000".</summary>
        public ResultModel<string> GetTime()
        {
            var parameters = _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            return _commonResultRepository.Request<string>(ServerUrlConfig.GetTimeUrl, parameters, false);
        }
    }
}
