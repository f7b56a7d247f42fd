/*
 * Registers a new member from this control's form fields. On load, a background task fetches the
 * shop's card list and fills cbCardType. Clicking lblRegister reads the fields on the UI thread
 * and calls RegisterMember on another task. InvokeAction brings each service result back to the UI
 * thread. A failure is shown in lblMsg; a success shows the new card number and raises
 * ResultAction, which the back label also raises.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>会员注册: a new member on one of the shop's cards; closes through ResultAction.</summary>
    public partial class UCMemberRegister : UserControl
    {
        private IAppContext _appContext;
        private IMemberService _memberService;

        public Action ResultAction { get; set; }

        public UCMemberRegister(IAppContext appContext, IMemberService memberService)
        {
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            lblRegister.BackColor = lblBack.BackColor = ColorService.Instance.NormalColor;
            // With no ResultAction assigned, the null-conditional call makes the back click do
            // nothing.
            lblBack.Click += (s, e) => ResultAction?.Invoke();
            lblRegister.Click += lblRegister_Click;
            Load += UCMemberRegister_Load;
        }

        private void UCMemberRegister_Load(object sender, EventArgs e)
        {
            // The service call runs off the UI thread, and its result touches controls only inside
            // InvokeAction.
            Task.Factory.StartNew(() =>
            {
                var rspModel = _memberService.GetCardList();
                InvokeAction(() =>
                {
                    if (rspModel.Result != ResultCode.Success)
                    {
                        lblMsg.Text = "提示：" + rspModel.Message;
                        return;
                    }
                    // DisplayMember is set before DataSource so each bound card shows its Cardname
                    // text.
                    cbCardType.DisplayMember = "Cardname";
                    cbCardType.DataSource = rspModel.Data;
                });
            });
        }

        private void lblRegister_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the list failed to load or nothing is chosen; CardId then
            // falls back to an empty string. Sex becomes 2 only when rbFemale is checked,
            // otherwise 1.
            var card = cbCardType.SelectedItem as MemberCardType;
            var member = new MemberInfo
            {
                CardNum = tbCardNum.Text.Trim(),
                Truename = tbName.Text.Trim(),
                Tel = tbTel.Text.Trim(),
                Sex = rbFemale.Checked ? 2 : 1,
                CardId = card == null ? string.Empty : card.CardId,
                Remarks = tbRemarks.Text.Trim()
            };
            // The password is read here on the UI thread because the worker task must not read
            // controls, and unlike the other fields it is not trimmed.
            string password = tbPassword.Text;
            // Disabled to block a second submit while the request runs; the UI callback re-enables
            // it on both success and failure.
            lblRegister.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                var rspModel = _memberService.RegisterMember(member, password);
                InvokeAction(() =>
                {
                    lblRegister.Enabled = true;
                    if (rspModel.Result != ResultCode.Success)
                    {
                        lblMsg.Text = "提示：" + rspModel.Message;
                        return;
                    }
                    LFMessageBox.Show("会员注册成功，卡号：" + rspModel.Data.CardNum, "提示");
                    ResultAction?.Invoke();
                });
            });
        }

        private void InvokeAction(Action action)
        {
            // Invoke on a disposed control throws, so a closed control gets no callback.
            // Exceptions thrown by Invoke or by the action itself are logged and not rethrown.
            if (!IsDisposed)
            {
                try
                {
                    Invoke(action);
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog(string.Empty, ex);
                }
            }
        }
    }
}
