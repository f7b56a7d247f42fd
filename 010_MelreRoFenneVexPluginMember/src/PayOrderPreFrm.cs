/*
 * Checks the typed amount and discount, turns them into a TempPayOrder and shows PayOrderFrm
 * modally. This form closes only when PayOrderFrm returns OK. Its header and Next colours follow
 * ColorService while it is open.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 会员消费 step one: the order's amount and discount (in 折, 10 = none) make the order to
    /// pay, which PayOrderFrm then splits between balance, cash and mobile pay.
    /// </summary>
    public partial class PayOrderPreFrm : Form
    {
        private IAppContext _appContext;
        private IMemberService _memberService;
        private MemberInfo _memberInfo;

        public PayOrderPreFrm(IAppContext appContext, IMemberService memberService, MemberInfo memberInfo)
        {
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            _memberInfo = memberInfo;
            // The balance is shown as Money+Freemoney, each to two decimals.
            lblMember.Text = string.Format("当前消费会员：{0}  {1}  余额：{2:f2}+{3:f2}", memberInfo.Truename, memberInfo.true_cardnum, memberInfo.Money, memberInfo.Freemoney);
            lblNext.Click += lblNext_Click;
            lblCancel.Click += (s, e) => Close();
            tbAmount.KeyPress += (s, e) => Common.Utils.CheckInputKeyChar(s, () => lblMsg.Text = string.Empty, e);
            tbDiscount.KeyPress += (s, e) => Common.Utils.CheckInputKeyChar(s, () => lblMsg.Text = string.Empty, e);
            InitControlColor();
            ColorService.Instance.OnAppColorChanged += Instance_OnAppColorChanged;
            // Unhooks on close so the shared ColorService no longer calls into a closed form.
            FormClosed += (s, e) => ColorService.Instance.OnAppColorChanged -= Instance_OnAppColorChanged;
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            string amountText = tbAmount.Text.Trim(), discountText = tbDiscount.Text.Trim();
            // IsMoney2 runs first, so Parse only sees text it accepted; a zero amount is refused
            // as well.
            if (!RegexUtil.IsMoney2(amountText) || decimal.Parse(amountText) == 0)
            {
                lblMsg.Text = "提示：请输入正确的消费金额！";
                return;
            }
            // The discount must lie in (0, 10]; 10 折 charges the full amount.
            if (!RegexUtil.IsMoney2(discountText) || decimal.Parse(discountText) == 0 || decimal.Parse(discountText) > 10)
            {
                lblMsg.Text = "提示：折扣应在0到10折之间！";
                return;
            }
            decimal amount = decimal.Parse(amountText);
            // Rounded to cents with the default to-even rule: 88.50 at 8.5 折 gives 75.225, which
            // becomes 75.22.
            decimal discAmount = Math.Round(amount * decimal.Parse(discountText) / 10, 2);
            // DiscAmount and OtherAmount both start as the whole discounted amount, for
            // PayOrderFrm to split.
            var order = new TempPayOrder { PayOrderAmount = amount, DiscAmount = discAmount, OtherAmount = discAmount };
            using (var frm = new PayOrderFrm(_appContext, _memberService, _memberInfo, order) { TopMost = true, StartPosition = FormStartPosition.CenterScreen })
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    // On cancel this form stays open so the amount or discount can be changed and
                    // tried again.
                    Close();
                }
            }
        }

        private void InitControlColor()
        {
            pnlHeader.BackColor = lblNext.BackColor = ColorService.Instance.NormalColor;
        }

        private void Instance_OnAppColorChanged(object sender, EventArgs e)
        {
            InitControlColor();
        }
    }
}
