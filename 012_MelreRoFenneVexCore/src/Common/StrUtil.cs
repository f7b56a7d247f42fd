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

        /// <summary>
        /// The payment provider of a bank type code: "0" pay, "3" fuiou, "4" mybank, "5" heli,
        /// "6" lspay. Anything else (a name already) comes back as it is.
        /// </summary>
        public static string GetBankTypeName(string bankType)
        {
            switch (bankType)
            {
                case "0": return "pay";
                case "3": return "fuiou";
                case "4": return "mybank";
                case "5": return "heli";
                case "6": return "lspay";
                default: return bankType;
            }
        }
    }
}
