using System.Collections.Generic;
using MelreRo.FenneVex.Application;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// The batch guids not yet settled (Config\UnSettlementInfo.json). The current batch is the
    /// last one; a settlement removes it and registers the next.
    /// </summary>
    public class UnSettlementInfo
    {
        public List<string> GuidValues { get; set; } = new List<string>();

        public void AddGuidValue(string guid)
        {
            GuidValues.Add(guid);
            GlobalCacheService.Instance.SaveConfigFile(this);
        }

        /// <summary>
        /// Removes the current batch, GlobalCacheService.GuidValue.
        /// </summary>
        public void RemoveGuidValue()
        {
            GuidValues.Remove(GlobalCacheService.Instance.GuidValue);
            GlobalCacheService.Instance.SaveConfigFile(this);
        }
    }
}
