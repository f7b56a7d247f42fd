using System.Text.RegularExpressions;

namespace MelreRo.FenneVex.Common
{
    public static class RegexUtil
    {
        /// <summary>Digits only; null or empty is not a number.</summary>
        public static bool IsNumber(object value)
        {
            return value != null && Regex.IsMatch(value.ToString(), @"^\d+$");
        }

        /// <summary>An amount with at most two decimals, e.g. "12", "12.5", "0.05".</summary>
        public static bool IsMoney2(string value)
        {
            return value != null && Regex.IsMatch(value, @"^\d+(\.\d{1,2})?$");
        }
    }
}
