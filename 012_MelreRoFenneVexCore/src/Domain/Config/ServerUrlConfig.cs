using MelreRo.FenneVex.Application;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The back-end's operations, under the server address in ProgramConfig.ServerUrl.
    /// </summary>
    public static partial class ServerUrlConfig
    {
        public static string ServerUrl
        {
            get { return (GlobalCacheService.Instance.ProgramConfig.ServerUrl ?? string.Empty).TrimEnd('/'); }
        }

        public static string GetTimeUrl
        {
            get { return ServerUrl + "/api/system/time"; }
        }

        /// <summary>Registers a new settlement batch guid after a settlement.</summary>
        public static string PostInitSettlementUrl
        {
            get { return ServerUrl + "/api/settlement/init"; }
        }

        /// <summary>The platform stores of an Alipay partner id.</summary>
        public static string WangStoresUrl
        {
            get { return ServerUrl + "/api/wang/stores"; }
        }
    }
}
