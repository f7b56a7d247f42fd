/*
 * Detail form for 新零售 (代购) orders. It sets the title and registers three actions, confirm, cancel
 * and checkout, with the base form. Each order change it is told of goes to ResultAction with the
 * order's Din_Status, TotalPrice and ActualPrice.
 */
using System;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 新零售（代购）订单：确认、取消、结账。
    /// </summary>
    public class DaigouOrderDetailFrm : OrderDetailFrm
    {
        /// <summary>(result, status, total price, actual price)</summary>
        public Action<bool, int, decimal?, decimal?> ResultAction { get; set; }

        public DaigouOrderDetailFrm(IAppContext appContext, OnlineOrderService onlineOrderService, OnlineOrderLocalService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
            : base(appContext, onlineOrderService, onlineOrderLocalService, orderType, orderId)
        {
            lblTitle.Text = "新零售订单详情";
            AddAction("确认订单", "confirm");
            AddAction("取消订单", "cancel");
            AddAction("结账", "checkout");
        }

        protected override void OnOrderChanged(OnlineOrderItem order)
        {
            // With no ResultAction assigned, the change is not reported; when it is reported, the
            // first argument is always true here.
            if (ResultAction != null)
            {
                ResultAction(true, order.Din_Status, order.TotalPrice, order.ActualPrice);
            }
        }
    }
}
