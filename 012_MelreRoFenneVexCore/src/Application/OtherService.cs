/*
 * Passes the server-clock request straight to OtherRespository. The caller receives the
 * repository's ResultModel unchanged and must convert the Unix seconds itself.
 */
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Application
{
    public interface IOtherService
    {
        /// <summary>The server's clock (Unix seconds in the reply's data).</summary>
        ResultModel<string> GetTime();
    }

    public class OtherService : IOtherService
    {
        private readonly OtherRespository _otherRespository;

        public OtherService(OtherRespository otherRespository)
        {
            _otherRespository = otherRespository;
        }

        /// <summary>
        /// No caching: every call is a fresh request to the server.
        /// </summary>
        public ResultModel<string> GetTime()
        {
            return _otherRespository.GetTime();
        }
    }
}
