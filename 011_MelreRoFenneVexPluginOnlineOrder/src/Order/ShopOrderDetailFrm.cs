/*
 * A detail dialog for shop orders, built on OrderDetailFrm: the constructor sets the title and
 * registers the ship and refund actions by their keys. The OnOrderChanged override passes the
 * order's sent status and its total and actual prices to ResultAction, with the result flag always
 * true.
 */
using System;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 商城（购物）订单：发货、退款；报告的状态是发货状态。
    /// </summary>
    public class ShopOrderDetailFrm : OrderDetailFrm
    {
        /// <summary>(result, sent status, total price, actual price)</summary>
        public Action<bool, int, decimal?, decimal?> ResultAction { get; set; }

        public ShopOrderDetailFrm(IAppContext appContext, OnlineOrderService onlineOrderService, OnlineOrderLocalService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
            : base(appContext, onlineOrderService, onlineOrderLocalService, orderType, orderId)
        {
            lblTitle.Text = "商城订单详情";
            // The keys "ship" and "refund" identify the actions; the Chinese texts are their
            // captions.
            AddAction("发货", "ship");
            AddAction("退款", "refund");
        }

        protected override void OnOrderChanged(OnlineOrderItem order)
        {
            // ResultAction is optional; if no caller sets it, a change is reported nowhere by this
            // class.
            if (ResultAction != null)
            {
                ResultAction(true, order.Sent, order.TotalPrice, order.ActualPrice);
            }
        }
    }
}
