/*
 * Shows one online order in a detail form and lets the user act on it. On load the order is
 * fetched by type and id and rendered as text. Each button added by a derived form carries its
 * action name in Tag, and a click sends that action, re-renders the returned order and calls
 * OnOrderChanged. A failed load puts the message in the text box and disables the buttons.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// What the eight order forms share: the order as the back-end has it, and one button per
    /// action the kind of order offers (the back-end refuses an action the order's state does not
    /// allow). After an action the form shows the changed order and reports it through
    /// OnOrderChanged.
    /// </summary>
    public partial class OrderDetailFrm : BaseForm
    {
        protected readonly IAppContext _appContext;
        protected readonly OnlineOrderService _onlineOrderService;
        protected readonly OnlineOrderLocalService _onlineOrderLocalService;
        protected readonly OnlineOrderTypeEnum _orderType;
        protected readonly string _orderId;

        /// <summary>The order as last read from the back-end (null until loaded).</summary>
        protected OnlineOrderItem Order { get; private set; }

        /// <summary>
        /// The parameterless constructor leaves the services unset and subscribes no Load handler,
        /// so no order is loaded.
        /// </summary>
        public OrderDetailFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LoadOrder is hooked to Load, so the fetch runs when the form is first shown, after
        /// derived constructors have added their buttons.
        /// </summary>
        public OrderDetailFrm(IAppContext appContext, OnlineOrderService onlineOrderService, OnlineOrderLocalService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
        {
            InitializeComponent();
            _appContext = appContext;
            _onlineOrderService = onlineOrderService;
            _onlineOrderLocalService = onlineOrderLocalService;
            _orderType = orderType;
            _orderId = orderId;
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblClose.Click += (s, e) => Close();
            Load += (s, e) => LoadOrder();
        }

        /// <summary>Adds a button that sends the action ("confirm", "cancel", ...) for this order.</summary>
        protected void AddAction(string text, string action)
        {
            // The action string rides in Tag, so every button shares the one ActionClick handler.
            Button button = new Button { Text = text, Tag = action, Size = new Size(90, 30), FlatStyle = FlatStyle.Flat, BackColor = ColorService.Instance.NormalColor, ForeColor = Color.White };
            button.Click += ActionClick;
            flpActions.Controls.Add(button);
        }

        /// <summary>The order's state has changed on the back-end; the kinds report it to the list.</summary>
        protected virtual void OnOrderChanged(OnlineOrderItem order)
        {
        }

        private void LoadOrder()
        {
            // On failure the message replaces the detail text and the whole action panel is
            // disabled, since there is no order to act on.
            var rsp = _onlineOrderService.GetOrderDetail(_orderType, _orderId);
            if (rsp.Result != ResultCode.Success || rsp.Data == null)
            {
                txtDetail.Text = rsp.Message;
                flpActions.Enabled = false;
                return;
            }
            ShowOrder(rsp.Data);
        }

        private void ActionClick(object sender, EventArgs e)
        {
            // Sends the clicked button's Tag as the action. A failed or empty reply only shows its
            // message, leaving Order and the text unchanged.
            var rsp = _onlineOrderService.UpdateOrderStatus(_orderType, _orderId, (string)((Button)sender).Tag);
            if (rsp.Result != ResultCode.Success || rsp.Data == null)
            {
                LFMessageBox.Show(rsp.Message, "提示");
                return;
            }
            // The reply's order replaces the shown one before derived forms are told, so Order is
            // already current inside OnOrderChanged.
            ShowOrder(rsp.Data);
            OnOrderChanged(rsp.Data);
        }

        private void ShowOrder(OnlineOrderItem order)
        {
            // Order is set first, so it always holds the order that was last rendered.
            Order = order;
            // Hotel orders read Din_Status through the hotel status mapping, and take-out, arcade
            // and store product orders also get a delivery line.
            bool hotel = _orderType == OnlineOrderTypeEnum.OnlineHotel;
            bool shipped = _orderType == OnlineOrderTypeEnum.OnlineTakeOut || _orderType == OnlineOrderTypeEnum.OnlineArcade || _orderType == OnlineOrderTypeEnum.OnlineStorePro;
            StringBuilder text = new StringBuilder();
            text.AppendLine("订单号：" + order.OrderId);
            text.AppendLine("下单时间：" + Utils.ConvertDateTime(order.Time, string.Empty, "yyyy-MM-dd HH:mm:ss"));
            text.AppendLine("下单人：" + order.TrueName + "  " + order.Tel);
            // Table, room, address and coupon code lines appear only when their field is
            // non-empty.
            if (!string.IsNullOrEmpty(order.TableNo))
            {
                text.AppendLine("桌台号：" + order.TableNo);
            }
            if (!string.IsNullOrEmpty(order.RoomName))
            {
                text.AppendLine("客房：" + order.RoomName + "  " + order.Totalqty + "间");
            }
            if (!string.IsNullOrEmpty(order.Address))
            {
                text.AppendLine(Utils.GetDcAdrType(order.Dc_adr_type) + "：" + order.Address);
            }
            if (!string.IsNullOrEmpty(order.Code))
            {
                text.AppendLine("团购券码：" + order.Code + "（" + (order.Code_status == 1 ? "已核销" : "未核销") + "）");
            }
            text.AppendLine("订单状态：" + (hotel ? Utils.GetHotelOrderStatus(order.Din_Status) : Utils.GetOrderStatus(order.Din_Status)));
            text.AppendLine("付款状态：" + Utils.GetPayStatus(order.PaId));
            if (shipped)
            {
                // The logistics name and number are appended only when Logistics is set.
                text.AppendLine("配送状态：" + Utils.GetSentStatus(order.Sent) + (string.IsNullOrEmpty(order.Logistics) ? string.Empty : "  " + order.Logistics + " " + order.Logisticsid));
            }
            text.AppendLine("--------------------------------");
            // A null goods list prints no lines. Each item shows name, quantity and price to two
            // decimals, e.g. a price of 12.5 as 12.50.
            foreach (var goods in order.Goods ?? Enumerable.Empty<OnlineOrderGoods>())
            {
                text.AppendLine(string.Format("{0}  x{1}  {2:0.00}", goods.Name, goods.Num, goods.Price));
            }
            text.AppendLine("--------------------------------");
            // Missing totals print as 0.00.
            text.AppendLine(string.Format("消费金额：{0:0.00}    实付金额：{1:0.00}", order.TotalPrice ?? 0, order.ActualPrice ?? 0));
            if (!string.IsNullOrEmpty(order.Remark))
            {
                text.AppendLine("备注：" + order.Remark);
            }
            txtDetail.Text = text.ToString();
        }
    }
}
