namespace MelreRo.FenneVex.Domain.Enum
{
    /// <summary>
    /// The eight kinds of online order. The back-end names them by the settings' keys (Order_type
    /// "food", "waimai", "book", "retail", "hotel", "shop", "storepro", "groupon").
    /// </summary>
    public enum OnlineOrderTypeEnum
    {
        /// <summary>在线点餐 (dine-in), "food".</summary>
        OnlineFood = 1,
        /// <summary>外卖订单, "waimai".</summary>
        OnlineTakeOut = 2,
        /// <summary>在线订座, "book".</summary>
        OnlineSeat = 3,
        /// <summary>新零售 (代购), "retail".</summary>
        OnlineRetail = 4,
        /// <summary>酒店订单, "hotel".</summary>
        OnlineHotel = 5,
        /// <summary>商城订单, "shop".</summary>
        OnlineArcade = 6,
        /// <summary>高级商城, "storepro".</summary>
        OnlineStorePro = 7,
        /// <summary>团购订单, "groupon".</summary>
        OnlineBargain = 8
    }
}
