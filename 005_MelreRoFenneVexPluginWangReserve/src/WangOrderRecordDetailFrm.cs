/*
 * Shows one reserve order record as text lines in a borderless dialog and lets the user ask for a
 * refund of it. The constructor wires hover and press styling and the close handlers, fills the
 * detail label, applies the theme colour and subscribes to the shared colour-change event, which
 * OnFormClosed removes again. A refund first asks for a password in a modal dialog, then checks
 * the saved config, then calls the service; on success it copies the returned status into the
 * record and redraws the text.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.WangReserve
{
    /// <summary>
    /// 预订订单详情，可退款（退款密码由 RefundConfirmFrm 输入）。
    /// </summary>
    public partial class WangOrderRecordDetailFrm : Form
    {
        private IAppContext appContext;

        private WangReserveOrderRecord record;

        public WangOrderRecordDetailFrm(IAppContext appContext, WangReserveOrderRecord record)
        {
            InitializeComponent();
            this.appContext = appContext;
            this.record = record;
            // The Tag holds a file-name pattern, and "normal" fills its {0} to choose the resting
            // close image.
            this.pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            this.pbClose.Click += (s, e) => this.Close();
            this.pbClose.MouseEnter += ControlCommStyle.ImageMouseEnter;
            this.pbClose.MouseLeave += ControlCommStyle.ImageMouseLeave;
            this.pbClose.MouseDown += ControlCommStyle.ImageMouseDown;
            this.pbClose.MouseUp += ControlCommStyle.ImageMouseUp;
            this.lblRefund.MouseEnter += ControlCommStyle.ControlMouseEnter;
            this.lblRefund.MouseLeave += ControlCommStyle.ControlMouseLeave;
            this.lblRefund.MouseDown += ControlCommStyle.ControlMouseDown;
            this.lblRefund.MouseUp += ControlCommStyle.ControlMouseUp;
            this.lblRefund.Click += new EventHandler(lblRefund_Click);
            this.lblClose.MouseEnter += ControlCommStyle.CancelControlMouseEnter;
            this.lblClose.MouseLeave += ControlCommStyle.CancelControlMouseLeave;
            this.lblClose.MouseDown += ControlCommStyle.CancelControlMouseDown;
            this.lblClose.MouseUp += ControlCommStyle.CancelControlMouseUp;
            this.lblClose.Click += (s, e) => this.Close();
            // ShowRecord must run after the record field is set because it reads every value from
            // it; InitControlColor then replaces the designer's fixed green with the theme colour.
            ShowRecord();
            InitControlColor();
            // The shared ColorService instance keeps a reference to this form through the handler,
            // so OnFormClosed has to unsubscribe.
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
        }

        private void ShowRecord()
        {
            // Gmt_create is a string; when it does not parse as an int, for example when it is
            // empty, the creation-time line shows only its label instead of throwing.
            int gmtCreate;
            this.lblDetail.Text = string.Join(Environment.NewLine, new string[]
            {
                "订单号：" + record.Out_trade_no,
                "套餐：" + record.Subject,
                "联系人：" + record.Contact,
                "联系电话：" + record.Tel,
                "预订时间：" + record.Reserve_time,
                "人数：" + record.People_num,
                "金额：" + record.Total_amount + "元",
                "下单时间：" + (int.TryParse(record.Gmt_create, out gmtCreate) ? UnixTimeUtil.UnixTimeToDateTime(gmtCreate) : string.Empty),
                "订单状态：" + WangReserveForm.GetOrderStatusString(record.Order_status)
            });
        }

        private void lblRefund_Click(object sender, EventArgs e)
        {
            RefundConfirmFrm confirmFrm = new RefundConfirmFrm();
            // Any result other than OK, such as cancelling or closing the password dialog, stops
            // here before the service is called.
            if (confirmFrm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            WangReserveConfig config = WangReserveService.Instance.WangReserveConfig;
            // The pid and the store's Shop_id are both sent with the refund, so the refund is
            // refused until both are configured.
            if (string.IsNullOrEmpty(config.AliPID) || config.Store == null)
            {
                LFMessageBox.Show("暂无pid或商店设置，请先设置");
                return;
            }
            // Runs on the UI thread: the list form updates its grid in OnOrderRecordUpdateCompeleted without Invoke.
            ResultModel<WangReserveOrderRecord> result = WangReserveService.Instance.RefundOrder(config.AliPID, config.Store.Shop_id, record.Out_trade_no, confirmFrm.GetPasswordString());
            // Only a Success code that also carries Data changes the record; any other outcome
            // leaves the shown status as it was.
            if (result.Result == ResultCode.Success && result.Data != null)
            {
                record.Order_status = result.Data.Order_status;
                ShowRecord();
                LFMessageBox.Show("退款成功");
            }
            else
            {
                // The service's own message is preferred, and the generic failure text is used
                // when it gives none.
                LFMessageBox.Show(string.IsNullOrEmpty(result.Message) ? "退款失败" : result.Message);
            }
        }

        /// <summary>
        /// Both the title bar and the refund button follow the current theme colour.
        /// </summary>
        private void InitControlColor()
        {
            this.topPanel.BackColor = ColorService.Instance.NormalColor;
            this.lblRefund.BackColor = ColorService.Instance.NormalColor;
        }

        void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }

        /// <summary>
        /// Unsubscribing here pairs with the subscription made in the constructor.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
            base.OnFormClosed(e);
        }
    }
}
