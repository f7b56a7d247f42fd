using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>Operations that belong to no one part: the clock, settlement batches, stores.</summary>
    public partial class FenneVexServer
    {
        [Route("/api/system/time")]
        private object GetTime(Dictionary<string, string> p)
        {
            return Now().ToString();
        }

        /// <summary>Opens a new settlement batch: later summaries count from it.</summary>
        [Route("/api/settlement/init")]
        private object InitSettlement(Dictionary<string, string> p)
        {
            string guid = Param(p, "guid");
            if (guid.Length == 0)
            {
                throw new ApiException(BadRequest, "参数错误：guid");
            }
            lock (Sync)
            {
                Table("settlementBatches").Add(new JObject { ["guid"] = guid, ["addtime"] = Now() });
            }
            return null;
        }

        /// <summary>The platform stores signed up under an Alipay partner id.</summary>
        [Route("/api/wang/stores")]
        private object GetStores(Dictionary<string, string> p)
        {
            string pid = Param(p, "pid");
            lock (Sync)
            {
                return new JArray(Table("stores").Where(s => (string)s["pid"] == pid).Select(s => s.DeepClone()));
            }
        }
    }
}
