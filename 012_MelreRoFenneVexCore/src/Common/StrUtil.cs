using System.Linq;

namespace MelreRo.FenneVex.Common
{
    public static class StrUtil
    {
        /// <summary>
        /// Whether staff of this job with these rights ("3,7,16") hold the right. The shop owner
        /// (job 2) holds every right.
        /// </summary>
        public static bool IsPower(int job, string ruleIds, string power)
        {
            if (job == 2)
            {
                return true;
            }
            return !string.IsNullOrEmpty(ruleIds) && ruleIds.Split(',').Any(r => r.Trim() == power);
        }
    }
}
