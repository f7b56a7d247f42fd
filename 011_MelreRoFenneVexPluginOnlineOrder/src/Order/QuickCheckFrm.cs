/*
 * A small dialog that sends a typed voucher code to OnlineOrderService.VerifyGrouponCode and
 * reports the outcome in a message box. The constructor paints the title bar and button in the
 * current theme colour and centres the dialog over the host window whose handle it receives.
 * Pressing Enter in the code box runs the same path as the check button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 快速核销：uses up a group-buy voucher code on the back-end.
    /// </summary>
    public partial class QuickCheckFrm : Form
    {
        private readonly OnlineOrderService _onlineOrderService;

        public QuickCheckFrm(IntPtr hostHandle, OnlineOrderService onlineOrderService)
        {
            InitializeComponent();
            _onlineOrderService = onlineOrderService;
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            btnCheck.BackColor = ColorService.Instance.NormalColor;
            // If the handle is not a Form of this process, host is null and the dialog keeps its
            // designer start position.
            Form host = Control.FromHandle(hostHandle) as Form;
            if (host != null)
            {
                StartPosition = FormStartPosition.Manual;
                // Manual start position makes Location count: a host at X 100, 800 wide, and a
                // 400-wide dialog give X = 100 + (800 - 400) / 2 = 300.
                Location = new Point(host.Location.X + (host.Width - Width) / 2, host.Location.Y + (host.Height - Height) / 2);
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            var rsp = _onlineOrderService.VerifyGrouponCode(txtCode.Text);
            if (rsp.Result != ResultCode.Success)
            {
                LFMessageBox.Show(this, rsp.Message, "提示");
                // On failure the code stays in the box with focus, so the operator can correct it
                // and retry.
                txtCode.Focus();
                return;
            }
            LFMessageBox.Show(this, "核销成功！订单号：" + rsp.Data.OrderId, "提示");
            // The box is cleared only on success, ready for the next voucher.
            txtCode.Text = string.Empty;
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btnCheck_Click(sender, e);
            }
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
