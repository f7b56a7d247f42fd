/*
 * A borderless dialog that shows an order's refundable amount and fills it in as the default. It
 * checks the typed refund amount and discount, hands the account, password, amount, discount and
 * reason to any btnClick handler, and closes with OK. The refund itself is carried out by the
 * handler, not here.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// The refund's authorisation (a staff member's account and password; both empty: the
    /// signed-in user's own refund), amount, discount and reason, handed on by btnClick.
    /// </summary>
    public delegate void CashRefundClickHandler(object sender, EventArgs e, string shopAccount, string shopPassword, float refundMoney, decimal moneyOff, string reason);

    /// <summary>
    /// 退款
    /// </summary>
    public partial class FrmCashRefund : Form
    {
        public event CashRefundClickHandler btnClick;

        public FrmCashRefund(OrderItem order)
        {
            InitializeComponent();
            // Refundable = PayMoney − CouponDiscount − StoreDiscount − RefundMoney, with a null
            // RefundMoney counted as 0; e.g. 100 − 5 − 3 − 20 gives 72.00.
            lblOrder.Text = string.Format("订单号：{0}    可退金额：{1:F2}", order.OrderId, order.PayMoney - order.CouponDiscount - order.StoreDiscount - (order.RefundMoney ?? 0f));
            // The same figure is formatted with the invariant culture, so the decimal point is
            // '.', which is what float.Parse below also expects.
            txtRefundMoney.Text = (order.PayMoney - order.CouponDiscount - order.StoreDiscount - (order.RefundMoney ?? 0f)).ToString("F2", CultureInfo.InvariantCulture);
            pnlTitle.BackColor = ColorService.Instance.NormalColor;
            lblSure.BackColor = ColorService.Instance.NormalColor;
        }

        private void lblSure_Click(object sender, EventArgs e)
        {
            if (!RegexUtil.IsMoney2(txtRefundMoney.Text.Trim()))
            {
                LFMessageBox.Show("请输入正确的退款金额");
                return;
            }
            decimal moneyOff = 0m;
            // An empty discount stays 0. A non-empty one must parse under the invariant culture,
            // or the dialog stays open.
            if (txtMoneyOff.Text.Trim().Length > 0 && !decimal.TryParse(txtMoneyOff.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out moneyOff))
            {
                LFMessageBox.Show("请输入正确的优惠金额");
                return;
            }
            if (btnClick != null)
            {
                // The password is passed untrimmed, unlike the other fields. An exception thrown
                // by the handler leaves DialogResult unset, so the dialog stays open.
                btnClick(this, e, txtAccount.Text.Trim(), txtPassword.Text, float.Parse(txtRefundMoney.Text.Trim(), CultureInfo.InvariantCulture), moneyOff, txtReason.Text.Trim());
            }
            // Setting DialogResult closes a dialog shown with ShowDialog, even when no handler is
            // attached.
            DialogResult = DialogResult.OK;
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
