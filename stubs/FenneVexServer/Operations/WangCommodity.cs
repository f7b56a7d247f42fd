using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace FenneVexServer
{
    /// <summary>Platform voucher redemption (002): vouchers are used up, each use is recorded.</summary>
    public partial class FenneVexServer
    {
        /// <summary>The store of the request's shop_id, refused unless it belongs to its pid.</summary>
        private JToken WangStoreOf(Dictionary<string, string> p)
        {
            JToken store = Table("stores").FirstOrDefault(s => (string)s["shop_id"] == Param(p, "shop_id"));
            if (store == null || (string)store["pid"] != Param(p, "pid"))
            {
                throw new ApiException(NotFound, "门店不存在或不属于该PID");
            }
            return store;
        }

        [Route("/api/wangcommodity/verify")]
        private object VerifyWangCommodity(Dictionary<string, string> p)
        {
            string code = Param(p, "ticket_code").Trim();
            lock (Sync)
            {
                WangStoreOf(p);
                JToken voucher = Table("wangCommodityVouchers").FirstOrDefault(v => (string)v["ticket_code"] == code && (string)v["shop_id"] == Param(p, "shop_id"));
                if (voucher == null)
                {
                    throw new ApiException(NotFound, "券码不存在");
                }
                if ((string)voucher["status"] != "VALID")
                {
                    throw new ApiException(BadRequest, "该券码已核销");
                }
                voucher["status"] = "USED";
                JObject record = new JObject
                {
                    ["ticket_code"] = code,
                    ["item_name"] = voucher["item_name"],
                    ["original_price"] = voucher["original_price"],
                    ["current_price"] = voucher["current_price"],
                    ["use_date"] = Now().ToString(),
                    ["shop_id"] = voucher["shop_id"]
                };
                Table("wangCommodityRecords").Add(record);
                return record;
            }
        }

        /// <summary>The store's redemptions, newest first; ticket_code filters.</summary>
        [Route("/api/wangcommodity/records")]
        private object GetWangCommodityRecords(Dictionary<string, string> p)
        {
            string code = Param(p, "ticket_code");
            lock (Sync)
            {
                WangStoreOf(p);
                var records = Table("wangCommodityRecords")
                    .Where(r => (string)r["shop_id"] == Param(p, "shop_id") && (code.Length == 0 || (string)r["ticket_code"] == code))
                    .OrderByDescending(r => long.Parse((string)r["use_date"]));
                return PageOf(records, IntParam(p, "page_no", 1), IntParam(p, "page_size", 20));
            }
        }
    }
}
