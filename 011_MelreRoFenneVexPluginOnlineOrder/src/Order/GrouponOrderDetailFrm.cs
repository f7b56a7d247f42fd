/*
 * Detail form for group-buy orders. It only sets its title and registers the verify and refund
 * actions with the base form. It does not override OnOrderChanged, so it has no result callback.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 团购订单：核销团购券码、退款。
    /// </summary>
    public class GrouponOrderDetailFrm : OrderDetailFrm
    {
        public GrouponOrderDetailFrm(IAppContext appContext, OnlineOrderService onlineOrderService, OnlineOrderLocalService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
            : base(appContext, onlineOrderService, onlineOrderLocalService, orderType, orderId)
        {
            lblTitle.Text = "团购订单详情";
            AddAction("核销", "verify");
            AddAction("退款", "refund");
        }
    }
}
