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
    /// 退款详情: one refund record with its refunded dishes.
    /// </summary>
    public partial class WangOrderRefundRecordDetailFrm : Form
    {
        private IAppContext appContext;
        private WangOrderRefund refund;
        private int _formX;
        private int _formY;

        public WangOrderRefundRecordDetailFrm(IAppContext appContext, WangOrderRefund refund)
        {
            this.appContext = appContext;
            this.refund = refund;
            InitializeComponent();

            pnlTitle.MouseDown += DragFormDown;
            pnlTitle.MouseMove += DragFormMove;
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            this.pbClose.Click += (s, e) => this.Close();
            this.pbClose.MouseEnter += ControlCommStyle.ImageMouseEnter;
            this.pbClose.MouseLeave += ControlCommStyle.ImageMouseLeave;
            this.lblCancel.Click += (s, e) => this.Close();

            dgvOrderList.Columns.Add("名称", "名称");
            dgvOrderList.Columns.Add("数量", "数量");
            dgvOrderList.Columns.Add("单价", "单价");
            dgvOrderList.Columns[0].Width = 239;
            InitData();

            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            this.Disposed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void InitData()
        {
            int refunded;
            lblOrderInfo.Text = string.Format("退款单号：{0}\n订单号：{1}\n桌台：{2}\n退款金额：{3:f2}元\n退款时间：{4}\n备注：{5}",
                refund.Out_request_no, refund.Out_trade_no, refund.Table_num, refund.Refund_fee,
                int.TryParse(refund.Gmt_refund_pay, out refunded) ? UnixTimeUtil.UnixTimeToDateTime(refunded) : string.Empty, refund.Refund_reason);
            if (refund.Refund_detail != null)
            {
                foreach (WangOrderRefundDetail detail in refund.Refund_detail)
                {
                    dgvOrderList.Rows.Add(detail.subject, detail.num, detail.price);
                }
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
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
