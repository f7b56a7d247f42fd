/*
 * Hosts the cash register's order grid and opens its dialogs from it. The grid is filled from the
 * record service on load, and again after each order-detail dialog, whether that dialog came from
 * the selected row, a double-click or an order-number search. The settlement dialog gets both
 * services and the end time of the last settlement. The detail and refund actions read the current
 * row through SelectedOrder. Theme colours are applied at construction and again on every colour
 * change until the form closes.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Cash.Controls;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 收银：the cash order record, and the entries to the settlement, the settlement records,
    /// an order's detail (an order number not in the record is fetched from the back-end) and
    /// refund history, and the sound settings.
    /// </summary>
    public partial class CashPlugInFrm : BaseForm
    {
        private readonly IAppContext _appContext;
        private readonly ICashService _cashService;
        private readonly ICashWaterService _cashWaterService;

        /// <summary>
        /// Both service parameters are CashService; the second is kept as the record service that
        /// fills the grid, finds orders by id and gives the last settlement.
        /// </summary>
        public CashPlugInFrm(IAppContext appContext, CashService cashService, CashService cashWaterService)
        {
            _appContext = appContext;
            _cashService = cashService;
            _cashWaterService = cashWaterService;
            InitializeComponent();
            // Only the designer's columns are shown, so OrderItem properties without a column stay
            // hidden.
            dgvOrders.AutoGenerateColumns = false;
            InitControlColor();
            // ColorService.Instance holds this handler, so removing it on close keeps the shared
            // service from calling into a closed form.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        /// <summary>
        /// The channel of an order's payment name; names not listed are UNKNOW.
        /// </summary>
        public static PayTypeEnum GetPayTypeEnum(string payment)
        {
            // Matching is exact and case-sensitive: both "unpay" and "unipay" give UNIONPAY, and
            // null or any other text falls to UNKNOW.
            switch (payment)
            {
                case "alipay":
                    return PayTypeEnum.ALIPAY;
                case "wxpay":
                    return PayTypeEnum.WXPAY;
                case "bdpay":
                    return PayTypeEnum.BAIFUBAO;
                case "unpay":
                case "unipay":
                    return PayTypeEnum.UNIONPAY;
                default:
                    return PayTypeEnum.UNKNOW;
            }
        }

        /// <summary>The host's window (messages of the dialogs go there); on its own, this one.</summary>
        private IntPtr HostHandle
        {
            // Without an app context, as when the form runs on its own, this form's own handle is
            // used.
            get { return _appContext != null ? _appContext.MainHandle : Handle; }
        }

        private void CashPlugInFrm_Load(object sender, EventArgs e)
        {
            LoadOrders();
        }

        /// <summary>
        /// 收银流水：the cash order record
        /// </summary>
        private void LoadOrders()
        {
            dgvOrders.DataSource = _cashWaterService.GetOrderItems();
        }

        private OrderItem SelectedOrder
        {
            get
            {
                OrderItem order = dgvOrders.CurrentRow == null ? null : dgvOrders.CurrentRow.DataBoundItem as OrderItem;
                // The prompt is shown here, so callers only test for null and skip their dialog.
                if (order == null)
                {
                    LFMessageBox.Show("请先选择订单");
                }
                return order;
            }
        }

        private void dgvOrders_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only int cell values are rewritten, and only in the pay status and pay time columns;
            // other cells keep the grid's default formatting.
            if (e.Value is int && dgvOrders.Columns[e.ColumnIndex] == colPayStatus)
            {
                e.Value = OrderDetailFrm.PayStatusText((int)e.Value);
                e.FormattingApplied = true;
            }
            else if (e.Value is int && dgvOrders.Columns[e.ColumnIndex] == colPayTime)
            {
                // A pay time of 0 shows as an empty cell instead of being converted; any other
                // value goes through UnixTimeUtil.
                e.Value = (int)e.Value == 0 ? string.Empty : UnixTimeUtil.UnixTimeToDateTime((int)e.Value);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// 结算
        /// </summary>
        private void lblAccount_Click(object sender, EventArgs e)
        {
            SettlementItem last = _cashWaterService.GetLastSettlement(0);
            // With no earlier settlement, the dialog is told 无 as the last settlement time.
            string lastTime = last == null ? "无" : UnixTimeUtil.UnixTimeToDateTime(last.EndTime);
            using (AccountFrm frm = new AccountFrm(lastTime, _cashWaterService, _cashService))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 结算记录
        /// </summary>
        private void lblAccountRecord_Click(object sender, EventArgs e)
        {
            using (AccountRecordFrm frm = new AccountRecordFrm())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 订单详情
        /// </summary>
        private void lblOrderDetail_Click(object sender, EventArgs e)
        {
            OrderItem order = SelectedOrder;
            if (order != null)
            {
                ShowOrderDetail(order);
            }
        }

        private void dgvOrders_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header, so double-clicking a header opens no detail.
            if (e.RowIndex >= 0)
            {
                lblOrderDetail_Click(sender, e);
            }
        }

        /// <summary>
        /// 查询订单：from the record, or else from the back-end
        /// </summary>
        private void lblSearch_Click(object sender, EventArgs e)
        {
            string orderId = txtOrderId.Text.Trim();
            if (orderId.Length == 0)
            {
                LFMessageBox.Show("请输入订单号");
                return;
            }
            // An id missing from the record becomes a new OrderItem carrying only OrderId, so the
            // detail form never receives null.
            ShowOrderDetail(_cashWaterService.GetOrderItemByOrderId(orderId) ?? new OrderItem { OrderId = orderId });
        }

        private void ShowOrderDetail(OrderItem order)
        {
            using (OrderDetailFrm frm = new OrderDetailFrm(_cashService, _cashWaterService, order))
            {
                // While the dialog is open, the grid is reloaded each time it raises
                // UpdateCarInfo.
                frm.UpdateCarInfo += item => LoadOrders();
                frm.ShowDialog(this);
            }
            // A final reload after the dialog closes shows changes even when the event never
            // fired.
            LoadOrders();
        }

        /// <summary>
        /// 退款记录
        /// </summary>
        private void lblRefundDetail_Click(object sender, EventArgs e)
        {
            OrderItem order = SelectedOrder;
            if (order != null)
            {
                // The refund dialog is given the host's handle rather than this form's, via
                // HostHandle.
                using (RefundDetailFrm frm = new RefundDetailFrm(_cashService, HostHandle, order))
                {
                    frm.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// 声音设置
        /// </summary>
        private void lblSettingRing_Click(object sender, EventArgs e)
        {
            using (SettingRing frm = new SettingRing())
            {
                frm.ShowDialog(this);
            }
        }

        private void InitControlColor()
        {
            // The title panel, the search button and the grid header all take the current
            // NormalColor, and the colour-change handler calls this again.
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblSearch.BackColor = ColorService.Instance.NormalColor;
            dgvOrders.ColumnHeadersDefaultCellStyle.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
