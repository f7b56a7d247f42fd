/*
 * Member lookup panel. A search click, or Enter in either text box, sends the card number, or the
 * phone only when the card box is empty, to the scanner service on a worker task. InvokeAction
 * then writes either the formatted member details or the service's message to lblResult on the UI
 * thread. The back label only raises ResultAction, so the host decides what closing the panel
 * means.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.CheckIn.Common;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.CheckIn
{
    /// <summary>
    /// 会员查询：looks a member up by card number or phone without checking them in; closes
    /// through ResultAction.
    /// </summary>
    public partial class UCMemSearchFrm : UserControl
    {
        private IAppContext _appContext;
        private IScannerService _scannerService;

        public Action ResultAction { get; set; }

        public UCMemSearchFrm(IAppContext appContext, IScannerService scannerService)
        {
            InitializeComponent();
            _appContext = appContext;
            _scannerService = scannerService;
            lblSearch.Click += lblSearch_Click;
            lblBack.Click += (s, e) => ResultAction?.Invoke();
            // Enter runs the same search as a click; the handler ignores sender and args, so null
            // is passed.
            KeyEventHandler enter = (s, e) => { if (e.KeyCode == Keys.Return) lblSearch_Click(null, null); };
            tbCardNum.KeyDown += enter;
            tbTel.KeyDown += enter;
            lblSearch.BackColor = lblBack.BackColor = ColorService.Instance.NormalColor;
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            string cardNum = tbCardNum.Text.Trim();
            // The card number wins: with card 123 and a phone number both filled, the phone is
            // sent empty and only the card is searched.
            string tel = cardNum.Length > 0 ? string.Empty : tbTel.Text.Trim();
            lblResult.Text = "查询中...";
            Task.Factory.StartNew(() =>
            {
                var rspModel = _scannerService.Scanner(cardNum, tel, string.Empty, 0);
                // Describe runs inside the marshaled action, so the member is formatted on the UI
                // thread.
                InvokeAction(() => lblResult.Text = rspModel.Result == ResultCode.Success ? Describe(rspModel.Data) : rspModel.Message);
            });
        }

        private static string Describe(MemberInfo m)
        {
            // The balance uses two decimals (f2); an empty or 0 expiry shows 无期限.
            return string.Format("卡号：{0}\r\n姓名：{1}\r\n性别：{2}\r\n联系电话：{3}\r\n会员等级：{4}\r\n卡名称：{5}\r\n余额：{6:f2}\r\n过期时间：{7}",
                m.CardNum, m.Truename, Utils.GetSexInfo(m.Sex), m.Tel, m.Level, m.Cardname, m.Money, Utils.ConvertTimeToString(m.Mem_expiredate, "无期限"));
        }

        private void InvokeAction(Action action)
        {
            // A reply that arrives after the panel is disposed is dropped rather than invoked.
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
