/*
 * Runs a real service chain, OtherService over OtherRespository over CommonResultRepository,
 * against the running Server and checks three outcomes: success, a refused merchant key and no
 * server at all.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Infrastructure.Repository;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>The chain from a service to the back-end stand-in.</summary>
    public class BackEndTests : TestBase
    {
        [Fact]
        public void GetTimeReturnsTheServersClock()
        {
            IOtherService service = new OtherService(new OtherRespository(new CommonResultRepository()));
            var result = service.GetTime();
            Assert.Equal(ResultCode.Success, result.Result);
            // Data is a Unix time in seconds, and five seconds either side allows for the round
            // trip.
            Assert.InRange(int.Parse(result.Data), UnixTimeUtil.GetUnixTime(System.DateTime.Now) - 5, UnixTimeUtil.GetUnixTime(System.DateTime.Now) + 5);
        }

        [Fact]
        public void WrongMerchantKeysAreRefused()
        {
            GlobalCacheService.Instance.ProgramConfig.SecretKey = "wrong";
            var result = new OtherService(new OtherRespository(new CommonResultRepository())).GetTime();
            Assert.Equal(ResultCode.Error, result.Result);
            Assert.Equal("商户密钥验证失败", result.Message);
        }

        [Fact]
        public void AnUnreachableServerIsAnError()
        {
            // With the server stopped, the call still comes back as a result with ResultCode.Error
            // rather than throwing out of the test.
            Server.Stop();
            var result = new OtherService(new OtherRespository(new CommonResultRepository())).GetTime();
            Assert.Equal(ResultCode.Error, result.Result);
        }
    }
}
