using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.WangOrder
{
    /// <summary>
    /// 订单详情: one platform order with its dishes; changes its status and opens its refund and
    /// its refund history.
    /// </summary>
    public partial class WangOrderRecordDetailFrm : Form
    {
        /// <summary>The status codes in the order of cmbOrderStatus's items.</summary>
        private static readonly string[] OrderStatusCodes = { "601", "603", "604", "653", "675" };

        private IAppContext appContext;
        private WangOrderRecord record;
        private int _formX;
        private int _formY;

        public WangOrderRecordDetailFrm(IAppContext appContext, WangOrderRecord record)
        {
            this.appContext = appContext;
            this.record = record;
            InitializeComponent();

            pnlTitle.MouseDown += DragFormDown;
            pnlTitle.MouseMove += DragFormMove;
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            this.pbClose.Click += (s, e) => this.Close();
            this.pbClose.MouseEnter += ControlCommStyle.ImageMouseEnter;
            this.pbClose.MouseLeave += ControlCommStyle.ImageMouseLeave;
            this.lblCancel.Click += (s, e) => this.Close();
            this.lblRefund.Click += lblRefund_Click;
            this.lblRefundRecord.Click += lblRefundRecord_Click;
            this.lblUpdateStatus.Click += lblUpdateStatus_Click;

            dgvOrderList.Columns.Add("名称", "名称");
            dgvOrderList.Columns.Add("数量", "数量");
            dgvOrderList.Columns.Add("单价", "单价");
            dgvOrderList.Columns[0].Width = 239;
            InitData();

            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            WangOrderService.Instance.OnOrderRecordUpdateCompeleted += Instance_OnOrderRecordUpdateCompeleted;
            this.Disposed += (s, e) =>
            {
                ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
                WangOrderService.Instance.OnOrderRecordUpdateCompeleted -= Instance_OnOrderRecordUpdateCompeleted;
            };
        }

        private void InitData()
        {
            int created;
            lblOrderInfo.Text = string.Format("订单号：{0}\n桌台：{1}\n下单时间：{2}\n订单金额：{3:f2}元\n已退金额：{4:f2}元\n交易状态：{5}",
                record.Out_trade_no, record.Table_num, int.TryParse(record.Gmt_create, out created) ? UnixTimeUtil.UnixTimeToDateTime(created) : string.Empty,
                record.Total_amount, record.Refund_fee, record.Trade_status);
            cmbOrderStatus.SelectedIndex = Array.IndexOf(OrderStatusCodes, record.Order_status);
            dgvOrderList.Rows.Clear();
            if (record.Details != null)
            {
                foreach (WangOrderDetail detail in record.Details)
                {
                    dgvOrderList.Rows.Add(detail.Subject, detail.Num, detail.Price.ToString("f2"));
                }
            }
        }

        void lblRefund_Click(object sender, EventArgs e)
        {
            new WangOrderRefundFrm(appContext.MainHandle, record.Out_trade_no).ShowDialog(this);
        }

        void lblRefundRecord_Click(object sender, EventArgs e)
        {
            new WangOrderRefundDetailFrm(appContext.MainHandle, record.Out_trade_no).ShowDialog(this);
        }

        void lblUpdateStatus_Click(object sender, EventArgs e)
        {
            if (cmbOrderStatus.SelectedIndex < 0 || OrderStatusCodes[cmbOrderStatus.SelectedIndex] == record.Order_status)
            {
                return;
            }
            if (!string.IsNullOrEmpty(WangOrderService.Instance.WangOrderConfig.AliPID) && WangOrderService.Instance.WangOrderConfig.Store != null)
            {
                WangOrderService.Instance.UpdateOrderStatus(WangOrderService.Instance.WangOrderConfig.AliPID, WangOrderService.Instance.WangOrderConfig.Store.Shop_id, record.Out_trade_no, OrderStatusCodes[cmbOrderStatus.SelectedIndex]);
            }
            else
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
            }
        }

        /// <summary>Raised on the UI thread by lblUpdateStatus_Click; the list form updates its row from the same event.</summary>
        void Instance_OnOrderRecordUpdateCompeleted(object sender, WangOrderRecordUpdateArg e)
        {
            if (e.Out_trade_no != record.Out_trade_no)
            {
                return;
            }
            if (e.Result)
            {
                record.Order_status = e.Order_status;
                LFMessageBox.Show("修改成功！");
            }
            else
            {
                cmbOrderStatus.SelectedIndex = Array.IndexOf(OrderStatusCodes, record.Order_status);
                LFMessageBox.Show(e.Info);
            }
        }

        private void DragFormDown(object sender, MouseEventArgs e)
        {
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }

        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Left = Cursor.Position.X - _formX;
                this.Top = Cursor.Position.Y - _formY;
            }
        }

        private void InitControlColor()
        {
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblRefund.BackColor = ColorService.Instance.NormalColor;
            lblRefundRecord.BackColor = ColorService.Instance.NormalColor;
            lblUpdateStatus.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
