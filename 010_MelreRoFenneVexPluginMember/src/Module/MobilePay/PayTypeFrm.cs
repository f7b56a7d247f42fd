using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Module.MobilePay
{
    /// <summary>
    /// Mobile barcode payment: the customer's payment code (typed, or a scanner's digits ending
    /// in Enter) is charged the amount through the back-end; OK with the paid order in GetResult.
    /// The host handle, member flag, pay type and top flag are kept for the host; this plain form
    /// does not use them.
    /// </summary>
    public partial class PayTypeFrm : Form
    {
        private readonly MemberRepository _memberRepository = new MemberRepository(new CommonResultRepository());
        private readonly string _amount;
        private readonly IntPtr _hostHandle;
        private readonly bool _isMemberPay;
        private readonly int _payType;
        private readonly bool _isTop;
        private OrderItem _result;

        public PayTypeFrm(string amount, IntPtr hostHandle, bool isMemberPay, int payType, bool isTop)
        {
            InitializeComponent();
            _amount = amount;
            _hostHandle = hostHandle;
            _isMemberPay = isMemberPay;
            _payType = payType;
            _isTop = isTop;
            lblAmount.Text = "收款金额：" + amount + " 元";
            pnlHeader.BackColor = lblOK.BackColor = ColorService.Instance.NormalColor;
            lblOK.Click += lblOK_Click;
            lblCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            tbAuthCode.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    lblOK_Click(null, null);
                }
            };
        }

        /// <summary>The paid order, or null when nothing was paid.</summary>
        public OrderItem GetResult()
        {
            return _result;
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            string authCode = tbAuthCode.Text.Trim();
            if (authCode.Length == 0)
            {
                lblMsg.Text = "提示：请扫描或输入顾客的付款码！";
                return;
            }
            var rspModel = _memberRepository.MobileBarcodePay(_amount, authCode);
            if (rspModel.Result != ResultCode.Success)
            {
                lblMsg.Text = "提示：" + rspModel.Message;
                tbAuthCode.Text = string.Empty;
                return;
            }
            _result = rspModel.Data;
            DialogResult = DialogResult.OK;
        }
    }
}
