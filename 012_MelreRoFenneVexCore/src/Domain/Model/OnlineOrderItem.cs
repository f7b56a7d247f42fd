using System.Collections.Generic;
using Newtonsoft.Json;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// One online order as the back-end sends it and the local store keeps it. Time and CallTime
    /// are Unix seconds; Din_Status is an OnlineOrderStatusEnum value (hotel orders have their
    /// own), Sent 0 未发货 / 1 已发货, PaId 0 未付款 / 1 已付款 / 2 已退款.
    /// </summary>
    public class OnlineOrderItem
    {
        public int Id { get; set; }
        public string OrderId { get; set; }
        /// <summary>"food", "waimai", "book", "retail", "hotel", "shop", "storepro" or "groupon".</summary>
        public string Order_type { get; set; }
        public int? Time { get; set; }
        public decimal? TotalPrice { get; set; }
        public decimal? ActualPrice { get; set; }
        public string TrueName { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string Remark { get; set; }
        public int Din_Status { get; set; }
        public int Sent { get; set; }
        public int PaId { get; set; }
        public string TableId { get; set; }
        public string TableNo { get; set; }
        /// <summary>The carrier (or delivery man) and its waybill number.</summary>
        public string Logistics { get; set; }
        public string Logisticsid { get; set; }
        /// <summary>0 到店自提, 1 送货上门.</summary>
        public int Dc_adr_type { get; set; }
        public string RoomName { get; set; }
        public int Totalqty { get; set; }
        /// <summary>The new order's receipt has been printed.</summary>
        public bool IsPrint { get; set; }
        /// <summary>When the customer called for service (call-service polling only).</summary>
        public int? CallTime { get; set; }
        /// <summary>The group-buy voucher code and whether it is used up (1).</summary>
        public string Code { get; set; }
        public int Code_status { get; set; }
        public List<OnlineOrderGoods> Goods { get; set; }
        /// <summary>The receipt of the print queue holding this copy is printed; only its report to the back-end is left.</summary>
        [JsonIgnore]
        public bool IsVoucherPrinted { get; set; }

        /// <summary>The payment state under the name the print queues read.</summary>
        [JsonIgnore]
        public int PayStatus
        {
            get { return PaId; }
        }
    }

    /// <summary>One line of an online order.</summary>
    public class OnlineOrderGoods
    {
        public string Name { get; set; }
        public int Num { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>A batch of online orders: {"count":n,"list":[...]}.</summary>
    public class OnlineOrderInfo
    {
        public int Count { get; set; }
        public List<OnlineOrderItem> List { get; set; }
    }
}
