/*
 * StaffLogin and GetStaff add their fields to the signed base parameters and post them through
 * CommonResultRepository.Request with true as its last argument, returning the untyped
 * CommonResult.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// The back-end's staff operations: checking a staff member's account and password, and
    /// reading a staff member.
    /// </summary>
    public class UserRepository
    {
        private readonly CommonResultRepository _commonResultRepository;

        public UserRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        /// <summary>The password goes as its MD5.</summary>
        public CommonResult StaffLogin(string account, string password, string code)
        {
            var p = _commonResultRepository.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            p.Add("account", account ?? string.Empty);
            // Null fields become empty text first, so a null password is sent as the MD5 of the
            // empty string.
            p.Add("password", EncryptUtil.Md5(password ?? string.Empty));
            p.Add("code", code ?? string.Empty);
            return _commonResultRepository.Request(ServerUrlConfig.StaffLoginUrl, p, true);
        }

        public CommonResult GetStaff(string method, string key, string mid)
        {
            // Signs with the key the caller gives but with the program's secret, while StaffLogin
            // takes both from the program config.
            var p = _commonResultRepository.GetParameters(key, GlobalCacheService.Instance.ProgramConfig.SecretKey);
            p.Add("method", method ?? string.Empty);
            // Null method or mid go as empty text.
            p.Add("mid", mid ?? string.Empty);
            return _commonResultRepository.Request(ServerUrlConfig.StaffUrl, p, true);
        }
    }
}
