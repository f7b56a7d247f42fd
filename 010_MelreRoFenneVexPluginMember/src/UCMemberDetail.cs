/*
 * Read-only member detail view. On Load it fetches the member by card number and id on a
 * background task. It then marshals back to the UI thread and fills a single label with either a
 * formatted description or the service's error message. The host supplies ResultAction, which the
 * back button calls to leave the view.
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
    /// <summary>会员详情: the member fetched from the back-end; closes through ResultAction.</summary>
    public partial class UCMemberDetail : UserControl
    {
        private IAppContext _appContext;
        private IMemberService _memberService;
        /// <summary>
        /// This value and _memberId are passed unchanged to GetMemberDetail.
        /// </summary>
        private string _cardNum;
        private int _memberId;

        public Action ResultAction { get; set; }

        public UCMemberDetail(IAppContext appContext, IMemberService memberService, string cardNum, int memberId)
        {
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            _cardNum = cardNum;
            _memberId = memberId;
            lblBack.BackColor = ColorService.Instance.NormalColor;
            // If the host set no ResultAction, the back button does nothing.
            lblBack.Click += (s, e) => ResultAction?.Invoke();
            Load += UCMemberDetail_Load;
        }

        private void UCMemberDetail_Load(object sender, EventArgs e)
        {
            // The service call runs off the UI thread so the control stays responsive, and lblInfo
            // keeps its designer placeholder text until the reply arrives.
            Task.Factory.StartNew(() =>
            {
                var rspModel = _memberService.GetMemberDetail(_cardNum, _memberId);
                InvokeAction(() => lblInfo.Text = rspModel.Result == ResultCode.Success ? Describe(rspModel.Data) : "提示：" + rspModel.Message);
            });
        }

        private static string Describe(MemberInfo m)
        {
            // Sex 1 and 2 map to the two gender labels and any other value to the unknown label.
            // Money and Freemoney print with two decimals, so 12.5 shows as 12.50. An empty
            // Mem_expiredate shows the no-limit text; otherwise the string is parsed as an int and
            // converted from Unix time.
            return string.Format("卡号：{0}\r\n姓名：{1}\r\n性别：{2}\r\n联系电话：{3}\r\n会员等级：{4}\r\n卡名称：{5}\r\n余额：{6:f2}\r\n赠送余额：{7:f2}\r\n积分：{8}\r\n状态：{9}\r\n会员到期：{10}\r\n备注：{11}",
                m.true_cardnum, m.Truename, m.Sex == 1 ? "男" : m.Sex == 2 ? "女" : "未知", m.Tel, m.Level, m.Cardname, m.Money, m.Freemoney, m.Avail_score,
                Common.Utils.GetMemberStatus(m.Status), string.IsNullOrEmpty(m.Mem_expiredate) ? "无期限" : UnixTimeUtil.UnixTimeToDateTime(int.Parse(m.Mem_expiredate)), m.Remarks);
        }

        private void InvokeAction(Action action)
        {
            // Updates are skipped once the control is disposed, for example when the user left
            // before the reply came. Exceptions from Invoke are logged rather than thrown on the
            // worker thread.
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
