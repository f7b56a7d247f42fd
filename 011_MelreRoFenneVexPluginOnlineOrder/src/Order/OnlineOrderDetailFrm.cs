/*
 * Detail form for dine-in online orders, with confirm, cancel and checkout actions. Each order
 * change is reported through ResultAction, including the table number, and marks the form as
 * changed. When the form closes, a changed form raises refresh with its order id; a form left
 * unchanged raises nothing.
 */
using System;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 在线点餐（堂食）订单：确认、取消、结账。
    /// </summary>
    public class OnlineOrderDetailFrm : OrderDetailFrm
    {
        public delegate void RefreshParentFormListData(string rid);

        /// <summary>Asks the list to read the order's row again from the back-end (raised on closing after a change).</summary>
        public event RefreshParentFormListData refresh;

        /// <summary>(result, status, total price, actual price, table number)</summary>
        public Action<bool, int, decimal?, decimal?, string> ResultAction { get; set; }

        /// <summary>The list's window.</summary>
        public IntPtr parentFrm { get; set; }

        /// <summary>
        /// Starts false and is set only by OnOrderChanged; nothing shown clears it.
        /// </summary>
        private bool _changed;

        public OnlineOrderDetailFrm(IAppContext appContext, OnlineOrderService onlineOrderService, OnlineOrderLocalService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
            : base(appContext, onlineOrderService, onlineOrderLocalService, orderType, orderId)
        {
            lblTitle.Text = "在线点餐订单详情";
            AddAction("确认订单", "confirm");
            AddAction("取消订单", "cancel");
            AddAction("结账", "checkout");
            // The handler reads _orderId from the base form, and it raises refresh only if a
            // subscriber is attached at closing time.
            FormClosed += (s, e) =>
            {
                if (_changed && refresh != null)
                {
                    refresh(_orderId);
                }
            };
        }

        protected override void OnOrderChanged(OnlineOrderItem order)
        {
            if (ResultAction != null)
            {
                ResultAction(true, order.Din_Status, order.TotalPrice, order.ActualPrice, order.TableNo);
            }
            // Set whether or not ResultAction is assigned, so refresh still fires on close even
            // when nobody took the immediate callback.
            _changed = true;
        }
    }
}
