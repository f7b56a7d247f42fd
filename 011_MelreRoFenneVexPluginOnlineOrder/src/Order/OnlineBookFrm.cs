/*
 * Detail form for restaurant seat bookings. It registers only the confirm and cancel actions with
 * the base form. Each order change it is told of goes to ResultAction with the order's Din_Status,
 * TotalPrice and ActualPrice.
 */
using System;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 在线订座（餐厅订位）：确认、取消。
    /// </summary>
    public class OnlineBookFrm : OrderDetailFrm
    {
        /// <summary>(result, status, total price, actual price)</summary>
        public Action<bool, int, decimal?, decimal?> ResultAction { get; set; }

        public OnlineBookFrm(IAppContext appContext, OnlineOrderService onlineOrderService, OnlineOrderLocalService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
            : base(appContext, onlineOrderService, onlineOrderLocalService, orderType, orderId)
        {
            lblTitle.Text = "在线订座详情";
            AddAction("确认订座", "confirm");
            AddAction("取消订座", "cancel");
        }

        protected override void OnOrderChanged(OnlineOrderItem order)
        {
            // With no ResultAction assigned, the change goes unreported; when it is reported, the
            // flag is always true.
            if (ResultAction != null)
            {
                ResultAction(true, order.Din_Status, order.TotalPrice, order.ActualPrice);
            }
        }
    }
}
