using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using Newtonsoft.Json.Linq;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class AccountFrm : Form
    {
        /// <summary>
        /// Reads the mer.summary reply (新结算接口3.0): its data is a settlement record as
        /// ParseToSettlementItem2_0 reads it (addtime, cleartime, id, detail by channel), with
        /// unpay and dgpay besides. The times taken before and after the request stand in for a
        /// missing addtime or cleartime. The item belongs to the current batch.
        /// </summary>
        private SettlementItem ParseToSettlementItem3_0(string result, int startTime, int endTime)
        {
            JObject data = (JObject)JObject.Parse(result)["data"];
            if (data["addtime"] == null)
            {
                data["addtime"] = startTime;
            }
            if (data["cleartime"] == null)
            {
                data["cleartime"] = endTime;
            }
            SettlementItem settlementItem = ParseToSettlementItem2_0(data.ToString());
            if (settlementItem != null)
            {
                JToken detail = data["detail"];
                settlementItem.Unpay_paid_num = detail["unpay"]["paid"][0].Value<int>();
                settlementItem.Unpay_total_pri_paymoney = detail["unpay"]["total_pri_paymoney"].Value<float>();
                settlementItem.Dgpay_paid_num = detail["dgpay"]["paid"][0].Value<int>();
                settlementItem.Dgpay_total_pri_paymoney = detail["dgpay"]["total_pri_paymoney"].Value<float>();
                settlementItem.GuidValue = GlobalCacheService.Instance.GuidValue;
            }
            return settlementItem;
        }
    }
}
