/*
 * Asks a member for their payment password before paying. The constructor fills in the member
 * label and wires the OK, Cancel, Enter-key and closing handlers. lblOK_Click sends the typed
 * password to the member service and sets DialogResult.OK only when the service reports success.
 * The caller then reads DialogResult, and the window in PrewPtr, if one was set, is raised as this
 * form closes.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// The member types their payment password; OK only when the back-end accepts it. PrewPtr is
    /// the window brought back to the front when this one closes.
    /// </summary>
    public partial class PayOrderSecretFrm : Form
    {
        private IAppContext _appContext;
        private IMemberService _memberService;
        private MemberInfo _memberInfo;

        public IntPtr PrewPtr { get; set; }

        public PayOrderSecretFrm(IAppContext appContext, IMemberService memberService, MemberInfo memberInfo)
        {
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            _memberInfo = memberInfo;
            // The label shows the member's real name, then two spaces, then the card number.
            lblMember.Text = string.Format("会员：{0}  {1}", memberInfo.Truename, memberInfo.true_cardnum);
            pnlHeader.BackColor = lblOK.BackColor = ColorService.Instance.NormalColor;
            lblOK.Click += lblOK_Click;
            lblCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            tbPassword.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Pressing Enter in the password box runs the same check as clicking OK.
                    // Passing null sender and args is harmless because lblOK_Click reads neither.
                    lblOK_Click(null, null);
                }
            };
            FormClosed += (s, e) =>
            {
                // IntPtr.Zero means no previous window was supplied, so no window is raised.
                if (PrewPtr != IntPtr.Zero)
                {
                    Win32Api.SetForegroundWindow(PrewPtr);
                }
            };
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbPassword.Text))
            {
                lblMsg.Text = "提示：请输入支付密码！";
                return;
            }
            // The check runs on the UI thread, so the dialog waits for the service to answer
            // before it responds again.
            var rspModel = _memberService.CheckPassword(_memberInfo, tbPassword.Text);
            if (rspModel.Result != ResultCode.Success)
            {
                lblMsg.Text = "提示：" + rspModel.Message;
                // After a rejection the box is cleared, so the member must retype the whole
                // password while the service's message stays on screen.
                tbPassword.Text = string.Empty;
                return;
            }
            // When the form is shown with ShowDialog, setting DialogResult closes it, which also
            // fires the FormClosed handler.
            DialogResult = DialogResult.OK;
        }
    }
}
